/*
 * Factory whose static CreateOemSenaoCamera returns an OemSenaoCamera reference left null.
 */
namespace EvleLix.UPnP.GaldaviaCamera.OemSenao
{
    class OemSenaoCameraFactory : UpnpDeviceFactory
    {
        public static OemSenaoCamera CreateOemSenaoCamera(UpnpDeviceDescription deviceDesc)
        {
            OemSenaoCamera device = null;

            return device;
        }
    }
}
