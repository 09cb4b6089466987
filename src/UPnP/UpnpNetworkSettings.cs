/*
 * Plain holder for a device's IPv4 configuration, its HTTP and HTTPS port switches and its PPPoE
 * login. The copy constructor duplicates every field, so the copy can be edited without changing
 * the source.
 */
using System;

namespace EvleLix.UPnP
{
    public class UpnpNetworkSettings
    {
        public const string IPv4AddressANY = "0.0.0.0";

        /// <summary>
        /// Unknown is the first member, so a new instance reports Unknown until a mode is set.
        /// </summary>
        public enum IpMode
        {
            Unknown,
            DHCP,
            Static,
            PPPoE,
        }

        public IpMode IPv4IpMode;
        public string IPv4Address = IPv4AddressANY;
        public string IPv4Netmask = IPv4AddressANY;
        public string IPv4Gateway = IPv4AddressANY;
        public string IPv4Dns1 = IPv4AddressANY;
        public string IPv4Dns2 = IPv4AddressANY;
        public bool IPv4HttpEnabled;
        public UInt16 IPv4HttpPort;
        public bool IPv4HttpsEnabled;
        public UInt16 IPv4HttpsPort;

        public string PppoeUsername = "";
        public string PppoePassword = "";

        public UpnpNetworkSettings (){}

        public UpnpNetworkSettings(UpnpNetworkSettings ns)
        {
            IPv4IpMode = ns.IPv4IpMode;
            IPv4Address = ns.IPv4Address;
            IPv4Netmask = ns.IPv4Netmask;
            IPv4Gateway = ns.IPv4Gateway;
            IPv4Dns1 = ns.IPv4Dns1;
            IPv4Dns2 = ns.IPv4Dns2;
            IPv4HttpEnabled = ns.IPv4HttpEnabled;
            IPv4HttpPort = ns.IPv4HttpPort;
            IPv4HttpsEnabled = ns.IPv4HttpsEnabled;
            IPv4HttpsPort = ns.IPv4HttpsPort;
            PppoeUsername = ns.PppoeUsername;
            PppoePassword = ns.PppoePassword;
        }
    }
}
