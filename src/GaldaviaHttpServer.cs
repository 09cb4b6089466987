/*
 * Listens for TCP on port 9999 of every IPv4 address and answers each connection with a fixed
 * UTF-8 greeting, then closes it; Start loops forever and never returns.
 */
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace EvleLix
{
    public class GaldaviaHttpServer
    {
        protected Socket listenSocket;
        public int Start()
        {
            if (listenSocket == null)
            {
                listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            }

            listenSocket.Bind(new IPEndPoint(IPAddress.Any, 9999));
            listenSocket.Listen(4);

            while (true)
            {
                // Accept blocks until a client connects, and the using block closes the socket
                // right after the send, so each client gets one message.
                using (Socket socket = listenSocket.Accept())
                {
                    byte[] data = Encoding.UTF8.GetBytes("Hello World!");
                    socket.Send(data, SocketFlags.None);
                }
            }
        }
    }
}
