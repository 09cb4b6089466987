/*
 * Declares flat, fixed-size records meant to be exchanged with native code: a large settings
 * record for a setup wizard, a firmware image version, and an update context. None of them carries
 * a StructLayout attribute, so each uses the C# default sequential layout. Native code finds each
 * field by its offset, so the declared order and sizes must not change. Strings are marshaled as
 * inline character arrays of fixed length (ByValTStr), so each record is one contiguous block with
 * no pointers. The types hold data only and have no methods.
 */
using System;
using System.Runtime.InteropServices;

namespace EvleLix
{
    /// <summary>
    /// EvleLix Data structure used by EvleLix.DLL/fsLib
    /// </summary>
    public struct FsFgtWizardSettingsInfo
    {
        /// <summary>
        /// SizeConst counts characters including the terminating null, so a 64-slot field carries
        /// at most 63 characters, and a longer managed string is cut short when marshaled rather
        /// than rejected. With no CharSet given, the default ANSI marshaling makes each character
        /// one byte. This field therefore fills offsets 0 to 63, and NewPassword fills 64 to 127.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string OldPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string NewPassword;

        /// <summary>
        /// The first int lands at offset 128, right after the two 64-byte strings. Every string
        /// size in this record is a multiple of four, so each int falls on a four-byte boundary and
        /// sequential layout adds no padding anywhere in it.
        /// </summary>
        public int TimeZone;
        public int TimeZoneDstEnabled;
        /// <summary>
        /// Reserved members hold their place in the layout even if nothing reads them. Deleting or
        /// resizing one shifts every later field, and the native side would then read the wrong
        /// bytes. These 8 bytes end at 144, so the four HighEndWizard ints cover 144 to 159 and
        /// MgmtInterface starts at 160.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string TimeZoneReserved;

        public int HighEndWizardEnabled;
        public int HighEndWizardReserved1;
        public int HighEndWizardReserved2;
        public int HighEndWizardReserved3;

        /// <summary>
        /// The management, WAN1 and WAN2 groups use the same nine strings in the same order and
        /// sizes. The native record is matched by position, not by name, so reordering inside one
        /// group breaks it even when the names still line up.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string MgmtInterface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string MgmtMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string MgmtIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string MgmtMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string MgmtGateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string MgmtDns1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string MgmtDns2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string MgmtUsername;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string MgmtPassword;

        /// <summary>
        /// Flags like these are plain ints, so each is a 32-bit value at a fixed offset. No named
        /// values are defined for them here, so the accepted range is not stated in this file.
        /// </summary>
        public int DedicatedMgmtAvailable;
        public int DedicatedMgmtEnabled;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DedicatedMgmtInterface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string DedicatedMgmtGateway;
        public int DedicatedMgmtDhcpServerEnabled;
        public int DedicatedMgmtDhcpReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string DedicatedMgmtDhcpMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string DedicatedMgmtDhcpStartIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string DedicatedMgmtDhcpEndIp;

        /// <summary>
        /// WanTopology is a bare int with no enum in this file. The 12 reserved bytes after it keep
        /// AdslMode on a four-byte boundary, following the same multiple-of-four rule.
        /// </summary>
        public int WanTopology;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string WanTopoReserved;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string AdslMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string AdslIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string AdslMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string AdslGateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string AdslDns1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string AdslDns2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string AdslUsername;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string AdslPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string AdslMuxType;
        /// <summary>
        /// The four ADSL ints follow the 16-byte AdslMuxType string and start aligned with no
        /// padding.
        /// </summary>
        public int AdslVpi;
        public int AdslVci;
        public int AdslReserved1;
        public int AdslIsPrimary;

        /// <summary>
        /// The WAN1 group is 32 + 16 + 5 × 40 + 64 + 64 = 376 bytes. WAN2 below repeats it size for
        /// size, so the two groups stay the same length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Wan1Interface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Wan1Mode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan1Ip;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan1Mask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan1Gateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan1Dns1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan1Dns2;        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Wan1Username;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Wan1Password;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Wan2Interface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Wan2Mode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan2Ip;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan2Mask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan2Gateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan2Dns1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Wan2Dns2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Wan2Username;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Wan2Password;

        /// <summary>
        /// Four ints plus the 16-byte LoadBalanceReserve make this group 32 bytes.
        /// </summary>
        public int LoadBalanceMode;
        public int LoadBalanceWan1Weight;
        public int LoadBalanceWan2Weight;
        public int LoadBalanceThreshold;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string LoadBalanceReserve;

        /// <summary>
        /// The modem block mixes ints and strings. Because each string is a multiple of four bytes,
        /// the ints at 137, 138, 147 and 148 stay aligned.
        /// </summary>
        public int ModemEnabled;
        public int ModemReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ModemMode;
        public int ModemAutoDetectEnabled;
        public int ModemAutoDetectReserved;

        /// <summary>
        /// ModemDetectInfo and ModemVendor are 128 slots, so text beyond 127 characters is
        /// truncated on marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ModemDetectStatus;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string ModemDetectInfo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ModemType;
        /// <summary>
        /// These numeric ids sit beside the ModemVendor and ModemModel strings, but they are
        /// separate fields. Setting one does not update the other in this code.
        /// </summary>
        public int ModemVendorId;
        public int ModemModelId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string ModemVendor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ModemModel;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ModemPhone;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ModemUsername;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ModemPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string ModemDns1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string ModemDns2;

        /// <summary>
        /// The LAN group holds its addresses as 40-slot strings, so each value carries at most 39
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string LanInterface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanMask;
        public int LanDhcpEnabled;
        public int LanDhcpReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanDhcpStartIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanDhcpEndIp;

        /// <summary>
        /// The LanWifi block repeats the Wifi block's string sizes from Ssid through DhcpEndIp.
        /// They are still separate regions of the record, so filling one leaves the other
        /// untouched.
        /// </summary>
        public int LanWifiBridged;
        public int LanWifiEnabled;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string LanWifiSsid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string LanWifiRegion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string LanWifiChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string LanWifiNetworkMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string LanWifiSecurityMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string LanWifiPassPhrase;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanWifiIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanWifiMask;
        public int LanWifiDhcpEnabled;
        public int LanWifiDhcpReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanWifiDhcpStartIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string LanWifiDhcpEndIp;

        /// <summary>
        /// WifiSupported and WifiEnabled are distinct ints, and nothing in this struct ties one to
        /// the other.
        /// </summary>
        public int WifiSupported;
        public int WifiEnabled;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string WifiInterface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string WifiSsid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string WifiRegion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string WifiChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string WifiNetworkMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string WifiSecurityMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string WifiPassPhrase;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string WifiIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string WifiMask;
        public int WifiDhcpEnabled;
        public int WifiDhcpReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string WifiDhcpStartIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string WifiDhcpEndIp;

        /// <summary>
        /// AccsTimeStart and AccsTimeEnd hold at most 7 characters each. AccsWeekdays holds up to
        /// 63.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string AccsMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string AccsWeekdays;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string AccsTimeStart;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string AccsTimeEnd;

        /// <summary>
        /// The eight Accp flags are consecutive ints, 32 bytes in all, with AccpReserved second
        /// among them.
        /// </summary>
        public int AccpNatEnabled;
        public int AccpReserved;
        public int AccpAvEnabled;
        public int AccpIpsEnabled;
        public int AccpAsEnabled;
        public int AccpWfEnabled;
        public int AccpPcEnabled;
        public int AccpAcEnabled;

        /// <summary>
        /// The five Vsrv groups are unrolled rather than declared as an array. Each is 32 + 40 + 4
        /// + 4 = 80 bytes, so 400 bytes in total, and adding a group would move every later offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Vsrv1Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Vsrv1Ip;
        /// <summary>
        /// Ports are signed ints, so this struct itself places no 0 to 65535 limit on them.
        /// </summary>
        public int Vsrv1ExternalPort;
        public int Vsrv1InternalPort;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Vsrv2Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Vsrv2Ip;
        public int Vsrv2ExternalPort;
        public int Vsrv2InternalPort;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Vsrv3Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Vsrv3Ip;
        public int Vsrv3ExternalPort;
        public int Vsrv3InternalPort;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Vsrv4Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Vsrv4Ip;
        public int Vsrv4ExternalPort;
        public int Vsrv4InternalPort;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Vsrv5Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Vsrv5Ip;
        public int Vsrv5ExternalPort;
        public int Vsrv5InternalPort;

        /// <summary>
        /// Four SSL VPN ints, 16 bytes, sit before the bookmark groups.
        /// </summary>
        public int SslvpnEnabled;
        public int SslvpnReserved;
        public int SslvpnWebEnabled;
        public int SslvpnTunnelEnabled;

        /// <summary>
        /// Each of the five bookmark groups is 32 + 32 + 128 = 192 bytes, so 960 bytes for all
        /// five. An address longer than 127 characters is truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm1Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm1Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SslvpnBm1Address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm2Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm2Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SslvpnBm2Address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm3Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm3Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SslvpnBm3Address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm4Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm4Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SslvpnBm4Address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm5Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SslvpnBm5Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string SslvpnBm5Address;

        /// <summary>
        /// The SSL VPN username and password strings are 40 slots, so 39 usable characters, unlike
        /// the 64-slot usernames elsewhere. A value that fits those other fields can be truncated
        /// here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnUsername1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnPassword1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnUsername2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnPassword2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnUsername3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnPassword3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnUsername4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnPassword4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnUsername5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string SslvpnPassword5;

        /// <summary>
        /// The ipsec group is two ints followed by a 64-slot key and a 32-slot interface name, 104
        /// bytes.
        /// </summary>
        public int IpsecEnabled;
        public int IpsecReverved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string IpsecPresharedKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string IpsecInterface;

        /// <summary>
        /// The Wiz flags close the record as sixteen consecutive ints, 64 bytes. A new member added
        /// after them would change the record size seen by the native side.
        /// </summary>
        public int WizUseChangedFlag;
        public int WizPasswordChanged;
        public int WizTimeZoneChanged;
        public int WizAdslChanged;
        public int WizWan1Changed;
        public int WizWan2Changed;
        public int WizLoadBalancingChanged;
        public int WizModemChanged;
        public int WizLanChanged;
        public int WizWifiChanged;
        public int WizAccsChanged;
        public int WizAccpChanged;
        public int WizVsrvChanged;
        public int WizSslvpnChanged;
        public int WizIpsecChanged;
        public int WizRes1Changed;
    }

    /// <summary>
    /// Sequential layout places Major at offset 0, Minor at 1, Build at 2 (already two-byte
    /// aligned) and Patch at 4. One trailing padding byte makes Marshal.SizeOf return 6, so that in
    /// an array each Build stays aligned.
    /// </summary>
    public struct FsFosImageInfo
    {
        public byte Major;
        public byte Minor;
        /// <summary>
        /// Build is unsigned 16-bit, so it ranges from 0 to 65535. Major, Minor and Patch each
        /// range from 0 to 255.
        /// </summary>
        public ushort Build;
        public byte Patch;
    }

    /// <summary>
    /// Four 4-byte fields take 16 bytes, then 64 and 256 one-byte character slots follow under the
    /// default ANSI marshaling. The record is 336 bytes.
    /// </summary>
    public struct FsFxpUpdateContext
    {
        public uint PlatformId;
        public uint Reserved;
        public uint OptionsFlag;
        /// <summary>
        /// StatusCode is signed while the three fields before it are unsigned. Negative values
        /// therefore survive the round trip as negative numbers.
        /// </summary>
        public int StatusCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Version;
        /// <summary>
        /// InstallerFile holds at most 255 characters, so a longer path is truncated when the
        /// record is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string InstallerFile;
    }
}
