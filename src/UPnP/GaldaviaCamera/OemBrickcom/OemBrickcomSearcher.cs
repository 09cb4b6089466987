/*
 * Runs a Brickcom device discovery on a background thread. The thread joins a multicast group,
 * sends one search request and collects parsed replies until the timeout passes. Devices found are
 * handed to the device manager in one batch, and then SearchingDevicesDone is set, also after an
 * error inside the search. Starting a new search aborts a search that is still running.
 */
using System.Linq;
using System.Threading;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace EvleLix.UPnP.GaldaviaCamera.OemBrickcom
{
    class OemBrickcomSearcher : UpnpSearcher
    {
        /// <summary>
        /// StartSearching stores this value for the thread to read, and the receive loop runs until
        /// this many milliseconds have passed.
        /// </summary>
        private int mTimeoutMilliseconds;

        // -------------
        // search thread
        private Thread mSearchThread;
        // -------------

        public OemBrickcomSearcher(UpnpDeviceManager deviceManager)
            : base(deviceManager)
        {
            mSearchMode = UpnpSearchMode.Brickcom;
            // Used as the timeout when a caller has no value of its own.
            mSearchTimeoutDefault = 1000;      // 1 second
        }

        public override int StartSearching(int timeoutMilliseconds, SearchOption searchOptions)
        {
            mTimeoutMilliseconds = timeoutMilliseconds;

            // -------------
            // Close the thread if exist
            if (mSearchThread != null)
            {
                if (mSearchThread.IsAlive)
                {
                    // Stops the earlier search before a new one begins. The 10 ms sleep is only a
                    // short yield, not a join, so the old thread may still be unwinding.
                    mSearchThread.Abort();

                    // yield for the thread to be terminated
                    Thread.Sleep(10);
                }
                mSearchThread = null;
            }

            // start search thread
            mSearchThread = new Thread(new ThreadStart(SearchThreadProc));
            mSearchThread.Start();

            // Returns at once, and completion is signalled later through the manager's
            // SearchingDevicesDone flag.
            return 0;
        }


        private void SearchThreadProc()
        {
            UpnpMulticastListener multicastListener = null;
            try
            {
                // create listen socket && send/receive buffer
                multicastListener = new UpnpMulticastListener(OemBrickcomUdpProtocol.UDP_MULTICAST_IP, OemBrickcomUdpProtocol.UDP_MULTICAST_PORT);
                // Receive overwrites this endpoint with each reply's sender, and the parser then
                // gets that sender together with the bytes.
                IPEndPoint receiveEndpoint = new IPEndPoint(IPAddress.Any, 0);


                Thread.Sleep(20);

                // send device search request
                OemBrickcomUdpProtocol.SendMulticastDeviceSearchReq( 0 );

                UpnpDeviceList devList = new UpnpDeviceList();
                Stopwatch swTimeout = Stopwatch.StartNew();
                // The loop polls for data instead of blocking in Receive so it can check the
                // deadline. Because each idle pass sleeps 50 ms, the loop can run past the timeout
                // by about that much.
                while (swTimeout.ElapsedMilliseconds < mTimeoutMilliseconds)
                {
                    try
                    {
                        if (multicastListener.BytesAvailableToRead > 0)
                        {
                            byte[] recvBytes = multicastListener.Receive(ref receiveEndpoint);
                            UpnpDevice dev = OemBrickcomUdpProtocol.ParseDeviceSearchAck(recvBytes, receiveEndpoint);
                            // Replies the parser rejects come back as null and are dropped.
                            if (dev != null)
                            {
                                devList.Add(dev);
                            }
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                    catch
                    {
                        // Any receive or parse error ends collection early, but the devices
                        // already gathered are still passed on below.
                        break;
                    }
                }


                Thread.Sleep(20);


                // Handed over in a single call, so the manager sees none of this search's devices
                // until collection ends.
                mUpnpDeviceManager.AddUpnpDeviceList(devList);

            }
            catch
            {
            }
            finally
            {
                // close the listen socket, also when the search is aborted or fails
                if (multicastListener != null)
                    multicastListener.Close();
            }

            mUpnpDeviceManager.SearchingDevicesDone = true;
        }

    }
}
