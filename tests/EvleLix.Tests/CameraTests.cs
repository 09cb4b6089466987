/*
 * Runs camera discovery and configuration end to end against a separate camera process started
 * from a description file, using the real list view, dialogs and UDP protocol. xUnit makes a new
 * instance per test, so the constructor writes the file, clears remembered logins and starts the
 * process, and Dispose kills the process and deletes the file. Search and Activate drive the GUI
 * as a user would. The later tests call the protocol and searcher classes directly with hand-built
 * packets, local sockets and an HTTP listener, and count UDP sockets through /proc/net/udp to
 * check that none stay open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using EvleLix.UPnP;
using EvleLix.UPnP.GaldaviaCamera.OemBrickcom;
using EvleLix.UPnP.GUI;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The camera discovery tool against stand-in cameras. The group it multicasts to is fixed, so
    /// these run only inside the private network namespace that build-and-test.sh makes.
    /// </summary>
    public class CameraTests : IDisposable
    {
        /// <summary>
        /// Temporary file passed to the camera process as its only argument. It describes two
        /// cameras, and the search is expected to list only the first.
        /// </summary>
        readonly string description = Path.GetTempFileName();
        readonly Process camera;

        public CameraTests()
        {
            // Fails the test before anything is started when any non-loopback interface exists.
            Assert.True(NetworkInterface.GetAllNetworkInterfaces().All(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback),
                "Run the camera tests inside a private network namespace: ./build-and-test.sh");
            File.WriteAllText(description,
                "[camera]\nname = Lobby Camera\nmac = 00:1a:07:11:22:33\nmodel = GC-120\nfirmware = 1.2.7\n" +
                "company = Garleto Inc.\nadmin = admin\npassword = secret\nmode = static\nip = 192.168.1.108\n" +
                "mask = 255.255.255.0\ngateway = 192.168.1.1\nhttp = 1\nhttp_port = 80\n" +
                "[camera]\nname = Other\nmac = 00:50:c2:00:00:01\nmodel = XC-1\ncompany = Another Company\nip = 10.0.0.9\n");
            // Logins the tool remembered for a camera in an earlier test are forgotten.
            lock (UpnpHelper.MacAddressUserInfoDict)
                UpnpHelper.MacAddressUserInfoDict.Clear();
            camera = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "evlania-camera"), description);
            // Gives the started process a moment before a test sends its first search.
            System.Threading.Thread.Sleep(200);
        }

        public void Dispose()
        {
            camera.Kill();
            File.Delete(description);
        }

        /// <summary>
        /// Hosts the camera tool view in a shown form and runs OnShown to start a search. It then
        /// pumps messages until the view's private refresh button, fetched by field name, is
        /// enabled again, which is taken as the end of the search.
        /// </summary>
        static ListView Search(out MainFrameViewToolsUpnpGaldaviaCamera view)
        {
            view = new MainFrameViewToolsUpnpGaldaviaCamera();
            view.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Controls.Add(view);
            form.Show();
            view.OnShown(null, null);
            Button again = Gui.Field<Button>(Gui.Field<GuiViewGaldaviaCamera>(view, "cameraView"), "mRefreshButton");
            Assert.True(Gui.PumpUntil(() => again.Enabled));
            ListView list = Gui.Find<ListView>(view).Single();
            // Reading Handle creates the list's native window if it does not exist yet.
            IntPtr handle = list.Handle;
            return list;
        }

        /// <summary>
        /// Activates the first row as a double click does, answering its dialogs.
        /// </summary>
        static Dialogs Activate(MainFrameViewToolsUpnpGaldaviaCamera view, ListView list, Func<Form, DialogResult?> answer)
        {
            list.Items[0].Selected = true;
            // Dialogs is created just before the handler runs and disposed once it returns, so it
            // spans exactly this one activation, and the caller reads Seen afterwards.
            Dialogs dialogs = new Dialogs(answer);
            Gui.Call(Gui.Find<GuiControlDeviceList>(view).Single(), "OnDeviceListViewItemActivate", list, EventArgs.Empty);
            dialogs.Dispose();
            return dialogs;
        }

        [Fact]
        public void SearchListsTheGarletoCamerasOnly()
        {
            MainFrameViewToolsUpnpGaldaviaCamera view;
            ListView list = Search(out view);
            // Expects one row only, because the second camera in the description file does not
            // appear. The subitems are joined with single spaces so the whole row is compared at
            // once.
            Assert.Equal(new[] { "1 Lobby Camera 192.168.1.108 00:1a:07:11:22:33 GC-120 1.2.7" },
                list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
        }

        [Fact]
        public void LogInAsksAgainUntilTheCameraAcceptsAndThenShowsItsSettings()
        {
            MainFrameViewToolsUpnpGaldaviaCamera view;
            ListView list = Search(out view);
            // The first login dialog gets the wrong password and the variable then switches. The
            // camera therefore refuses once and accepts the second try, so Seen holds two login
            // titles before the settings dialog.
            string password = "wrong";
            UpnpNetworkSettings shown = new UpnpNetworkSettings();
            Dialogs dialogs = Activate(view, list, d =>
            {
                if (d is GuiDialogLogin)
                {
                    Gui.Find<TextBox>(d).Last().Text = password;
                    password = "secret";
                    return DialogResult.OK;
                }
                ((GuiDialogNetworkSettings)d).GetNetworkSettings(shown);
                // Any other dialog is the settings dialog: its fields were read back into shown,
                // and it is then cancelled.
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { "Login to Lobby Camera", "Login to Lobby Camera", "Network Settings - Lobby Camera" }, dialogs.Seen);
            Assert.Equal(UpnpNetworkSettings.IpMode.Static, shown.IPv4IpMode);
            Assert.Equal("255.255.255.0", shown.IPv4Netmask);
            Assert.Equal(80, shown.IPv4HttpPort);
        }

        [Fact]
        public void NewSettingsReachTheCameraAndTheListShowsTheNewAddress()
        {
            MainFrameViewToolsUpnpGaldaviaCamera view;
            ListView list = Search(out view);
            Dialogs dialogs = Activate(view, list, d =>
            {
                if (d is GuiDialogLogin)
                {
                    Gui.Find<TextBox>(d).Last().Text = "secret";
                    return DialogResult.OK;
                }
                if (d is GuiDialogNetworkSettings)
                {
                    // The first address is refused by the dialog's own check, the second taken;
                    // typed after this answer, so that the check's message box gets its own.
                    Button ok = Gui.Find<Button>(d).First(b => b.Text == "OK");
                    // BeginInvoke posts these steps to the dialog's message queue, so they run
                    // once the dialog is shown modally. The valid address then makes
                    // OnOkButtonClick set DialogResult OK, which ends the modal loop.
                    d.BeginInvoke(new MethodInvoker(() =>
                    {
                        Gui.Find<TextBox>(d).First().Text = "192.168.1";
                        ok.PerformClick();
                        Gui.Find<TextBox>(d).First().Text = "192.168.1.150";
                        ok.PerformClick();
                    }));
                    // Gives null instead of a result; the posted click closes the dialog through
                    // OnOkButtonClick.
                    return null;
                }
                return DialogResult.OK;
            });
            Assert.Contains("\"192.168.1\" is not a valid IPv4 address.", dialogs.Seen);
            // Both the open list and a fresh search show the new address, so the change reached
            // the camera process and not only the list.
            Assert.Equal("192.168.1.150", list.Items[0].SubItems[2].Text);
            Assert.Equal("192.168.1.150", Search(out view).Items[0].SubItems[2].Text);
            // The listener the first change starts must not keep the program alive.
            Assert.True(((System.Threading.Thread)typeof(OemBrickcomUdpProtocol).GetField("mUdpMulticastListenerThread",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).IsBackground);
        }

        /// <summary>
        /// The UDP sockets open in the namespace whose local address holds the text, e.g. ":3953" for
        /// port 14675 or "0100007F:" for 127.0.0.1.
        /// </summary>
        static int UdpSockets(string local)
        {
            // Each line after the header is split on spaces. Field 1 is the local address as
            // hexadecimal IP:port, matched as a substring.
            return File.ReadAllLines("/proc/net/udp").Skip(1).Count(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1].Contains(local));
        }

        [Fact]
        public void ASearchStartedAgainLeavesNoListenerBehind()
        {
            // The count before the search is the baseline, so the final check compares against it
            // rather than zero.
            int before = UdpSockets(":3953");
            UpnpDeviceManager manager = UpnpDeviceManager.CreateUpnpDeviceManager(UpnpDeviceFamily.GaldaviaCamera);
            manager.StartSearchingDevices(1000);
            System.Threading.Thread.Sleep(300);
            // The second start comes 300 ms into the first 1000 ms search. After both finish, the
            // socket count must be back to the baseline.
            manager.StartSearchingDevices(300);
            Assert.True(Gui.PumpUntil(() => manager.SearchingDevicesDone));
            Assert.Equal(before, UdpSockets(":3953"));
        }

        [Fact]
        public void ANewSettingFailsWhenOnlyAnotherCameraAnswers()
        {
            // No device answers with this camera's MAC. The timer sends an acknowledgement
            // carrying the other camera's MAC at offset 18 to the protocol's group on port 14675
            // every 200 ms.
            OemBrickcomCamera absent = new OemBrickcomCamera();
            absent.MacAddress = "00:1a:07:99:99:99";
            byte[] ack = new byte[192];
            ack[16] = 118;
            Encoding.ASCII.GetBytes("00:50:c2:00:00:01").CopyTo(ack, 18);
            ack[64] = 7;
            using (UdpClient other = new UdpClient())
            using (Timer timer = new Timer { Interval = 200, Enabled = true })
            {
                timer.Tick += (sender, e) => other.Send(ack, ack.Length, new IPEndPoint(IPAddress.Parse("234.2.2.9"), 14675));
                // ConfigNetworkSettings must return a nonzero code, because an answer with a
                // different MAC does not count as this camera's.
                Assert.NotEqual(0, OemBrickcomUdpProtocol.ConfigNetworkSettings(absent, new UpnpNetworkSettings()));
            }
        }

        /// <summary>
        /// A device whose login always throws WebException, so activation fails after the login
        /// dialog.
        /// </summary>
        class UnreachableCamera : UpnpDevice
        {
            public override int AuthenticateAdminUser(UpnpUserInfo userInfo)
            {
                throw new WebException("The camera cannot be reached.");
            }
        }

        [Fact]
        public void ACameraWhoseLoginFailsWithAnErrorCanBeOpenedAgain()
        {
            GuiControlDeviceList control = new GuiControlDeviceList();
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.RefreshDeviceList(new UpnpDevice[] { new UnreachableCamera() });
            ListView list = Gui.Find<ListView>(control).Single();
            list.Items[0].Selected = true;
            // Runs twice. On the second pass the control again shows one dialog and throws, so the
            // first failure did not leave the row unusable.
            for (int i = 0; i < 2; i++)
            {
                Dialogs dialogs = new Dialogs(d => DialogResult.OK);
                Assert.ThrowsAny<Exception>(() => Gui.Call(control, "OnDeviceListViewItemActivate", list, EventArgs.Empty));
                dialogs.Dispose();
                Assert.Single(dialogs.Seen);
            }
        }

        [Fact]
        public void SsdpSearchAddsTheCameraWhoseAnswerNamesItsDescriptionInCapitals()
        {
            HttpListener http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:14680/");
            http.Start();
            // Answers one HTTP request, whatever its path, with a device description whose
            // elements are all empty except manufacturer.
            http.BeginGetContext(r =>
            {
                HttpListenerContext c = http.EndGetContext(r);
                byte[] xml = Encoding.UTF8.GetBytes("<root><device>" + string.Concat(new[] { "deviceType", "friendlyName", "manufacturer",
                    "manufacturerURL", "modelDescription", "modelName", "modelNumber", "modelURL", "serialNumber", "UDN", "UPC",
                    "presentationURL", "serviceType", "serviceId" }.Select(n => "<" + n + ">" + (n == "manufacturer" ? "Garleto Inc." : "") + "</" + n + ">")) + "</device></root>");
                c.Response.OutputStream.Write(xml, 0, xml.Length);
                c.Response.Close();
            }, null);
            // Listens on the SSDP port in the SSDP multicast group and answers the first search
            // with a 200 response. Its LOCATION header points at the listener above.
            UdpClient ssdp = new UdpClient(1900);
            ssdp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"));
            ssdp.BeginReceive(r =>
            {
                IPEndPoint from = null;
                ssdp.EndReceive(r, ref from);
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nLOCATION: http://127.0.0.1:14680/camera.xml\r\n\r\n");
                ssdp.Send(answer, answer.Length, from);
            }, null);
            int before = UdpSockets("0100007F:");
            UpnpDeviceManager manager = UpnpDeviceManager.CreateUpnpDeviceManager(UpnpDeviceFamily.Unknown);
            UpnpSearcherSsdp searcher = new UpnpSearcherSsdp(manager);
            manager.AddUpnpSearcher(searcher);
            manager.StartSearchingDevices(1000);
            // Joining the searcher's private thread waits for the search to end before the sockets
            // are closed and the results read.
            Gui.Field<System.Threading.Thread>(searcher, "mSearchThread").Join();
            ssdp.Close();
            http.Close();
            // The device gets the host from LOCATION as its address. Afterwards no loopback UDP
            // socket may remain beyond the baseline.
            Assert.Equal(new[] { "127.0.0.1" }, manager.GetGaldaviaCameraDevices().Select(c => c.IPv4Address));
            Assert.Equal(before, UdpSockets("0100007F:"));
        }

        /// <summary>
        /// Builds a search answer of the given size: zeros except two single bytes and ASCII texts
        /// at fixed offsets. The MAC is written at 18 and again at 322, so a test can make the two
        /// copies differ.
        /// </summary>
        static byte[] SearchAck(int size, string mac, string macAgain, string company)
        {
            byte[] p = new byte[size];
            Action<int, string> put = (o, text) => Encoding.ASCII.GetBytes(text).CopyTo(p, o);
            p[16] = 111;
            put(18, mac);
            p[64] = 1;
            put(66, "MyIP=10.1.2.3");
            put(322, macAgain);
            put(354, "1.2.7");
            put(549, "GC-120");
            put(630, company);
            put(796, "Lobby Camera");
            return p;
        }

        [Fact]
        public void SearchAnswersNeedTheirFullSizeTheirOwnMacAndAGarletoCompany()
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Loopback, 14675);
            // The full 924-byte answer parses into a device whose name, IP, model and firmware
            // come from the texts SearchAck placed. The IP is the text after "MyIP=".
            UpnpDevice camera = OemBrickcomUdpProtocol.ParseDeviceSearchAck(SearchAck(924, "00:1a:07:11:22:33", "00:1a:07:11:22:33", "Garleto Inc."), from);
            Assert.Equal("Lobby Camera 10.1.2.3 GC-120 1.2.7", camera.DeviceName + " " + camera.IPv4Address + " " + camera.ModelName + " " + camera.FirmwareVersion);
            // Each remaining case changes one thing and must give null: one byte short at 923, a
            // second MAC differing in its last digit, or another company text.
            Assert.Null(OemBrickcomUdpProtocol.ParseDeviceSearchAck(SearchAck(923, "00:1a:07:11:22:33", "00:1a:07:11:22:33", "Garleto Inc."), from));
            Assert.Null(OemBrickcomUdpProtocol.ParseDeviceSearchAck(SearchAck(924, "00:1a:07:11:22:33", "00:1a:07:11:22:34", "Garleto Inc."), from));
            Assert.Null(OemBrickcomUdpProtocol.ParseDeviceSearchAck(SearchAck(924, "00:1a:07:11:22:33", "00:1a:07:11:22:33", "Another Company"), from));
        }
    }
}
