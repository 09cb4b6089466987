/*
 * Picks the camera class for a parsed description by asking the OEM camera factories in a fixed
 * order and returning the first non-null camera. If none recognizes the description it returns
 * null, so the caller can try other device kinds.
 */
namespace EvleLix.UPnP.GaldaviaCamera
{
    class GaldaviaCameraFactory : UpnpDeviceFactory
    {
        public static GaldaviaCamera CreateGaldaviaCamera(UpnpDeviceDescription deviceDesc)
        {
            GaldaviaCamera galdaviaCamera = null;

            // The order decides ties: a description that both factories would accept becomes a
            // Brickcom camera.
            galdaviaCamera = OemBrickcom.OemBrickcomCameraFactory.CreateOemBrickcomCamera(deviceDesc);
            if (galdaviaCamera != null)
            {
                return galdaviaCamera;
            }

            galdaviaCamera = OemSenao.OemSenaoCameraFactory.CreateOemSenaoCamera(deviceDesc);
            if (galdaviaCamera != null)
            {
                return galdaviaCamera;
            }


            return null;
        }
    }
}
