/*
 * Presents one settings record, held in the public info field, as typed properties grouped by
 * section: passwords, time zone, management, dedicated management, WAN, ADSL, modem, LAN, Wi-Fi,
 * access schedule, access options, virtual servers, SSL VPN, IPsec and per-section change flags.
 * Each property reads and writes straight through to the matching member of info and keeps no copy
 * of its own, so replacing info swaps every value at once. Flags that info stores as integers are
 * shown as bool: any nonzero value reads as true, and writing stores exactly 1 or 0. No property
 * validates, parses or converts strings or numbers, so checks on addresses, ports and ranges
 * belong to the callers. Apart from info, InterfaceIndex is the only value this class stores
 * itself.
 */
using System;

namespace EvleLix
{
    public class ZalnoFenWizardSettings
    {
        /// <summary>
        /// Backing record for every property below except InterfaceIndex; it has to hold the record
        /// being edited before any property is used, because each accessor goes through it with no
        /// fallback value.
        /// </summary>
        public FsFgtWizardSettingsInfo info;

        /// <summary>
        /// Passwords pass through as plain strings; null and empty values are stored exactly as
        /// given.
        /// </summary>
        public string OldPassword { get { return info.OldPassword; } set { info.OldPassword = value; } }
        /// <summary>
        /// NewPassword is stored even when it equals OldPassword; any rule on reuse or strength has
        /// to be applied before assignment.
        /// </summary>
        public string NewPassword { get { return info.NewPassword; } set { info.NewPassword = value; } }
        /// <summary>
        /// TimeZone takes whatever int the caller gives; no range is checked, so an out-of-range
        /// value reaches info unchanged.
        /// </summary>
        public int TimeZone { get { return info.TimeZone; } set { info.TimeZone = value; } }
        /// <summary>
        /// Reading gives true for any nonzero member, for example 2 or -1; setting true writes 1,
        /// so reading a stored 2 and writing it back turns it into 1. Every bool property in this
        /// class uses this mapping, except DedicatedMgmtAvailable and LanWifiBridged, which are
        /// described below.
        /// </summary>
        public bool TimeZoneDstEnabled { get { return info.TimeZoneDstEnabled != 0; } set { info.TimeZoneDstEnabled = (value == true) ? 1 : 0; } }
        public bool HighEndWizardEnabled { get { return info.HighEndWizardEnabled != 0; } set { info.HighEndWizardEnabled = (value == true) ? 1 : 0; } }

        public string MgmtInterface { get { return info.MgmtInterface; } set { info.MgmtInterface = value; } }
        /// <summary>
        /// MgmtMode is free text with no list of allowed values, so the address fields below are
        /// stored whatever mode is set.
        /// </summary>
        public string MgmtMode { get { return info.MgmtMode; } set { info.MgmtMode = value; } }
        /// <summary>
        /// Management addressing is all strings, so IP, mask, gateway and DNS text is stored
        /// without parsing, and an invalid address is accepted here.
        /// </summary>
        public string MgmtIp { get { return info.MgmtIp; } set { info.MgmtIp = value; } }
        public string MgmtMask { get { return info.MgmtMask; } set { info.MgmtMask = value; } }
        public string MgmtGateway { get { return info.MgmtGateway; } set { info.MgmtGateway = value; } }
        /// <summary>
        /// Each DNS slot is a separate string, so clearing Dns1 leaves Dns2 where it is rather than
        /// moving it up.
        /// </summary>
        public string MgmtDns1 { get { return info.MgmtDns1; } set { info.MgmtDns1 = value; } }
        public string MgmtDns2 { get { return info.MgmtDns2; } set { info.MgmtDns2 = value; } }
        /// <summary>
        /// The management credentials are separate members from the WAN, ADSL and modem
        /// credentials, so changing one set leaves the others untouched.
        /// </summary>
        public string MgmtUsername { get { return info.MgmtUsername; } set { info.MgmtUsername = value; } }
        public string MgmtPassword { get { return info.MgmtPassword; } set { info.MgmtPassword = value; } }
        /// <summary>
        /// InterfaceIndex is a plain field of this class, not part of info, so it keeps its value
        /// when info is replaced, and anything that reads only info never sees it.
        /// </summary>
        public uint InterfaceIndex;

        /// <summary>
        /// DedicatedMgmtAvailable has no setter, so this class can only report what info holds; a
        /// change has to be made on info directly.
        /// </summary>
        public bool DedicatedMgmtAvailable { get { return info.DedicatedMgmtAvailable != 0; } }
        /// <summary>
        /// DedicatedMgmtEnabled can be set to true even when DedicatedMgmtAvailable reads false,
        /// since the two are not linked here.
        /// </summary>
        public bool DedicatedMgmtEnabled { get { return info.DedicatedMgmtEnabled != 0; } set { info.DedicatedMgmtEnabled = (value == true) ? 1 : 0; } }
        public string DedicatedMgmtInterface { get { return info.DedicatedMgmtInterface; } set { info.DedicatedMgmtInterface = value; } }
        /// <summary>
        /// The dedicated gateway is separate from MgmtGateway, so the two can hold different
        /// addresses.
        /// </summary>
        public string DedicatedMgmtGateway { get { return info.DedicatedMgmtGateway; } set { info.DedicatedMgmtGateway = value; } }
        /// <summary>
        /// The DHCP mask, start and end addresses are independent strings; nothing checks that the
        /// start comes before the end or that both fall inside the mask.
        /// </summary>
        public bool DedicatedMgmtDhcpServerEnabled { get { return info.DedicatedMgmtDhcpServerEnabled != 0; } set { info.DedicatedMgmtDhcpServerEnabled = (value == true) ? 1 : 0; } }
        public string DedicatedMgmtDhcpMask { get { return info.DedicatedMgmtDhcpMask; } set { info.DedicatedMgmtDhcpMask = value; } }
        public string DedicatedMgmtDhcpStartIp { get { return info.DedicatedMgmtDhcpStartIp; } set { info.DedicatedMgmtDhcpStartIp = value; } }
        public string DedicatedMgmtDhcpEndIp { get { return info.DedicatedMgmtDhcpEndIp; } set { info.DedicatedMgmtDhcpEndIp = value; } }

        /// <summary>
        /// WanTopology is an int with no range check; what each value means is decided wherever
        /// info is read.
        /// </summary>
        public int WanTopology { get { return info.WanTopology; } set { info.WanTopology = value; } }
        public string AdslMode { get { return info.AdslMode; } set { info.AdslMode = value; } }
        /// <summary>
        /// The ADSL addressing and credentials are their own members, separate from the Wan1 and
        /// Wan2 sets, so editing one connection leaves the others unchanged.
        /// </summary>
        public string AdslIp { get { return info.AdslIp; } set { info.AdslIp = value; } }
        public string AdslMask { get { return info.AdslMask; } set { info.AdslMask = value; } }
        public string AdslGateway { get { return info.AdslGateway; } set { info.AdslGateway = value; } }
        public string AdslDns1 { get { return info.AdslDns1; } set { info.AdslDns1 = value; } }
        public string AdslDns2 { get { return info.AdslDns2; } set { info.AdslDns2 = value; } }
        public string AdslUsername { get { return info.AdslUsername; } set { info.AdslUsername = value; } }
        public string AdslPassword { get { return info.AdslPassword; } set { info.AdslPassword = value; } }
        public string AdslMuxType { get { return info.AdslMuxType; } set { info.AdslMuxType = value; } }
        /// <summary>
        /// VPI and VCI are plain ints with no bounds enforced here, so negative or oversized values
        /// are stored as given.
        /// </summary>
        public int AdslVpi { get { return info.AdslVpi; } set { info.AdslVpi = value; } }
        public int AdslVci { get { return info.AdslVci; } set { info.AdslVci = value; } }
        public bool AdslIsPrimary { get { return info.AdslIsPrimary != 0; } set { info.AdslIsPrimary = (value == true) ? 1 : 0; } }

        /// <summary>
        /// The Wan1 set follows the same shape as the management set: an interface name, a mode,
        /// address, mask, gateway, two DNS servers and a username and password, all passed through
        /// as strings.
        /// </summary>
        public string Wan1Interface { get { return info.Wan1Interface; } set { info.Wan1Interface = value; } }
        public string Wan1Mode { get { return info.Wan1Mode; } set { info.Wan1Mode = value; } }
        public string Wan1Ip { get { return info.Wan1Ip; } set { info.Wan1Ip = value; } }
        public string Wan1Mask { get { return info.Wan1Mask; } set { info.Wan1Mask = value; } }
        public string Wan1Gateway { get { return info.Wan1Gateway; } set { info.Wan1Gateway = value; } }
        public string Wan1Dns1 { get { return info.Wan1Dns1; } set { info.Wan1Dns1 = value; } }
        public string Wan1Dns2 { get { return info.Wan1Dns2; } set { info.Wan1Dns2 = value; } }
        public string Wan1Username { get { return info.Wan1Username; } set { info.Wan1Username = value; } }
        public string Wan1Password { get { return info.Wan1Password; } set { info.Wan1Password = value; } }

        /// <summary>
        /// The Wan2 members are stored apart from Wan1, so the same address may be entered for both
        /// without any check here.
        /// </summary>
        public string Wan2Mode { get { return info.Wan2Mode; } set { info.Wan2Mode = value; } }
        public string Wan2Ip { get { return info.Wan2Ip; } set { info.Wan2Ip = value; } }
        public string Wan2Mask { get { return info.Wan2Mask; } set { info.Wan2Mask = value; } }
        public string Wan2Gateway { get { return info.Wan2Gateway; } set { info.Wan2Gateway = value; } }
        public string Wan2Dns1 { get { return info.Wan2Dns1; } set { info.Wan2Dns1 = value; } }
        public string Wan2Dns2 { get { return info.Wan2Dns2; } set { info.Wan2Dns2 = value; } }
        public string Wan2Username { get { return info.Wan2Username; } set { info.Wan2Username = value; } }
        public string Wan2Password { get { return info.Wan2Password; } set { info.Wan2Password = value; } }
        /// <summary>
        /// LoadBalanceMode and the two weights are stored as given with no normalising, so weights
        /// of 3 and 1 stay 3 and 1 rather than becoming a ratio or percentages.
        /// </summary>
        public int LoadBalanceMode { get { return info.LoadBalanceMode; } set { info.LoadBalanceMode = value; } }
        public int LoadBalanceWan1Weight { get { return info.LoadBalanceWan1Weight; } set { info.LoadBalanceWan1Weight = value; } }
        public int LoadBalanceWan2Weight { get { return info.LoadBalanceWan2Weight; } set { info.LoadBalanceWan2Weight = value; } }
        /// <summary>
        /// LoadBalanceThreshold is an int with no range check, so zero or negative values are
        /// stored unchanged.
        /// </summary>
        public int LoadBalanceThreshold { get { return info.LoadBalanceThreshold; } set { info.LoadBalanceThreshold = value; } }

        /// <summary>
        /// ModemEnabled and ModemAutoDetectEnabled are independent flags; turning detection on does
        /// not enable the modem here.
        /// </summary>
        public bool ModemEnabled { get { return info.ModemEnabled != 0; } set { info.ModemEnabled = (value == true) ? 1 : 0; } }
        public string ModemMode { get { return info.ModemMode; } set { info.ModemMode = value; } }
        public bool ModemAutoDetectEnabled { get { return info.ModemAutoDetectEnabled != 0; } set { info.ModemAutoDetectEnabled = (value == true) ? 1 : 0; } }
        /// <summary>
        /// ModemDetectStatus and ModemDetectInfo are writable like the other strings, so they hold
        /// whatever was last assigned, whether through info or through this class.
        /// </summary>
        public string ModemDetectStatus { get { return info.ModemDetectStatus; } set { info.ModemDetectStatus = value; } }
        public string ModemDetectInfo { get { return info.ModemDetectInfo; } set { info.ModemDetectInfo = value; } }
        public string ModemType { get { return info.ModemType; } set { info.ModemType = value; } }
        /// <summary>
        /// The numeric ids sit beside the text ModemVendor and ModemModel; setting one does not
        /// update the other, so callers must keep each pair consistent.
        /// </summary>
        public int ModemVendorId { get { return info.ModemVendorId; } set { info.ModemVendorId = value; } }
        public int ModemModelId { get { return info.ModemModelId; } set { info.ModemModelId = value; } }
        public string ModemVendor { get { return info.ModemVendor; } set { info.ModemVendor = value; } }
        public string ModemModel { get { return info.ModemModel; } set { info.ModemModel = value; } }
        /// <summary>
        /// ModemPhone is a string, so leading zeros and symbols such as + are kept exactly as
        /// entered.
        /// </summary>
        public string ModemPhone { get { return info.ModemPhone; } set { info.ModemPhone = value; } }
        public string ModemUsername { get { return info.ModemUsername; } set { info.ModemUsername = value; } }
        public string ModemPassword { get { return info.ModemPassword; } set { info.ModemPassword = value; } }
        public string ModemDns1 { get { return info.ModemDns1; } set { info.ModemDns1 = value; } }
        public string ModemDns2 { get { return info.ModemDns2; } set { info.ModemDns2 = value; } }

        public string LanInterface { get { return info.LanInterface; } set { info.LanInterface = value; } }
        public string LanIp { get { return info.LanIp; } set { info.LanIp = value; } }
        public string LanMask { get { return info.LanMask; } set { info.LanMask = value; } }
        /// <summary>
        /// LanDhcpEnabled keeps the range strings when false; turning it off does not clear
        /// LanDhcpStartIp or LanDhcpEndIp.
        /// </summary>
        public bool LanDhcpEnabled { get { return info.LanDhcpEnabled != 0; } set { info.LanDhcpEnabled = (value == true) ? 1 : 0; } }
        public string LanDhcpStartIp { get { return info.LanDhcpStartIp; } set { info.LanDhcpStartIp = value; } }
        public string LanDhcpEndIp { get { return info.LanDhcpEndIp; } set { info.LanDhcpEndIp = value; } }
        /// <summary>
        /// The setter body is empty, so assigning this property has no effect; the value changes
        /// only when info itself is modified.
        /// </summary>
        public bool LanWifiBridged { get { return info.LanWifiBridged != 0; } set { ; } }
        /// <summary>
        /// The LanWifi members are a second set of Wi-Fi values next to the Wifi group further
        /// down; the two sets are stored separately and never copied into each other here.
        /// </summary>
        public bool LanWifiEnabled { get { return info.LanWifiEnabled != 0; } set { info.LanWifiEnabled = (value == true) ? 1 : 0; } }
        public string LanWifiSsid { get { return info.LanWifiSsid; } set { info.LanWifiSsid = value; } }
        public string LanWifiRegion { get { return info.LanWifiRegion; } set { info.LanWifiRegion = value; } }
        /// <summary>
        /// Region and channel are both strings, and whether a channel is valid for a region is not
        /// checked here.
        /// </summary>
        public string LanWifiChannel { get { return info.LanWifiChannel; } set { info.LanWifiChannel = value; } }
        public string LanWifiNetworkMode { get { return info.LanWifiNetworkMode; } set { info.LanWifiNetworkMode = value; } }
        public string LanWifiSecurityMode { get { return info.LanWifiSecurityMode; } set { info.LanWifiSecurityMode = value; } }
        /// <summary>
        /// The passphrase is stored as given; length or character rules for the chosen security
        /// mode are not applied here.
        /// </summary>
        public string LanWifiPassPhrase { get { return info.LanWifiPassPhrase; } set { info.LanWifiPassPhrase = value; } }
        public string LanWifiIp { get { return info.LanWifiIp; } set { info.LanWifiIp = value; } }
        public string LanWifiMask { get { return info.LanWifiMask; } set { info.LanWifiMask = value; } }
        public bool LanWifiDhcpEnabled { get { return info.LanWifiDhcpEnabled != 0; } set { info.LanWifiDhcpEnabled = (value == true) ? 1 : 0; } }
        public string LanWifiDhcpStartIp { get { return info.LanWifiDhcpStartIp; } set { info.LanWifiDhcpStartIp = value; } }
        public string LanWifiDhcpEndIp { get { return info.LanWifiDhcpEndIp; } set { info.LanWifiDhcpEndIp = value; } }

        /// <summary>
        /// WifiSupported has a setter, and nothing here ties WifiEnabled to it, so Wi-Fi can be
        /// enabled while WifiSupported reads false.
        /// </summary>
        public bool WifiSupported { get { return info.WifiSupported != 0; } set { info.WifiSupported = (value == true) ? 1 : 0; } }
        public bool WifiEnabled { get { return info.WifiEnabled != 0; } set { info.WifiEnabled = (value == true) ? 1 : 0; } }
        public string WifiSsid { get { return info.WifiSsid; } set { info.WifiSsid = value; } }
        public string WifiRegion { get { return info.WifiRegion; } set { info.WifiRegion = value; } }
        public string WifiChannel { get { return info.WifiChannel; } set { info.WifiChannel = value; } }
        public string WifiNetworkMode { get { return info.WifiNetworkMode; } set { info.WifiNetworkMode = value; } }
        public string WifiSecurityMode { get { return info.WifiSecurityMode; } set { info.WifiSecurityMode = value; } }
        public string WifiPassPhrase { get { return info.WifiPassPhrase; } set { info.WifiPassPhrase = value; } }
        public string WifiIp { get { return info.WifiIp; } set { info.WifiIp = value; } }
        public string WifiMask { get { return info.WifiMask; } set { info.WifiMask = value; } }
        /// <summary>
        /// WifiDhcpEnabled keeps the range fields when false; turning it off does not clear
        /// WifiDhcpStartIp or WifiDhcpEndIp.
        /// </summary>
        public bool WifiDhcpEnabled { get { return info.WifiDhcpEnabled != 0; } set { info.WifiDhcpEnabled = (value == true) ? 1 : 0; } }
        public string WifiDhcpStartIp { get { return info.WifiDhcpStartIp; } set { info.WifiDhcpStartIp = value; } }
        public string WifiDhcpEndIp { get { return info.WifiDhcpEndIp; } set { info.WifiDhcpEndIp = value; } }

        /// <summary>
        /// The access schedule is kept as strings, weekdays and times alike, with no parsing, so
        /// any text format the caller uses is stored.
        /// </summary>
        public string AccsMode { get { return info.AccsMode; } set { info.AccsMode = value; } }
        public string AccsWeekdays { get { return info.AccsWeekdays; } set { info.AccsWeekdays = value; } }
        public string AccsTimeStart { get { return info.AccsTimeStart; } set { info.AccsTimeStart = value; } }
        /// <summary>
        /// The end time is not compared with the start, so a span such as 22:00 to 06:00 is stored
        /// unchanged.
        /// </summary>
        public string AccsTimeEnd { get { return info.AccsTimeEnd; } set { info.AccsTimeEnd = value; } }

        /// <summary>
        /// Seven independent on/off flags, each mapped to 1 or 0 in info; enabling one does not
        /// change any other.
        /// </summary>
        public bool AccpNatEnabled { get { return info.AccpNatEnabled != 0; } set { info.AccpNatEnabled = (value == true) ? 1 : 0; } }
        public bool AccpAvEnabled { get { return info.AccpAvEnabled != 0; } set { info.AccpAvEnabled = (value == true) ? 1 : 0; } }
        public bool AccpIpsEnabled { get { return info.AccpIpsEnabled != 0; } set { info.AccpIpsEnabled = (value == true) ? 1 : 0; } }
        public bool AccpAsEnabled { get { return info.AccpAsEnabled != 0; } set { info.AccpAsEnabled = (value == true) ? 1 : 0; } }
        public bool AccpWfEnabled { get { return info.AccpWfEnabled != 0; } set { info.AccpWfEnabled = (value == true) ? 1 : 0; } }
        public bool AccpPcEnabled { get { return info.AccpPcEnabled != 0; } set { info.AccpPcEnabled = (value == true) ? 1 : 0; } }
        public bool AccpAcEnabled { get { return info.AccpAcEnabled != 0; } set { info.AccpAcEnabled = (value == true) ? 1 : 0; } }

        /// <summary>
        /// Five fixed slots numbered 1 to 5, each with a name, address, external port and internal
        /// port; there is no list, so a sixth slot would need new members in info and four new
        /// properties here.
        /// </summary>
        public string Vsrv1Name { get { return info.Vsrv1Name; } set { info.Vsrv1Name = value; } }
        public string Vsrv1Ip { get { return info.Vsrv1Ip; } set { info.Vsrv1Ip = value; } }
        /// <summary>
        /// Ports are ints with no 0 to 65535 check, and external and internal may differ, for
        /// example external 8080 mapped to internal 80.
        /// </summary>
        public int Vsrv1ExternalPort { get { return info.Vsrv1ExternalPort; } set { info.Vsrv1ExternalPort = value; } }
        public int Vsrv1InternalPort { get { return info.Vsrv1InternalPort; } set { info.Vsrv1InternalPort = value; } }
        public string Vsrv2Name { get { return info.Vsrv2Name; } set { info.Vsrv2Name = value; } }
        public string Vsrv2Ip { get { return info.Vsrv2Ip; } set { info.Vsrv2Ip = value; } }
        public int Vsrv2ExternalPort { get { return info.Vsrv2ExternalPort; } set { info.Vsrv2ExternalPort = value; } }
        public int Vsrv2InternalPort { get { return info.Vsrv2InternalPort; } set { info.Vsrv2InternalPort = value; } }
        public string Vsrv3Name { get { return info.Vsrv3Name; } set { info.Vsrv3Name = value; } }
        public string Vsrv3Ip { get { return info.Vsrv3Ip; } set { info.Vsrv3Ip = value; } }
        public int Vsrv3ExternalPort { get { return info.Vsrv3ExternalPort; } set { info.Vsrv3ExternalPort = value; } }
        public int Vsrv3InternalPort { get { return info.Vsrv3InternalPort; } set { info.Vsrv3InternalPort = value; } }
        public string Vsrv4Name { get { return info.Vsrv4Name; } set { info.Vsrv4Name = value; } }
        public string Vsrv4Ip { get { return info.Vsrv4Ip; } set { info.Vsrv4Ip = value; } }
        public int Vsrv4ExternalPort { get { return info.Vsrv4ExternalPort; } set { info.Vsrv4ExternalPort = value; } }
        public int Vsrv4InternalPort { get { return info.Vsrv4InternalPort; } set { info.Vsrv4InternalPort = value; } }
        public string Vsrv5Name { get { return info.Vsrv5Name; } set { info.Vsrv5Name = value; } }
        public string Vsrv5Ip { get { return info.Vsrv5Ip; } set { info.Vsrv5Ip = value; } }
        public int Vsrv5ExternalPort { get { return info.Vsrv5ExternalPort; } set { info.Vsrv5ExternalPort = value; } }
        /// <summary>
        /// Nothing here compares the slots, so the same external port may appear in two of them.
        /// </summary>
        public int Vsrv5InternalPort { get { return info.Vsrv5InternalPort; } set { info.Vsrv5InternalPort = value; } }

        /// <summary>
        /// The master flag and the web and tunnel flags are stored separately; SslvpnWebEnabled can
        /// be true while SslvpnEnabled is false, since nothing links them here.
        /// </summary>
        public bool SslvpnEnabled { get { return info.SslvpnEnabled != 0; } set { info.SslvpnEnabled = (value == true) ? 1 : 0; } }
        public bool SslvpnWebEnabled { get { return info.SslvpnWebEnabled != 0; } set { info.SslvpnWebEnabled = (value == true) ? 1 : 0; } }
        public bool SslvpnTunnelEnabled { get { return info.SslvpnTunnelEnabled != 0; } set { info.SslvpnTunnelEnabled = (value == true) ? 1 : 0; } }

        // Bookmark list for web mode
        public string SslvpnBm1Name { get { return info.SslvpnBm1Name; } set { info.SslvpnBm1Name = value; } }
        /// <summary>
        /// Each bookmark slot is a name, type and address triple, five slots in all; no slot is
        /// marked used or unused here, so an empty slot is just whatever strings info holds.
        /// </summary>
        public string SslvpnBm1Type { get { return info.SslvpnBm1Type; } set { info.SslvpnBm1Type = value; } }
        public string SslvpnBm1Address { get { return info.SslvpnBm1Address; } set { info.SslvpnBm1Address = value; } }
        public string SslvpnBm2Name { get { return info.SslvpnBm2Name; } set { info.SslvpnBm2Name = value; } }
        public string SslvpnBm2Type { get { return info.SslvpnBm2Type; } set { info.SslvpnBm2Type = value; } }
        public string SslvpnBm2Address { get { return info.SslvpnBm2Address; } set { info.SslvpnBm2Address = value; } }
        public string SslvpnBm3Name { get { return info.SslvpnBm3Name; } set { info.SslvpnBm3Name = value; } }
        public string SslvpnBm3Type { get { return info.SslvpnBm3Type; } set { info.SslvpnBm3Type = value; } }
        public string SslvpnBm3Address { get { return info.SslvpnBm3Address; } set { info.SslvpnBm3Address = value; } }
        public string SslvpnBm4Name { get { return info.SslvpnBm4Name; } set { info.SslvpnBm4Name = value; } }
        public string SslvpnBm4Type { get { return info.SslvpnBm4Type; } set { info.SslvpnBm4Type = value; } }
        public string SslvpnBm4Address { get { return info.SslvpnBm4Address; } set { info.SslvpnBm4Address = value; } }
        public string SslvpnBm5Name { get { return info.SslvpnBm5Name; } set { info.SslvpnBm5Name = value; } }
        public string SslvpnBm5Type { get { return info.SslvpnBm5Type; } set { info.SslvpnBm5Type = value; } }
        /// <summary>
        /// The address string is stored without checking that it fits the bookmark type.
        /// </summary>
        public string SslvpnBm5Address { get { return info.SslvpnBm5Address; } set { info.SslvpnBm5Address = value; } }

        // Username and password for Tunnel mode
        public string SslvpnUsername1 { get { return info.SslvpnUsername1; } set { info.SslvpnUsername1 = value; } }
        /// <summary>
        /// Five username and password pairs numbered to match; each pair lives in two separate
        /// members of info, so clearing a username leaves its password in place unless that is
        /// cleared too.
        /// </summary>
        public string SslvpnPassword1 { get { return info.SslvpnPassword1; } set { info.SslvpnPassword1 = value; } }
        public string SslvpnUsername2 { get { return info.SslvpnUsername2; } set { info.SslvpnUsername2 = value; } }
        public string SslvpnPassword2 { get { return info.SslvpnPassword2; } set { info.SslvpnPassword2 = value; } }
        public string SslvpnUsername3 { get { return info.SslvpnUsername3; } set { info.SslvpnUsername3 = value; } }
        public string SslvpnPassword3 { get { return info.SslvpnPassword3; } set { info.SslvpnPassword3 = value; } }
        public string SslvpnUsername4 { get { return info.SslvpnUsername4; } set { info.SslvpnUsername4 = value; } }
        public string SslvpnPassword4 { get { return info.SslvpnPassword4; } set { info.SslvpnPassword4 = value; } }
        public string SslvpnUsername5 { get { return info.SslvpnUsername5; } set { info.SslvpnUsername5 = value; } }
        public string SslvpnPassword5 { get { return info.SslvpnPassword5; } set { info.SslvpnPassword5 = value; } }

        public bool IpsecEnabled { get { return info.IpsecEnabled != 0; } set { info.IpsecEnabled = (value == true) ? 1 : 0; } }
        /// <summary>
        /// The preshared key is a plain string passed through without length or format checks.
        /// </summary>
        public string IpsecPresharedKey { get { return info.IpsecPresharedKey; } set { info.IpsecPresharedKey = value; } }
        /// <summary>
        /// IpsecInterface is a name string like the other interface members; it is not checked
        /// against Wan1Interface or MgmtInterface.
        /// </summary>
        public string IpsecInterface { get { return info.IpsecInterface; } set { info.IpsecInterface = value; } }

        /// <summary>
        /// WizUseChangedFlag is stored like the section flags below; this class never reads it to
        /// decide anything, so its effect lies with whatever consumes info.
        /// </summary>
        public bool WizUseChangedFlag { get { return info.WizUseChangedFlag != 0; } set { info.WizUseChangedFlag = (value == true) ? 1 : 0; } }
        public bool WizPasswordChanged { get { return info.WizPasswordChanged != 0; } set { info.WizPasswordChanged = (value == true) ? 1 : 0; } }
        public bool WizTimeZoneChanged { get { return info.WizTimeZoneChanged != 0; } set { info.WizTimeZoneChanged = (value == true) ? 1 : 0; } }
        /// <summary>
        /// The change flags are independent of the values they track: writing ModemPhone, for
        /// example, leaves WizModemChanged as it was, so callers must set each flag themselves.
        /// </summary>
        public bool WizModemChanged { get { return info.WizModemChanged != 0; } set { info.WizModemChanged = (value == true) ? 1 : 0; } }
        public bool WizWan1Changed { get { return info.WizWan1Changed != 0; } set { info.WizWan1Changed = (value == true) ? 1 : 0; } }
        public bool WizWan2Changed { get { return info.WizWan2Changed != 0; } set { info.WizWan2Changed = (value == true) ? 1 : 0; } }
        public bool WizLanChanged { get { return info.WizLanChanged != 0; } set { info.WizLanChanged = (value == true) ? 1 : 0; } }
        public bool WizWifiChanged { get { return info.WizWifiChanged != 0; } set { info.WizWifiChanged = (value == true) ? 1 : 0; } }
        public bool WizAccsChanged { get { return info.WizAccsChanged != 0; } set { info.WizAccsChanged = (value == true) ? 1 : 0; } }
        public bool WizAccpChanged { get { return info.WizAccpChanged != 0; } set { info.WizAccpChanged = (value == true) ? 1 : 0; } }
        public bool WizVsrvChanged { get { return info.WizVsrvChanged != 0; } set { info.WizVsrvChanged = (value == true) ? 1 : 0; } }
        public bool WizSslvpnChanged { get { return info.WizSslvpnChanged != 0; } set { info.WizSslvpnChanged = (value == true) ? 1 : 0; } }
        public bool WizIpsecChanged { get { return info.WizIpsecChanged != 0; } set { info.WizIpsecChanged = (value == true) ? 1 : 0; } }

    }
}
