/*
 * Picks the UpnpSearcher implementation for a device family and search mode. GaldaviaCamera gets
 * either an SSDP searcher or an OemBrickcom searcher. Every other combination, including all
 * GaldaviaSwitch requests, yields null, so callers must check the result.
 */
namespace EvleLix.UPnP
{
    public static class UpnpSearcherFactory
    {
        public static UpnpSearcher CreateUpnpSearcher(UpnpDeviceManager deviceManager, UpnpDeviceFamily deviceFamily, UpnpSearchMode searchMode)
        {
            switch (deviceFamily)
            {
                case UpnpDeviceFamily.GaldaviaCamera : return CreateUpnpSearcherGaldaviaCamera(deviceManager, searchMode);
                case UpnpDeviceFamily.GaldaviaSwitch : return CreateUpnpSearcherGaldaviaSwitch(deviceManager, searchMode);
                // Unlisted families return null rather than throwing.
                default : return null;
            }
        }

        private static UpnpSearcher CreateUpnpSearcherGaldaviaCamera(UpnpDeviceManager deviceManager, UpnpSearchMode searchMode)
        {
            switch (searchMode)
            {
                case UpnpSearchMode.SSDP : return new UpnpSearcherSsdp(deviceManager);
                case UpnpSearchMode.Brickcom : return new GaldaviaCamera.OemBrickcom.OemBrickcomSearcher(deviceManager);
                default : return null;
            }
        }

        /// <summary>
        /// Returns null for every search mode.
        /// </summary>
        private static UpnpSearcher CreateUpnpSearcherGaldaviaSwitch(UpnpDeviceManager deviceManager, UpnpSearchMode searchMode)
        {
            return null;
        }
    }
}
