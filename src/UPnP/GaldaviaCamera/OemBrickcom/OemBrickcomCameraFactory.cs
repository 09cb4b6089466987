using System;
using System.Linq;

namespace EvleLix.UPnP.GaldaviaCamera.OemBrickcom
{
    class OemBrickcomCameraFactory : UpnpDeviceFactory
    {
        public static UpnpDevice CreateOemBrickcomDevice(UpnpDeviceDescription deviceDesc)
        {
            OemBrickcomCamera dev = CreateOemBrickcomCamera(deviceDesc);
            if (dev != null)
            {
                return dev;
            }

            return null;
        }

        /// <summary>
        /// Matches "GARLETO" anywhere in the upper-cased manufacturer, so "Garleto Inc." matches
        /// too. Otherwise returns null, which lets the next factory try.
        /// </summary>
        public static OemBrickcomCamera CreateOemBrickcomCamera(UpnpDeviceDescription deviceDesc)
        {
            OemBrickcomCamera dev = null;
            String manufacturer = "";

            // A null manufacturer is treated as empty and never matches.
            if (deviceDesc.Manufacturer != null)
            {
                manufacturer = deviceDesc.Manufacturer.ToUpper();
            }
            
            if (manufacturer.Contains("GARLETO"))
            {
                dev = new OemBrickcomCamera(deviceDesc);
            }

            return dev;
        }
    }
}
