/*
 * Turns device-description XML into a device object: it parses the description, then tries the
 * camera factory before the switch factory and returns the first match.
 */
using System;

namespace EvleLix.UPnP
{
    public class UpnpDeviceFactory
    {
        public static UpnpDevice CreateUpnpDeviceByXml(String deviceXml)
        {
            UpnpDeviceDescription deviceDesc = new UpnpDeviceDescription();
            int ret;

            ret = deviceDesc.InitializeByXml(deviceXml);
            // Every non-zero parse code collapses to null, so callers cannot tell a bad document
            // from an unrecognized device.
            if (ret != 0)
            {
                return null;
            }

            UpnpDevice dev;
            dev = GaldaviaCamera.GaldaviaCameraFactory.CreateGaldaviaCamera(deviceDesc);
            if (dev != null)
            {
                return dev;
            }

            dev = GaldaviaSwitch.GaldaviaSwitchFactory.CreateGaldaviaSwitch(deviceDesc);
            if (dev != null)
            {
                return dev;
            }

            return null;
        }
    }
}
