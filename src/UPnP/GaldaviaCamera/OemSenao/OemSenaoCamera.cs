/*
 * GaldaviaCamera subtype whose constructors pass straight to the base class and whose network
 * configuration override returns 0 without sending anything.
 */
using System.Web;


namespace EvleLix.UPnP.GaldaviaCamera.OemSenao
{
    class OemSenaoCamera : GaldaviaCamera
    {
        public OemSenaoCamera()
            : base()
        {
        }

        public OemSenaoCamera(UpnpDeviceDescription deviceDesc)
            : base(deviceDesc)
        {
        }

        public override int ConfigNetwork(UpnpNetworkSettings ns, ConfigNetworkOption configOptions)
        {
            return 0;
        }
    }
}
