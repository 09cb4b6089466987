/*
 * Wraps one UDP socket that listens on a port across all local addresses and receives datagrams
 * sent to one multicast group. Callers can check BytesAvailableToRead before calling the blocking
 * Receive, and must call Close when done.
 */
using System.Net;
using System.Net.Sockets;


namespace EvleLix.UPnP
{
    public class UpnpMulticastListener
    {
        private UdpClient mUdpClient;
        public UpnpMulticastListener(string multicastIpStr, int port)
        {
            mUdpClient = new UdpClient();
            // Set before Bind so other sockets can share the port.
            mUdpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            mUdpClient.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            mUdpClient.MulticastLoopback = false;
            mUdpClient.JoinMulticastGroup(IPAddress.Parse(multicastIpStr));
        }

        public int BytesAvailableToRead { get { return mUdpClient.Available; } }

        /// <summary>
        /// Blocks until a datagram arrives and fills remoteEP with the sender.
        /// </summary>
        public byte[] Receive(ref IPEndPoint remoteEP)
        {
            return mUdpClient.Receive(ref remoteEP);
        }

        public void Close()
        {
            mUdpClient.Close();
        }
    }
}
