using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;

namespace EvleLix.UPnP
{
    public class UpnpHelper
    {
        /// <summary>
        /// Process-wide map from a string key to UpnpUserInfo. Nothing in this class reads or
        /// writes it, and it has no locking of its own.
        /// </summary>
        public static Dictionary<string, UpnpUserInfo> MacAddressUserInfoDict = new Dictionary<string, UpnpUserInfo>();

        /// <summary>
        /// Reads two bytes with the lower-order byte first, so {0x34, 0x12} gives 0x1234. A null
        /// array, or an index with no following byte, gives 0.
        /// </summary>
        public static UInt16 BytesToUint16LE(byte[] bytes, int index)
        {
            try
            {
                return (UInt16)(bytes[index] | (bytes[index + 1] << 8));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same read with the higher-order byte first, so {0x12, 0x34} gives 0x1234.
        /// </summary>
        public static UInt16 BytesToUint16BE(byte[] bytes, int index)
        {
            try
            {
                return (UInt16)(bytes[index + 1] | (bytes[index] << 8));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Four-byte read with the lowest byte first, so {0x78, 0x56, 0x34, 0x12} gives 0x12345678.
        /// Fewer than four bytes from index gives 0.
        /// </summary>
        public static UInt32 BytesToUint32LE(byte[] bytes, int index)
        {
            try
            {
                return (UInt32)(bytes[index] | (bytes[index + 1] << 8) | (bytes[index + 2] << 16) | (bytes[index + 3] << 24));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Four-byte read with the highest byte first, so {0x12, 0x34, 0x56, 0x78} gives
        /// 0x12345678.
        /// </summary>
        public static UInt32 BytesToUint32BE(byte[] bytes, int index)
        {
            try
            {
                return (UInt32)(bytes[index + 3] | (bytes[index + 2] << 8) | (bytes[index + 1] << 16) | (bytes[index] << 24));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns text only when a zero byte is found after index within the count bytes. A zero
        /// at index itself, no zero in range, or a range running past the array end all give an
        /// empty string.
        /// </summary>
        public static string BytesToString(byte[] bytes, int index, int count)
        {
            try
            {
                // find where the null terminator is;
                int nullTermIndex = Array.IndexOf(bytes, (byte)0, index, count); 
                if (nullTermIndex <= index)
                    return "";

                return Encoding.UTF8.GetString(bytes, index, nullTermIndex - index);
            }
            catch
            {
                return "";
            }
        }
        
        public static string BytesToIPv4AddressString(byte[] bytes, int index)
        {
            try
            {
                return bytes[index].ToString() + '.' + bytes[index + 1].ToString() + '.' + bytes[index + 2].ToString() + '.' + bytes[index + 3].ToString();
            }
            catch
            {
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// The caller owns the returned sockets and must close them. Only IPv4 unicast addresses
        /// get a socket. A socket that fails to bind is closed and skipped, and a failing interface
        /// is passed over, so the list may be partial or empty but is never null.
        /// </summary>
        public static List<UdpClient> CreateUdpClientForAllInterfaces(int udpPort)
        {
            List<UdpClient> udps = new List<UdpClient>();

            try
            {
                foreach (NetworkInterface adaptor in NetworkInterface.GetAllNetworkInterfaces())
                {
                    try
                    {
                        foreach (UnicastIPAddressInformation unicast in adaptor.GetIPProperties().UnicastAddresses)
                        {
                            UdpClient udp = null;
                            try
                            {
                                if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    udp = new UdpClient();
                                    // Set before Bind so the same port can also be held by other
                                    // sockets, such as a listener bound to that port.
                                    udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                    udp.Client.Bind(new IPEndPoint(unicast.Address, udpPort));
                                    udps.Add(udp);
                                }
                            }
                            catch
                            {
                                if (udp != null)
                                    udp.Close();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return udps;
        }

        // returns minus the number of UdpClients that failed to send
        public static int SendMulticastPacket(int localPort, byte[] packetData, IPEndPoint remoteEndPoint)
        {
            List<UdpClient> udps = CreateUdpClientForAllInterfaces(localPort);
            if (udps == null)
                return -1;

            // A result of 0 means every socket sent, including the case where no socket could be
            // opened at all.
            int result = 0;
            try
            {
                foreach (UdpClient udp in udps)
                {
                    try
                    {
                        udp.Send(packetData, packetData.Length, remoteEndPoint);
                    }
                    catch
                    {
                        result--;
                    }
                }
            }
            catch
            {
                result--;
            }

            // Sockets are closed whatever the send outcome, so none outlives this call.
            foreach (UdpClient udp in udps)
            {
                try
                {
                    udp.Close();
                }
                catch
                {
                }
            }

            udps.Clear();
            udps = null;
            return result;
        }
    }
}
