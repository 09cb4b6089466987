/*
 * Base class for camera devices built from a UPnP description. Its ConfigNetwork override reports
 * success without changing anything, so a camera type that can apply network settings has to
 * override it again.
 */
using System.Net.NetworkInformation;

namespace EvleLix.UPnP.GaldaviaCamera
{
    class GaldaviaCamera : UpnpDevice
    {
        public GaldaviaCamera()
        {
        }
        public GaldaviaCamera(UpnpDeviceDescription deviceDesc) : base(deviceDesc)
        {
        }

        // ------------------------------------------------
        // configNetwork config IP address and gateway
        // return 0: OK
        // return non-zero: failed
        // ------------------------------------------------
        public override int ConfigNetwork(UpnpNetworkSettings ns, ConfigNetworkOption configOptions)
        {
            // Returns 0 (success) without sending anything to the device.
            return 0;
        }
    }
}
