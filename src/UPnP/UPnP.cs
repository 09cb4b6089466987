using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Net.Cache;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace EvleLix.UPnP
{
    //
    // AsyncUpnp Searcher (SSDP)
    //
    public class UpnpSearcherSsdp : UpnpSearcher
    {
        // MSEARCH request (multicast)
        static string mMSearch =
            "M-SEARCH * HTTP/1.1\r\n" +
            "Host:239.255.255.250:1900\r\n" +
            "ST:urn:schemas-upnp-org:device:DigitalSecurityCamera:1\r\n" +
            "Man:\"ssdp:discover\"\r\n" +
            "MX:3\r\n" +
            "\r\n";

        /// <summary>
        /// Static and shared by every search; the multicast endpoint never changes.
        /// </summary>
        static IPEndPoint mSsdpEndPoint = new IPEndPoint(IPAddress.Parse("239.255.255.250"), 1900);
        /// <summary>
        /// Encoded once for all searches. The request is plain ASCII, so UTF-8 yields the same
        /// bytes.
        /// </summary>
        static byte[] mSsdpMSearchMsgBuffer = Encoding.UTF8.GetBytes(mMSearch);

        int mTimeoutMilliseconds;               // timeout in milli-seconds
        Thread mSearchThread;

        public UpnpSearcherSsdp(UpnpDeviceManager deviceManager) : base(deviceManager)
        {
            mSearchMode = UpnpSearchMode.SSDP;
            // This default matches MX:3 in the request, because devices may delay their reply by
            // up to 3 seconds.
            mSearchTimeoutDefault = 3000;
        }

        //
        // Async search start
        //
        public override int StartSearching(int timeoutMilliseconds, SearchOption searchOptions)
        {
            // set timeout
            mTimeoutMilliseconds = timeoutMilliseconds;

            // cleanup old thread
            if (mSearchThread != null)
            {
                // Abort raises ThreadAbortException in the previous search thread. The short sleep
                // gives it time to unwind before the new thread starts.
                if (mSearchThread.IsAlive)
                {
                    mSearchThread.Abort();
                    Thread.Sleep(10);
                }
                mSearchThread = null;
            }

            // create thread 
            mSearchThread = new Thread(SearchThreadProc);
            mSearchThread.Start();

            return 0;
        }

        //
        // async complete event handler for SSDP HTTP WebClient.DownloadStringAsync().
        //
        public void OnHttpClientDownloadStringCompleted(Object sender, DownloadStringCompletedEventArgs e)
        {
            // Failed downloads are dropped without notice.
            if (sender == null || e == null || e.Error != null)
                return;

            // if timeout or search aborted, return
            if (mUpnpDeviceManager.SearchingDevicesDone)
                return;

            // get UpnpSearcherSsdpHttpClient passed in async WebClient
            UpnpSearcherSsdpHttpClient ssdpHttpClient = e.UserState as UpnpSearcherSsdpHttpClient;
            if (ssdpHttpClient == null)
                return;

            // create UpnpDevice object from device descriptor xml
            UpnpDevice upnpDevice = UpnpDeviceFactory.CreateUpnpDeviceByXml(e.Result);
            if (upnpDevice == null)
                return;

            // if no valid device descriptor, return
            if (upnpDevice.UpnpDeviceDesc == null)
                return;

            // device ip address is retrieved from the udp client, because the udp and http client use
            // the same network interface.
            upnpDevice.NetworkSettings.IPv4Address = ssdpHttpClient.UdpIpAddress;

            // add a device to the list
            mUpnpDeviceManager.AddUpnpDevice(upnpDevice);
        }

        //
        // Send MSEARCH to SSDP multicast address (239.255.255.250:1900) from all available network interfaces
        // 
        private int SendMultiCastMSearch(List<UdpClient> udpClientList)
        {
            // send MSEARCH request (multicast)
            try
            {
                // Each send is caught on its own, so one failing interface does not stop the
                // request on the others.
                foreach (UdpClient uc in udpClientList)
                {
                    try
                    {
                        uc.Send(mSsdpMSearchMsgBuffer, mSsdpMSearchMsgBuffer.Length, mSsdpEndPoint);
                    }
                    catch 
                    { 
                    }
                }
            }
            catch
            { 
            }

            // Always 0; send failures are not reported.
            return 0;
        }

        //
        // Receive MSEARCH response from all available network interfaces
        //
        private int RecvMultiCastMSearchResponse(List<UdpClient> udpClientList)
        {
            int received = 0;
            try
            {
                // Reused for every Receive, which overwrites it with the responding device's
                // endpoint.
                IPEndPoint udpAddr = new IPEndPoint(0, 0);

                foreach (UdpClient uc in udpClientList)
                {
                    try
                    {
                        // Receive blocks, so a client is read only when a datagram is already
                        // waiting. This keeps a silent interface from stalling the poll of the
                        // rest.
                        if (uc.Available <= 0)
                            continue;

                        // At most one datagram is read per client on each pass.
                        byte[] bytes = uc.Receive(ref udpAddr);
                        received += bytes.Length;

                        string strMsg = Encoding.UTF8.GetString(bytes);
                        string locationUrl = "";

                        // get URL from Location: header
                        int pos = strMsg.IndexOf("Location: http://", StringComparison.OrdinalIgnoreCase);
                        if (pos >= 0)
                        {
                            int posEndOfLine = strMsg.IndexOf('\r', pos + 16);
                            if (posEndOfLine > 0)
                            {
                                locationUrl = strMsg.Substring(pos + 10, posEndOfLine - pos - 10);
                            }
                        }

                        if (locationUrl == "")
                            continue;

                        // download device descriptor xml
                        UpnpSearcherSsdpHttpClient ssdpHttpClient = new UpnpSearcherSsdpHttpClient(this);
                        // The address must be captured now, because the next Receive overwrites
                        // udpAddr while this download is still running.
                        ssdpHttpClient.UdpIpAddress = udpAddr.Address.ToString();
                        ssdpHttpClient.DownloadStringAsync(new Uri(locationUrl));
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return received;
        }

        public void SearchThreadProc()
        {
            // create udp clients from all available network interfaces
            List<UdpClient> udpClientList = UpnpHelper.CreateUdpClientForAllInterfaces(0);
            // With no usable interface, the thread ends without setting SearchingDevicesDone.
            if (udpClientList == null || udpClientList.Count < 1)
                return;

            try
            {
                SendMultiCastMSearch(udpClientList);
                Thread.Sleep(20);

                // receive MSEARCH responses until timeout
                Stopwatch sw = Stopwatch.StartNew();
                // The do-while runs at least one receive pass, even when the timeout is zero or
                // negative.
                do
                {
                    // The thread sleeps only after an empty pass, so a burst of responses is drained
                    // without delay.
                    int received = RecvMultiCastMSearchResponse(udpClientList);
                    if (received <= 0)
                        Thread.Sleep(100);
                }
                while (sw.ElapsedMilliseconds < mTimeoutMilliseconds);
            }
            finally
            {
                // The clients are closed also when the search is aborted.
                foreach (UdpClient uc in udpClientList)
                    uc.Close();
            }

            // small delay to give a time to async web client finishes downloading device descriptor xml
            Thread.Sleep(20);
            // Once this is set, the completion handler drops any descriptor that arrives later.
            mUpnpDeviceManager.SearchingDevicesDone = true;
        }
    }

    //
    // UPnP HTTP async web client for xml downloads
    //
    class UpnpSearcherSsdpHttpClient
    {
        /// <summary>
        /// This must be set before DownloadStringAsync, since the completion handler copies it into
        /// the device.
        /// </summary>
        public string UdpIpAddress = "";

        UpnpSearcherSsdp mOwner;
        WebClient mWebClient;

        public UpnpSearcherSsdpHttpClient(UpnpSearcherSsdp owner)
        {
            mWebClient = new WebClient();
            mOwner = owner;

            // async 이벤트 핸들러 연결
            mWebClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(owner.OnHttpClientDownloadStringCompleted);

            // These no-cache headers make each search fetch the descriptor fresh rather than from
            // an HTTP cache.
            mWebClient.Headers.Add("Cache-Control", "no-cache");
            mWebClient.Headers.Add("Pragma", "no-cache");
            mWebClient.Headers.Add("Accept", "text/xml, application/xml");
            mWebClient.Headers.Add("user-agent", "EvlaNia/2.0  UPnP/1.0");
        }

        public void DownloadStringAsync(Uri address)
        {
            mWebClient.DownloadStringAsync(address, this);
        }
    }

    //
    // UPnP Test
    //
    class UpnpTest
    {
        public UpnpTest()
        {
        }
    }

    public class UpnpUserInfo
    {
        public string 		Username = "";
        public string		Password = "";

        public UpnpUserInfo() 
        { 
        }

        public UpnpUserInfo(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public UpnpUserInfo(UpnpUserInfo userInfo)
        {
            // Both strings are copied. A null userInfo throws NullReferenceException.
            Username = userInfo.Username;
            Password = userInfo.Password;
        }
    }
}
