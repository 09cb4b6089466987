/*
 * Wraps one connected device, reached through a native handle (deviceId), as thin calls into the
 * FsutpDll and FsupdDll native libraries for status, configuration, logon, firmware upload and
 * update checks. Model detection works in two ways: prefix tests on SerialNo or PlatformId, and
 * IsPlatformMatch, which asks the native side. The image properties chain these tests in a fixed
 * order and return the first match. Per-device state lives in DeviceStatus (refreshed by
 * UpdateStatus), in the inherited deviceInfo (filled by LoadDeviceInfo), and in
 * NetworkInterfaceList and WizardSettings (filled by LoadConfig and written back by SaveConfig).
 * Model-name lists are static caches, filled by native enumeration callbacks and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;

namespace EvleLix
{
    /// <summary>
    /// Builds on GaldaviaDevice, from which it takes deviceId, deviceInfo, SerialNo, PlatformId,
    /// FirmwareType, HardwareVersionU32 and InvalidDeviceId, none of which are declared here.
    /// </summary>
    public class ZalnoFen:GaldaviaDevice
    {
        /// <summary>
        /// A single update context is reused by StartCheckForUpdate, IsCheckForUpdateDone,
        /// CheckForUpdate and DownloadNewFirmware. Each of them resets its fields and copies
        /// deviceInfo into it before passing it by reference, so every call overwrites what the
        /// previous one left.
        /// </summary>
        private FsFgtUpdateContext fgtUpdateContext;

        /// <summary>
        /// Backing value for NewFirmwareVersion. It is cleared at the start of every update method
        /// and set from the context only when that method's native call reports success, or
        /// completion in IsCheckForUpdateDone. An empty string therefore means the last call
        /// produced no version.
        /// </summary>
        private string newFirmwareVersion = "" ;

        /// <summary>
        /// Static cache shared by all instances. AllModelEnumCallback builds it during
        /// RefreshAllModelNames, and GetAllModelNames hands it out unchanged.
        /// </summary>
        static private string[] allModelNames;

        /// <summary>
        /// Static cache of saved model names. RefreshSavedModelNames sets it to null before
        /// enumerating, so it stays null if the enumeration delivers no entries.
        /// </summary>
        static private string[] savedModelNames;

        /// <summary>
        /// The constructor zeroes this status and UpdateStatus overwrites it in place. IsAlive and
        /// the TcpHost and TcpPort properties read it, so they show the zeroed values until the
        /// first UpdateStatus.
        /// </summary>
        public FsUtpDeviceStatus DeviceStatus;

        protected GaldaviaHttpServer httpServer = new GaldaviaHttpServer();

        /// <summary>
        /// Holds only the physical interfaces. LoadConfig clears and refills it, and
        /// NetworkInterfaceByName searches it.
        /// </summary>
        public List<ZalnoFenNetworkInterface> NetworkInterfaceList = new List<ZalnoFenNetworkInterface>();

        public string LogonUsername = "";

        public string LogonPassword = "";

        /// <summary>
        /// Its info member is read from the device by LoadConfig and sent back by SaveConfig. The
        /// wizard Is*Enabled checks read it between those calls.
        /// </summary>
        public ZalnoFenWizardSettings WizardSettings = new ZalnoFenWizardSettings();

        public int TemproaryWizardWanToplogy;

        #region Model

        /// <summary>
        /// The native enumerator calls this once per model, and the array is only allocated when
        /// index 0 arrives. Enumeration must therefore start at index 0, and every index must be
        /// below count, or the store throws. Example: count 3 with calls for index 0, 1 and 2 gives
        /// a three-element array.
        /// </summary>
        static void AllModelEnumCallback(int count, int index, string modelName)
        {
            if (index == 0)
            {
                allModelNames = new string[count];
            }
            allModelNames[index] = modelName;
        }

        /// <summary>
        /// Follows the same rules as AllModelEnumCallback, but fills savedModelNames.
        /// </summary>
        static void SavedModelEnumCallback(int count, int index, string modelName)
        {
            if (index == 0)
            {
                savedModelNames = new string[count];
            }
            savedModelNames[index] = modelName;
        }

        /// <summary>
        /// The cache is not cleared first, so if the enumerator never calls back, the previous
        /// array is kept.
        /// </summary>
        static public void RefreshAllModelNames()
        {
            FsupdDll.FsupdFgtModelEnum(0, AllModelEnumCallback);
        }

        static public void RefreshSavedModelNames()
        {
            // Clearing first means an enumeration with no callbacks leaves null rather than a
            // stale list. GetSavedModelNames then enumerates again on every call.
            savedModelNames = null;
            FsupdDll.FsupdFgtModelEnum(1, SavedModelEnumCallback);
        }

        /// <summary>
        /// Refreshes the all-models cache first, then the saved-models cache.
        /// </summary>
        static public void RefreshModelNames()
        {
            RefreshAllModelNames();
            RefreshSavedModelNames();
        }

        /// <summary>
        /// Fills the cache on first use. Later calls return the same array instance until
        /// RefreshAllModelNames runs, so a caller that changes its elements changes what other
        /// callers see.
        /// </summary>
        static public string[] GetAllModelNames()
        {
            if (allModelNames != null)
            {
                return allModelNames;
            }
            else
            {
                RefreshAllModelNames();
                return allModelNames;
            }
        }

        /// <summary>
        /// Same lazy pattern as GetAllModelNames. Because an enumeration with no entries leaves
        /// null, this can still return null after the refresh.
        /// </summary>
        static public string[] GetSavedModelNames()
        {
            if (savedModelNames != null)
            {
                return savedModelNames;
            }
            else
            {
                RefreshSavedModelNames();
                return savedModelNames;
            }
        }

        #endregion

        public string NewFirmwareVersion
        {
            get
            {
                return newFirmwareVersion;
            }
        }

        /// <summary>
        /// Linear, case-sensitive search that returns the first interface with an equal Name, or
        /// null. Only physical interfaces from the last LoadConfig are searched.
        /// </summary>
        public ZalnoFenNetworkInterface NetworkInterfaceByName(string niName)
        {
            foreach (ZalnoFenNetworkInterface ni in NetworkInterfaceList)
            {
                if (ni.Name == niName)
                {
                    return ni;
                }
            }
            return null;
        }

        /// <summary>
        /// Zeroes every DeviceStatus field and sets MsgStr to an empty string. The status therefore
        /// reads as open (ClosedReason 0), with no listen host or port, until UpdateStatus fills it
        /// from the device.
        /// </summary>
        public ZalnoFen(uint deviceId)
            : base(deviceId)
        {
            this.DeviceStatus.ClosedReason = 0;
            this.DeviceStatus.UtpSessionNum = 0;
            this.DeviceStatus.CliSessionNum = 0;
            this.DeviceStatus.WebSessionNum = 0;
            this.DeviceStatus.UsbSendBytes = 0;
            this.DeviceStatus.UsbRecvBytes = 0;
            this.DeviceStatus.UsbSendBytesCount = 0;
            this.DeviceStatus.UsbRecvBytesCount = 0;
            this.DeviceStatus.CliListenHostIndex = 0;
            this.DeviceStatus.CliListenPort = 0;
            this.DeviceStatus.WebListenHostIndex = 0;
            this.DeviceStatus.WebListenPort = 0;
            this.DeviceStatus.TelnetListenHostIndex = 0;
            this.DeviceStatus.TelnetListenPort = 0;
            this.DeviceStatus.Reserved1 = 0;
            this.DeviceStatus.Reserved2 = 0;
            this.DeviceStatus.MsgStr = "";
        }

        public string SerialPortName
        {
            get
            {
                return this.SerialNo;
            }
        }

        /// <summary>
        /// Any nonzero native result counts as a serial console device.
        /// </summary>
        public bool IsSerialConsoleDevice()
        {
            return (FsutpDll.FsutpDeviceIsSerialConsole(deviceId) != 0);
        }

        /// <summary>
        /// Known lower-case names map to fixed display forms, and anything else is upper-cased:
        /// "wan1" becomes "WAN1". A null name reaches the default branch, where ToUpper throws
        /// NullReferenceException.
        /// </summary>
        static public string GetInterfaceDisplayName(string interfaceName)
        {
            switch (interfaceName)
            {
                case "internal":
                    return "Internal";
                case "port1":
                    return "Port1";
                case "port2":
                    return "Port2";
                case "port3":
                    return "Port3";
                case "port4":
                    return "Port4";
                case "wifi":
                    return "WiFi";
                default:
                    return interfaceName.ToUpper();
            }
        }

        /// <summary>
        /// GetRegStatus translates the native codes into these values; the numbers here do not
        /// equal the native codes.
        /// </summary>
        public enum RegStatus
        {
            Unknown = 0,
            NotRegistered = 1,
            Registered = 2,
        };

        /// <summary>
        /// Switches never get the web wizard. Other devices get it when IsGaldaviaOSv5orLater is
        /// true for the loaded deviceInfo.
        /// </summary>
        public bool IsWebBasedWizardEnabled()
        {
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            return this.IsGaldaviaOSv5orLater();
        }

        public bool IsWebBasedCliEnabled()
        {
            return false;
        }

        public bool IsHQIP() // HQIP
        {
            return (this.FirmwareType == 2);
        }

        /// <summary>
        /// This test, like IsLorlaVan, IsGaldaviaSwitch and WifiSupported, accepts a match on
        /// either SerialNo or PlatformId. Both strings must be non-null, or StartsWith throws.
        /// </summary>
        public bool IsGaldaviaAP()
        {
            return (this.SerialNo.StartsWith("FA") || this.PlatformId.StartsWith("FA"));
        }

        public bool IsLorlaVan()
        {
            return ((this.SerialNo.StartsWith("FL") || this.PlatformId.StartsWith("FL")));
        }

        public bool IsGaldaviaSwitch()
        {
            return ((this.SerialNo.StartsWith("FS") || this.PlatformId.StartsWith("FS")));
        }

        /// <summary>
        /// Switches always report false; other devices use the flag from the wizard settings last
        /// read by LoadConfig.
        /// </summary>
        public bool IsDedicatedMgmtEnabled()
        {
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            return (this.WizardSettings.DedicatedMgmtAvailable);
        }

        /// <summary>
        /// True when the wizard settings name a management interface, meaning MgmtInterface is not
        /// empty. Switches always report false.
        /// </summary>
        public bool IsMgmtWizardEnabled()
        {
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            return (this.WizardSettings.MgmtInterface != "");
        }

        /// <summary>
        /// Same rule as IsMgmtWizardEnabled, applied to Wan1Interface.
        /// </summary>
        public bool IsWan1WizardEnabled()
        {
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            return (this.WizardSettings.Wan1Interface != "");
        }

        /// <summary>
        /// A prefix test, unlike the IsGaldaviaWifi* methods, which go through the native
        /// IsPlatformMatch.
        /// </summary>
        public bool WifiSupported
        {
            get
            {
                if (this.SerialNo.StartsWith("FW") || this.PlatformId.StartsWith("FW")) return true;
                return false;
            }
        }

        /// <summary>
        /// True for four model prefixes, matched against either SerialNo or PlatformId. For
        /// example, PlatformId "FW60CB..." passes at the fourth test. The WAN and LAN picture
        /// properties use this as a late fallback.
        /// </summary>
        public bool IsAdslPrimary()
        {
            if (this.SerialNo.StartsWith("FG20CA") || this.PlatformId.StartsWith("FG20CA")) // Zalnofen 20CA
            {
                return true;
            }
            if (this.SerialNo.StartsWith("FW20CA") || this.PlatformId.StartsWith("FW20CA")) // Fortiwifi 20CA
            {
                return true;
            }
            if (this.SerialNo.StartsWith("FW60CA") || this.PlatformId.StartsWith("FW60CA")) // Fortiwifi 60CA
            {
                return true;
            }
            if (this.SerialNo.StartsWith("FW60CB") || this.PlatformId.StartsWith("FW60CB")) // Fortiwifi 60CB
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the other prefix tests, this checks only PlatformId.
        /// </summary>
        public bool Is3g4gModel()
        {
            if (this.PlatformId.StartsWith("FW6CMB")) // Fortiwifi 60CM 3G4G
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The native library decides whether the id matches, and any nonzero result counts as a
        /// match. All the model-specific Is* methods below go through this call.
        /// </summary>
        public bool IsPlatformMatch(string platformId) // 'FGT100'
        {
            return (FsutpDll.FsutpDeviceIsPlatformMatch(deviceId, platformId) != 0);
        }

        public bool IsZalnoFen20C()
        {
            return IsPlatformMatch("FGT20C");
        }

        public bool IsZalnoFen20CA()
        {
            return IsPlatformMatch("FG20CA");
        }

        public bool IsZalnoFen40C()
        {
            return IsPlatformMatch("FGT40C");
        }

        public bool IsZalnoFen60C()
        {
            return IsPlatformMatch("FGT60C");
        }

        public bool IsZalnoFen60CP()
        {
            return IsPlatformMatch("FG60CP");
        }

        public bool IsZalnoFen60CS()
        {
            return IsPlatformMatch("FG60CS");
        }

        public bool IsZalnoFen100D()
        {
            return IsPlatformMatch("FG100D");
        }

        public bool IsZalnoFen100Dgen2()
        {
            // Needs a 100D platform match plus HardwareVersionU32 / 100 equal to 11510, using
            // integer division. Example: 1151042 gives 11510 and passes, while 1151100 gives 11511
            // and fails.
            return IsZalnoFen100D() && (this.HardwareVersionU32 / 100 == 11510);
        }

        public bool IsZalnoFen300C()
        {
            return IsPlatformMatch("FG300C");
        }

        public bool IsZalnoFen600C()
        {
            return IsPlatformMatch("FG600C");
        }

        public bool IsZalnoFen800C()
        {
            return IsPlatformMatch("FG800C");
        }

        public bool IsZalnoFen1000C()
        {
            return IsPlatformMatch("FGT1KC");
        }

        public bool IsZalnoFen3240C()
        {
            return IsPlatformMatch("FG3K2C");
        }

        public bool IsGaldaviaWifi20C()
        {
            return IsPlatformMatch("FWF20C");
        }

        public bool IsGaldaviaWifi20CA()
        {
            return IsPlatformMatch("FW20CA");
        }

        public bool IsGaldaviaWifi40C()
        {
            return IsPlatformMatch("FWF40C");
        }

        public bool IsGaldaviaWifi60C()
        {
            return IsPlatformMatch("FWF60C");
        }

        public bool IsGaldaviaWifi60CA()
        {
            return IsPlatformMatch("FW60CA");
        }

        public bool IsGaldaviaWifi60CB()
        {
            return IsPlatformMatch("FW60CB");
        }


        public bool IsGaldaviaWifi60CM()
        {
            return IsPlatformMatch("FW60CM");
        }

        public bool IsGaldaviaWifi60CM3G4GB()
        {
            return IsPlatformMatch("FW6CMB");
        }

        public bool IsGaldaviaSwitch324BPOE()
        {
            return IsPlatformMatch("FS324P");
        }

        public bool IsGaldaviaSwitch348B()
        {
            return IsPlatformMatch("FS348B");
        }

        public bool IsGaldaviaSwitch448B()
        {
            return IsPlatformMatch("FS448B");
        }

        /// <summary>
        /// True only for the two 20-series wifi models; GetWifiInterfaceName gives those same two
        /// models their own interface name.
        /// </summary>
        public bool IsWifiBridgedWithLan()
        {
            if (this.IsGaldaviaWifi20C() || this.IsGaldaviaWifi20CA())
            {
                return true;
            }
            return false;
        }

        public System.Drawing.Image DeviceLogoImage
        {
            // Tests run top to bottom and the first match wins. Null means no logo, which
            // IsUnknownDevice treats as an unknown model. A 100D generation 2 unit matches
            // IsZalnoFen100D and so shares that logo, while the 348B and 448B switches have no
            // entry and get null.
            get
            {
                if (this.IsZalnoFen20C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt20C;
                }
                if (this.IsZalnoFen20CA())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt20CA;
                }
                if (this.IsZalnoFen40C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt40C;
                }
                if (this.IsZalnoFen60C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt60C;
                }
                if (this.IsZalnoFen60CP())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt60CP;
                }
                if (this.IsZalnoFen60CS())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt60CS;
                }
                if (this.IsZalnoFen100D())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt100D;
                }
                if (this.IsZalnoFen300C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt300C;
                }
                if (this.IsZalnoFen600C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt600C;
                }
                if (this.IsZalnoFen800C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt800C;
                }
                if (this.IsZalnoFen1000C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt1000C;
                }
                if (this.IsZalnoFen3240C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFgt3240C;
                }
                if (this.IsGaldaviaWifi20C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf20C;
                }
                if (this.IsGaldaviaWifi20CA())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf20CA;
                }
                if (this.IsGaldaviaWifi40C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf40C;
                }
                if (this.IsGaldaviaWifi60C())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf60C;
                }
                if (this.IsGaldaviaWifi60CA())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf60CA;
                }
                if (this.IsGaldaviaWifi60CB())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf60CB;
                }
                if (this.IsGaldaviaWifi60CM())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf60CM;
                }
                if (this.IsGaldaviaWifi60CM3G4GB())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFwf60CM3G4GB;
                }
                if (this.IsGaldaviaSwitch324BPOE())
                {
                    return EvleLix.Properties.Resources.DeviceLogoFsw324BPOE;
                }
                return null;
            }
        }

        public System.Drawing.Image DevicePictureBoxImage
        {
            get
            {
                FsFgtModelInfo fmi;

                // Looks up model info by PlatformId prefixed with "$". On success it builds a
                // Bitmap from PngFileB, and any exception is swallowed so the prefix-based
                // pictures below are used instead.
                if (FsupdDll.FsupdFgtModelInfo("$" + this.PlatformId, out fmi) == 0)
                {
                    try
                    {
                        return new System.Drawing.Bitmap(fmi.PngFileB);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // Family fallback by prefix. A device matching none of the three prefixes gets
                // null.
                if (this.SerialNo.StartsWith("FG") || this.PlatformId.StartsWith("FG"))
                {
                    return EvleLix.Properties.Resources.DevicePictureFgt;
                }
                if (this.SerialNo.StartsWith("FW") || this.PlatformId.StartsWith("FW"))
                {
                    return EvleLix.Properties.Resources.DevicePictureFwf;
                }
                if (this.SerialNo.StartsWith("FS") || this.PlatformId.StartsWith("FS"))
                {
                    return EvleLix.Properties.Resources.DevicePictureFsw;
                }
                return null;
            }
        }

        public System.Drawing.Image MgmtPictureBoxImage
        {
            get
            {
                // Generation 2 must be tested before plain 100D, because every generation 2 unit
                // also passes IsZalnoFen100D and would otherwise get the older image.
                if (this.IsZalnoFen100Dgen2()) // fg100d generation 2
                {
                    return EvleLix.Properties.Resources.ZalnoFen100Dgen2Mgmt;
                }
                if (this.IsZalnoFen100D())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100DMgmt;
                }
                if (this.IsZalnoFen3240C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen3240CMgmt;
                }
                return null;
            }
        }

        public System.Drawing.Image PrimaryWanPictureBoxImage
        {
            // Wifi variants are tested before the plain models, and generation 2 before 100D,
            // because 100D also matches generation 2 units. The 800C and 1000C reuse the 600C
            // picture. Models without their own branch, such as the 60CA and 60CB wifi units,
            // reach IsAdslPrimary and get the ADSL picture if their prefix is listed there,
            // otherwise the generic WAN1 picture.
            get
            {
                if (this.IsGaldaviaWifi20C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CWan1;
                }
                if (this.IsGaldaviaWifi20CA())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CAAdsl;
                }
                if (this.IsGaldaviaWifi40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CWan1;
                }
                if (this.IsZalnoFen20C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CWan1;
                }
                if (this.IsZalnoFen20CA())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CAAdsl;
                }
                if (this.IsZalnoFen40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CWan1;
                }
                if (this.IsZalnoFen60CP())
                {
                    return EvleLix.Properties.Resources.ZalnoFen60CPWan;
                }
                if (this.IsZalnoFen60CS())
                {
                    return EvleLix.Properties.Resources.ZalnoFen60CSWan1;
                }
                if (this.IsZalnoFen100Dgen2())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100Dgen2Wan1;
                }
                if (this.IsZalnoFen100D())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100DWan1;
                }
                if (this.IsZalnoFen300C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen300CWan1;
                }
                if (this.IsZalnoFen600C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan1;
                }
                if (this.IsZalnoFen800C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan1;
                }
                if (this.IsZalnoFen1000C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan1;
                }

                if (IsAdslPrimary()) // Either Diffrentiating/Specific port. Use Adsl images.
                {
                    return EvleLix.Properties.Resources.ZalnoFenAdsl;
                }
                return EvleLix.Properties.Resources.ZalnoFenWan1;
            }
        }

        public System.Drawing.Image SecondaryWanPictureBoxImage
        {
            // Only models with a second WAN picture are listed. The 20C and 20CA variants fall
            // through, so a device whose serial starts with "FG20CA" gets ZalnoFenAdslWan1 from
            // the ADSL fallback.
            get
            {
                if (this.IsGaldaviaWifi40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CWan2;
                }
                if (this.IsZalnoFen40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CWan2;
                }
                if (this.IsZalnoFen60CS())
                {
                    return EvleLix.Properties.Resources.ZalnoFen60CSWan2;
                }
                if (this.IsZalnoFen100Dgen2())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100Dgen2Wan2;
                }
                if (this.IsZalnoFen100D())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100DWan2;
                }
                if (this.IsZalnoFen300C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen300CWan2;
                }
                if (this.IsZalnoFen600C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan2;
                }
                if (this.IsZalnoFen800C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan2;
                }
                if (this.IsZalnoFen1000C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CWan2;
                }

                if (IsAdslPrimary()) // Either Diffrentiating/Specific port. Use Adsl images.
                {
                    return EvleLix.Properties.Resources.ZalnoFenAdslWan1;
                }
                return EvleLix.Properties.Resources.ZalnoFenWan2;
            }
        }

        public System.Drawing.Image LanPictureBoxImage
        {
            // Uses the same ordering as PrimaryWanPictureBoxImage, plus the 3240C, which has its
            // own LAN picture but no WAN pictures.
            get
            {
                if (this.IsGaldaviaWifi20C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CLan;
                }
                if (this.IsGaldaviaWifi20CA())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CALan;
                }
                if (this.IsGaldaviaWifi40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CLan;
                }
                if (this.IsZalnoFen20C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CLan;
                }
                if (this.IsZalnoFen20CA())
                {
                    return EvleLix.Properties.Resources.ZalnoFen20CALan;
                }
                if (this.IsZalnoFen40C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen40CLan;
                }
                if (this.IsZalnoFen60CP())
                {
                    return EvleLix.Properties.Resources.ZalnoFen60CPLan;
                }
                if (this.IsZalnoFen60CS())
                {
                    return EvleLix.Properties.Resources.ZalnoFen60CSLan;
                }
                if (this.IsZalnoFen100Dgen2())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100Dgen2Lan;
                }
                if (this.IsZalnoFen100D())
                {
                    return EvleLix.Properties.Resources.ZalnoFen100DLan;
                }
                if (this.IsZalnoFen300C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen300CLan;
                }
                if (this.IsZalnoFen600C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CLan;
                }
                if (this.IsZalnoFen800C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CLan;
                }
                if (this.IsZalnoFen1000C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen600CLan;
                }
                if (this.IsZalnoFen3240C())
                {
                    return EvleLix.Properties.Resources.ZalnoFen3240CLan;
                }
                if (IsAdslPrimary()) // Either Diffrentiating/Specific port. Use Adsl images.
                {
                    return EvleLix.Properties.Resources.ZalnoFenAdslLan;
                }

                return EvleLix.Properties.Resources.ZalnoFenLan;
            }
        }

        public String TcpHostTelnet
        {
            get
            {
                return "127.0.0." + this.DeviceStatus.TelnetListenHostIndex.ToString();
            }
        }

        public uint TcpPortTelnet
        {
            get
            {
                // Read straight from the status, so it is 0 until UpdateStatus reports a port.
                return this.DeviceStatus.TelnetListenPort;
            }
        }

        public String TcpHostWeb
        {
            get
            {
                // Same address scheme as TcpHostTelnet, but using WebListenHostIndex.
                return "127.0.0." + this.DeviceStatus.WebListenHostIndex.ToString();
            }
        }

        public uint TcpPortWeb
        {
            get
            {
                return this.DeviceStatus.WebListenPort;
            }
        }

        public Boolean IsAlive()
        {
            // Only as fresh as the last UpdateStatus. A new instance reports alive because the
            // constructor sets ClosedReason to 0.
            return (this.DeviceStatus.ClosedReason == 0);
        }

        static public ZalnoFen ProbeNewDevice()
        {
            // Opens a native device handle; when it equals the inherited InvalidDeviceId, no
            // instance is made and null is returned.
            uint deviceId = FsutpDll.FsutpDeviceOpen();

            if (deviceId == InvalidDeviceId)
            {
                return null;
            }

            ZalnoFen newZalnoFen = new ZalnoFen(deviceId);
            if (newZalnoFen == null)
            {
                FsutpDll.FsutpDeviceClose(deviceId);
                return null;
            }

            // Init runs before LoadDeviceInfo(0), and neither return code is examined. A non-null
            // result therefore only means that a handle was opened.
            newZalnoFen.Init();
            newZalnoFen.LoadDeviceInfo(0);

            return newZalnoFen;
        }

        public int Init()
        {
            return FsutpDll.FsutpDeviceInit(deviceId);
        }

        public int UpdateStatus()
        {
            // The native call writes into DeviceStatus by reference, and its return code is passed
            // through unchanged.
            return FsutpDll.FsutpDeviceGetStatus(deviceId, ref this.DeviceStatus);
        }

        public int UploadFirmware(String firmwareFile, FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus)
        {
            return FsutpDll.FsutpDeviceUploadFirmware(deviceId, firmwareFile, 0, progressCallback, ref progressStatus);
        }

        public int Close()
        {
            return FsutpDll.FsutpDeviceClose(deviceId);
        }

        public int Logon(string username, string password)
        {
            return FsutpDll.FsutpDeviceLogon(deviceId, username, password);
        }

        public int Logout()
        {
            return FsutpDll.FsutpDeviceLogout(deviceId);
        }

        public bool IsGaldaviaOSv43orLater()
        {
            // The version test is done natively here, whereas IsGaldaviaOSv5orLater compares
            // deviceInfo.fw_ver itself.
            return (FsutpDll.FsutpDeviceIsGaldaviaOSv43orLater(deviceId) != 0);
        }

        public bool IsGaldaviaOSv5orLater()
        {
            // Compares fw_ver from the last LoadDeviceInfo against 0x05000000; any value at or
            // above it counts.
            return (this.deviceInfo.fw_ver >= 0x05000000);
        }

        public bool IsUnknownDevice()
        {
            // Switches, and devices that pass IsGaldaviaOSv5orLater, are never unknown. Other
            // devices are unknown only when DeviceLogoImage finds no model, so adding a model
            // there changes this result.
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            if (this.IsGaldaviaOSv5orLater())
            {
                return false;
            }
            return (this.DeviceLogoImage == null);
        }

        public bool IsWebAvailable()
        {
            if (this.IsGaldaviaAP())
            {
                return false;
            }
            return true;
        }

        public bool IsWizardAvailable()
        {
            // The checks run in order and the first decisive one wins: access points are refused,
            // switches are allowed, web-wizard devices are allowed, and the rest are allowed
            // unless unknown. Example: an older-firmware device with no logo entry reaches
            // IsUnknownDevice and gets false.
            if (this.IsGaldaviaAP())
            {
                return false;
            }
            if (this.IsGaldaviaSwitch())
            {
                return true;
            }
            if (this.IsWebBasedWizardEnabled())
            {
                return true;
            }
            if (this.IsUnknownDevice())
            {
                return false;
            }
            return true;
        }

        public bool IsWizardTypeHighEnd()
        {
            if (this.IsGaldaviaSwitch())
            {
                return false;
            }
            return (this.WizardSettings.HighEndWizardEnabled);
        }

        public string GetWifiInterfaceName()
        {
            // The two 20-series wifi models use "guestwifi" whatever their firmware. Other devices
            // use "wifi" when IsGaldaviaOSv43orLater is true, and "wlan" otherwise.
            if (this.IsGaldaviaWifi20C() || this.IsGaldaviaWifi20CA())
            {
                return "guestwifi";
            }
            if (this.IsGaldaviaOSv43orLater())
            {
                return "wifi";
            }
            return "wlan";
        }

        public int LoadDeviceInfo(uint loadOptions)
        {
            // Overwrites the inherited deviceInfo, which IsGaldaviaOSv5orLater, the remember
            // calls, the update-check methods and FirmwareEnum all read.
            return FsutpDll.FsutpDeviceGetDeviceInfo(deviceId, out deviceInfo);
        }

        public int ModemDetect(ref FsFgtModemInfo mi)
        {
            return FsutpDll.FsutpDeviceFgtModemDetect(deviceId, ref mi);
        }

        public int DhcpRenew(ref FsFgtNetInterfaceInfo ni)
        {
            return FsutpDll.FsutpDeviceFgtDhcpRenew(deviceId, ref ni);
        }

        public int QueryDynamicNetInterfaceInfo(ref FsFgtNetInterfaceInfo ni)
        {
            return FsutpDll.FsutpDeviceFgtQueryDynamicNetInterfaceInfo(deviceId, ref ni);
        }

        public int LoadConfig(uint loadOptions)
        {
            // Clearing first means a failed load leaves an empty list rather than a stale one.
            NetworkInterfaceList.Clear();

            int errorCode = FsutpDll.FsutpDeviceLoadConfig(deviceId, loadOptions);
            // Negative codes are errors, and they return before the wizard settings or any
            // interfaces are read.
            if (errorCode < 0)
            {
                return errorCode;
            }
            // Fills WizardSettings.info in place from the loaded configuration; the call's return
            // code is not used.
            FsutpDll.FsutpDeviceGetFgtWizardSettingsInfo(deviceId, out WizardSettings.info);
            
            FsFgtNetInterfaceInfo info;
            UInt32 index = 0;
            // Enumerates interfaces by index from 0 until the native call returns a negative code.
            // Non-physical entries are skipped but still advance the index, so InterfaceIndex
            // keeps the native index. Example: physical at 0, another type at 1 and physical at 2
            // give two list items, with InterfaceIndex 0 and 2.
            while (FsutpDll.FsutpDeviceGetFgtNetInterfaceInfo(deviceId, index, out info) >= 0)
            {
                if (info.Type != "physical")
                {
                    index += 1;
                    continue;
                }
                ZalnoFenNetworkInterface fgtni = new ZalnoFenNetworkInterface();

                fgtni.InterfaceIndex = index;
                fgtni.info = info;
                NetworkInterfaceList.Add(fgtni);
                index += 1;
            }

            // Returns the non-negative code from FsutpDeviceLoadConfig, not the code that ended
            // the loop.
            return errorCode;
        }

        public int SaveConfig(uint saveOptions)
        {

            // The wizard settings are pushed first so the following save includes them; only the
            // save's return code reaches the caller.
            FsutpDll.FsutpDeviceSetFgtWizardSettingsInfo(deviceId, ref WizardSettings.info);

            return FsutpDll.FsutpDeviceSaveConfig(deviceId, saveOptions);
        }

        public int RememberDevice(Boolean isRemembered)
        {
            // Does nothing and returns 0 when the device is already in the requested state.
            // Otherwise it passes 1 or 0, together with deviceInfo, to the native call.
            if (this.IsRemembered() == isRemembered)
            {
                return 0;
            }
            return FsupdDll.FsupdFgtRememberDevice(ref this.deviceInfo, (isRemembered == true) ? 1 : 0);
        }

        public bool IsRemembered()
        {
            return (FsupdDll.FsupdFgtIsRemembered(ref this.deviceInfo) > 0);
        }

        public bool IsRememberDisabled()
        {
            // A negative native result makes both IsRemembered and IsRememberDisabled false, so
            // the two are not strict opposites.
            return (FsupdDll.FsupdFgtIsRemembered(ref this.deviceInfo) == 0);
        }

        public RegStatus GetRegStatus()
        {
            // The query uses only SerialNo. Native -1, 0 and 1 map to Unknown, NotRegistered and
            // Registered, and any other value also maps to Unknown.
            int errorCode = FsupdDll.FsupdFgtIsRegistered(this.SerialNo);
            if (errorCode == -1)
            {
                return RegStatus.Unknown;
            }
            if (errorCode == 0)
            {
                return RegStatus.NotRegistered;
            }
            if (errorCode == 1)
            {
                return RegStatus.Registered;
            }
            return RegStatus.Unknown;
        }

        public int StartCheckForUpdate()
        {
            // Resets the shared context and newFirmwareVersion, then hands the context to the
            // native start call; IsCheckForUpdateDone later passes the same context.
            this.fgtUpdateContext.FgtDeviceInfo = this.deviceInfo;
            this.fgtUpdateContext.OptionsFlag = 0;
            this.fgtUpdateContext.FirmwareVersion = "";
            this.fgtUpdateContext.FirmwareFile = "";
            this.fgtUpdateContext.ErrorDesc = "";

            this.newFirmwareVersion = "";

            return FsupdDll.FsupdFgtStartCheckForUpdate(ref fgtUpdateContext);
        }

        public Boolean IsCheckForUpdateDone(out string errorDesc)
        {
            // The context fields are cleared before each poll, so only what this native call
            // writes is read back afterwards.
            this.fgtUpdateContext.FgtDeviceInfo = this.deviceInfo;
            this.fgtUpdateContext.OptionsFlag = 0;
            this.fgtUpdateContext.FirmwareVersion = "";
            this.fgtUpdateContext.FirmwareFile = "";
            this.fgtUpdateContext.ErrorDesc = "";

            this.newFirmwareVersion = "";

            int errorCode = FsupdDll.FsupdFgtIsCheckForUpdateDone(ref fgtUpdateContext);

            // errorDesc is copied whether or not the check has finished.
            errorDesc = this.fgtUpdateContext.ErrorDesc;

            // Any nonzero result from the native call counts as done, and the context then holds
            // the version found.
            if (errorCode != 0)
            {
                this.newFirmwareVersion = this.fgtUpdateContext.FirmwareVersion;
            }
            return (errorCode != 0);
        }

        public int CheckForUpdate(FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus, out string errorDesc)
        {
            // Here a result of 0 means success, whereas in IsCheckForUpdateDone any nonzero result
            // means done. The version is taken only on success, but errorDesc is always copied.
            this.fgtUpdateContext.FgtDeviceInfo = this.deviceInfo;
            this.fgtUpdateContext.OptionsFlag = 0;
            this.fgtUpdateContext.FirmwareVersion = "";
            this.fgtUpdateContext.FirmwareFile = "";
            this.fgtUpdateContext.ErrorDesc = "";

            this.newFirmwareVersion = "";

            int errorCode = FsupdDll.FsupdFgtCheckForUpdate(ref fgtUpdateContext, progressCallback, ref progressStatus);
            if (errorCode == 0)
            {
                this.newFirmwareVersion = this.fgtUpdateContext.FirmwareVersion;
            }
            errorDesc = this.fgtUpdateContext.ErrorDesc;

            return errorCode;
        }

        public int DownloadNewFirmware(FsUtpProgressCallback progressCallback, ref FsUtpProgressStatus progressStatus)
        {
            this.fgtUpdateContext.FgtDeviceInfo = this.deviceInfo;
            // Uses the same native call as CheckForUpdate, but with OptionsFlag 1 instead of 0,
            // and returns no error text.
            this.fgtUpdateContext.OptionsFlag = 1;
            this.fgtUpdateContext.FirmwareVersion = "";
            this.fgtUpdateContext.FirmwareFile = "";

            this.newFirmwareVersion = "";

            int errorCode = FsupdDll.FsupdFgtCheckForUpdate(ref fgtUpdateContext, progressCallback, ref progressStatus);
            if (errorCode == 0)
            {
                this.newFirmwareVersion = this.fgtUpdateContext.FirmwareVersion;
            }
            return errorCode;
        }

        public UInt32 GetFirmwareVersionU32()
        {
            return 0;
        }

        public int FirmwareEnum(FsFgtFirmwareEnumCallback enumCallback)
        {
            // Passes deviceInfo by reference together with the caller's callback; the return code
            // comes straight from the native enumeration.
            return FsupdDll.FsupdFgtFirmwareEnum(ref this.deviceInfo, enumCallback);
        }
    }
}
