using System.Linq;
using System.Runtime.InteropServices;

namespace EvleLix
{
    /// <summary>
    /// Static P/Invoke entry points into the native helper library. All imports use the default
    /// marshalling: strings are passed as ANSI character pointers and the platform's default
    /// calling convention applies. The library is loaded on the first call to any of these methods,
    /// so a missing DLL or export only shows up then, as DllNotFoundException or
    /// EntryPointNotFoundException.
    /// </summary>
    class FsutpDll
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVNODES_CHANGED = 0x0007;

        [DllImport("User32.dll")]
        public static extern int SetForegroundWindow(int hWnd);                         // Activates the window and displays it in its current size and position.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpInitialize(int mainWindowHandle);                 // Initialize the UTP module.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpRefreshDebugOptions(uint deviceId);               // Refresh debug options.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpIsFgtDeviceInterface(int pDBD);                   // Check if the device interface is FGT device interface.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpGetVersion();                     // Get the current utp version.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpOnUsbDeviceArrival();                             // Perform actions when a USB device arrives.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpOnUsbDeviceRemoveComplete();                      // Perform actions when a USB device has been removed.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern uint FsutpDeviceOpen();                                    // Create and open a device object and return the object id, so that client can perform actions on it.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceInit(uint deviceId);                        // Load the information from the device.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceGetStatus(uint deviceId, ref FsUtpDeviceStatus deviceStatus);   // Get the device status based on deviceId.

        /// <summary>
        /// The runtime keeps the callback delegate alive only for the length of this call. If the
        /// native side invokes it after returning, the caller must keep a reference to the delegate
        /// until then, or the garbage collector may reclaim it. The firmware path is marshalled as
        /// ANSI, so characters outside the system code page may not survive.
        /// </summary>
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceUploadFirmware(uint deviceId, string firmwareFile, uint optionsFlag, FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus);  // Upload the firmware file to the device.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceClose(uint deviceId);                       // Close the current device and reclaim all its resource occupied.

        /// <summary>
        /// Username and password are marshalled as ANSI strings, with the same code-page limit as
        /// the firmware path.
        /// </summary>
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceLogon(uint deviceId, string username, string password);         // Logon with a given user name and password.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceLogout(uint deviceId);                      // Logout the current device.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceLoadConfig(uint deviceId, uint loadOptions);  // Load the device configurations.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceSaveConfig(uint deviceId, uint saveOptions);  // Save the device configurations.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceIsPlatformMatch(uint deviceId, string platformId);   // Check if the device platform matches or not.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceIsGaldaviaOSv43orLater(uint deviceId);         // Check if the device is GaldaviaOS v4.3 or later.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceIsSerialConsole(uint deviceId);             // Check if the device is a serial console.

        /// <summary>
        /// With out, the struct is only copied back from native memory; whatever the caller's
        /// variable held before the call is not sent.
        /// </summary>
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceGetDeviceInfo(uint deviceId, out FsUtpDeviceInfo deviceInfo);   // Get the device information.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceGetFgtWizardSettingsInfo(uint deviceId, out FsFgtWizardSettingsInfo info); // Get the FGT wizard setting information.

        /// <summary>
        /// With ref, the caller's struct is sent in and copied back on return, so every field set
        /// before the call reaches the native side.
        /// </summary>
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceSetFgtWizardSettingsInfo(uint deviceId, ref FsFgtWizardSettingsInfo info);  // Set the FGT wizard setting information.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceGetFgtNetInterfaceInfo(uint deviceId, uint interfaceIndex, out FsFgtNetInterfaceInfo interfaceInfo); // Get the FGT net interface information.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceSetFgtNetInterfaceInfo(uint deviceId, uint interfaceIndex, ref FsFgtNetInterfaceInfo interfaceInfo); // Set the FGT net interface information.

        /// <summary>
        /// The struct is passed by ref rather than out, so its current contents reach the native
        /// side as input as well as being overwritten with the result.
        /// </summary>
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceFgtDhcpRenew(uint deviceId, ref FsFgtNetInterfaceInfo interfaceInfo); // Renew the FGT dhcp information.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceFgtQueryDynamicNetInterfaceInfo(uint deviceId, ref FsFgtNetInterfaceInfo interfaceInfo); // Query the FGT dynamic net interface information.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceFgtModemDetect(uint deviceId, ref FsFgtModemInfo modemInfo); // Detect FGT modem.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpDeviceFgtModemRefresh(uint deviceId, ref FsFgtModemInfo modemInfo); // Refresh FGT modem.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetCountryList();                              // Get the country list. Call before FsutpFcaGetCountry

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetCountry(int index, out FsFcaListItem item);   // Get the country items one by one after FsutpFcaGetCountryList succeeded.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetResellerList(int countryCode);   // Get the reseller list based on country code. Call before FsutpFcaGetReseller

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetReseller(int index, out FsFcaListItem item);  // Get the reseller items one by one after FsutpFcaGetResellerList succeeded.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetRegionList(int countryCode);   // Get the region list based on country code. Call before FsutpFcaGetRegion

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaGetRegion(int index, out FsFcaListItem item);    // Get the region items one by one after FsutpFcaGetRegionList succeeded.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFcaRegister(ref FsFcaRegistrationInfo info);      // Register the device.
        
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpFosGetImageInfo(string imageFileName, ref FsFosImageInfo imageInfo);      // Get firmware image info.
        
        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpIsFexpForDUT();                                   // Checks if FEXP launched by Device.

        [DllImport("EvlaNiaUtp.dll")]
        public static extern int FsutpOnMainWindowClosing();                            // Perform actions when main window is closing

    }
}
