using System.Runtime.InteropServices;

namespace EvleLix
{
    /// <summary>
    /// Static P/Invoke entry points into the native update library, with the same default
    /// marshalling as FsutpDll. The callbacks are only kept alive for the length of each call.
    /// </summary>
    class FsupdDll
    {
        public const int WM_POWERBROADCAST = 0x0218;
        public const int PBT_APMPOWERSTATUSCHANGE = 0x000A;
        public const int PBT_APMRESUMEAUTOMATIC = 0x0012;
        public const int PBT_APMRESUMECRITICAL = 0x0006;
        public const int PBT_APMRESUMESUSPEND = 0x0007;
        public const int PBT_APMSUSPEND = 0x0004;
        public const int PBT_POWERSETTINGCHANGE = 0x8013;

        public enum FsupdFxpAccessTechnology
        {
            WEB_BROWSER = 1,
            TELNET_CLIENT = 2,
            CLI = 3,
            WEB = 4,
            SETUP_WIZARD = 5,
        }

        public enum FsupdFxpPlatformId
        {
            FSUPD_FXP_PLATFORM_WINDOWS = 1,
        }

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdInitialize(int mainWindowHandle);                 // Initialize the UPD module.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdGetErrorInfo(int errorCode, out FsupdErrorInfo errorInfo);    // Get the description of an error code.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFxpAccessModule(uint accessTechnology);           // Report which access technology the user opened.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFxpCheckForUpdate(ref FsFxpUpdateContext updateContext, FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus);   // Check for (OptionsFlag 1: download) a newer version of this utility.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtModelEnum(int option, FsFgtModelEnumCallback enumCallback);   // Enumerate all (0) or monitored (1) models.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtModelInfo(string modelName, out FsFgtModelInfo modelInfo);    // Get model information by name, or by "$" + platform id.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtModelInfoByPlatformId(string platformId, out FsFgtModelInfo modelInfo);   // Get model information by platform id.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtFirmwareEnum(ref FsUtpDeviceInfo deviceInfo, FsFgtFirmwareEnumCallback enumCallback);   // Enumerate the firmware of a device, or of serial "online" / "upload"; returns the count.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtFirmwareDownload(string firmwareId, string serialNumber, int option);   // 0 start, 1 poll (0..500), 2 cancel, 3 delete the image.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtFirmwareUpload(string modelName, string fileName, int option);   // 0 import a local image, 1 delete it.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtFirmwareMonitor(string modelName, int option);    // 0 add a model to the monitored list, 1 remove it.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtRememberDevice(ref FsUtpDeviceInfo deviceInfo, int isRemembered);   // Remember (1) or forget (0) a device.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtUnrememberDevice(string serialNo);             // Forget a remembered device.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtIsRemembered(ref FsUtpDeviceInfo deviceInfo);  // > 0 remembered, 0 not, < 0 error.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtIsRegistered(string serialNo);                 // 1 registered, 0 not, -1 unknown.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtRememberedListOpen();                          // Open the remembered list; returns the number of entries.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtRememberedListGetAt(int index, ref FsFgtRememberedInfo rememberedInfo);   // Get one entry of the open list.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtRememberedListClose();                         // Close the remembered list.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtStartCheckForUpdate(ref FsFgtUpdateContext updateContext);   // Start a background firmware check for a device.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtIsCheckForUpdateDone(ref FsFgtUpdateContext updateContext);  // != 0 when the background check is done; fills ErrorDesc.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtCheckForUpdate(ref FsFgtUpdateContext updateContext, FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus);   // Check for (OptionsFlag 1: download) newer firmware for a device.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtCheckForUpdateAllStart();                      // Start checking every remembered device.

        [DllImport("EvlaNiaUpd.dll")]
        public static extern int FsupdFgtCheckForUpdateAllDone();                       // != 0 when that check is done.
    }
}
