/*
 * Runs FgtSetupWizard on a described device whose description adds Config, the wizard settings and
 * interfaces the pages load. Open probes the device, logs on, and loads its configuration and the
 * wizard settings. Next calls the Next handler, Route and WalkTo press it repeatedly, and
 * RefusedNext expects one message and no move. Pages are told apart by WizID, read from the
 * currentWizardPage field. Finish writes the settings back to the device, whose state file the
 * last test reads and loads again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The setup wizard on described devices.
    /// </summary>
    public class WizardTests
    {
        const string Config =
            "wizard.TimeZone = 12\nwizard.Wan1Interface = wan1\nwizard.Wan2Interface = wan2\nwizard.LanInterface = internal\n" +
            "wizard.WifiInterface = wifi\nwizard.Wan1Mode = dhcp\nwizard.Wan2Mode = dhcp\nwizard.LanIp = 192.168.1.99\n" +
            "wizard.LanMask = 255.255.255.0\nwizard.LanDhcpEnabled = 1\nwizard.LanDhcpStartIp = 192.168.1.110\n" +
            "wizard.LanDhcpEndIp = 192.168.1.210\nwizard.WifiIp = 10.10.80.1\nwizard.WifiMask = 255.255.255.0\n" +
            "wizard.WifiDhcpStartIp = 10.10.80.2\nwizard.WifiDhcpEndIp = 10.10.80.50\nwizard.AccsMode = always\n" +
            "wizard.AccsWeekdays = monday tuesday wednesday thursday friday\nwizard.AccsTimeStart = 08:00\n" +
            "wizard.AccsTimeEnd = 17:00\nwizard.AccpNatEnabled = 1\n" +
            "interface = Name=wan1; Type=physical; Mode=dhcp; Ip=10.0.2.15; Mask=255.255.255.0\n" +
            "interface = Name=internal; Type=physical; Mode=static; Ip=192.168.1.99; Mask=255.255.255.0\n";

        /// <summary>
        /// A wizard on the described device, logged on and loaded as the wizard view does it.
        /// </summary>
        static FgtSetupWizard Open(out ZalnoFen fgt)
        {
            fgt = ZalnoFen.ProbeNewDevice();
            // Logon must succeed with 0; LogonPassword is then set as well.
            Assert.Equal(0, fgt.Logon("admin", "admin"));
            fgt.LogonPassword = "admin";
            Assert.Equal(0, fgt.LoadConfig(0));
            FgtSetupWizard wizard = new FgtSetupWizard();
            wizard.UsbZalnoFen = fgt;
            // LoadSettings comes last, after UsbZalnoFen is set and the device's configuration is
            // loaded, since the pages are filled from that device.
            wizard.LoadSettings();
            return wizard;
        }

        static WizardPage Current(FgtSetupWizard wizard)
        {
            return Gui.Field<WizardPage>(wizard, "currentWizardPage");
        }

        static void Next(FgtSetupWizard wizard)
        {
            Gui.Call(wizard, "OnWizButtonNextClick", null, EventArgs.Empty);
        }

        /// <summary>
        /// The pages Next walks through from the welcome page to the summary.
        /// </summary>
        static int[] Route(FgtSetupWizard wizard, int topology)
        {
            // The topology is set on its page first, as it decides which pages Next passes
            // through.
            Gui.Field<FgtSetupWizardPageWanTopology>(wizard, "wizPageWanTopology").WanTopology = topology;
            var route = new System.Collections.Generic.List<int> { Current(wizard).WizID };
            // At most 20 steps, so a route that never reaches the summary still ends and fails the
            // comparison.
            while (Current(wizard).WizID != FgtSetupWizard.WIZID_SUMMARY && route.Count < 20)
            {
                Next(wizard);
                route.Add(Current(wizard).WizID);
            }
            return route.ToArray();
        }

        [Fact]
        public void TheWizardViewLogsOnAndCancelGoesBackHome()
        {
            using (new DeviceDescription(DeviceDescription.Sample + Config))
            using (MainFrameForm form = new MainFrameForm())
            {
                form.Show();
                Assert.True(Gui.PumpUntil(() => Gui.Find<MainFrameViewFgtHome>(form).Any()));
                MainFrameControl control = Gui.Find<MainFrameControl>(form).Single();
                ZalnoFen fgt = Gui.Find<MainFrameNavPaneZalnoFen>(form).Single().UsbZalnoFen;

                // The first login dialog gets the wrong password and every later one admin, so the
                // first logon fails with a message and the retry succeeds.
                string password = "wrong";
                using (Dialogs dialogs = new Dialogs(d =>
                {
                    if (d is LoginForm)
                    {
                        // The last text box of the login dialog is taken as its password box.
                        Gui.Find<TextBox>(d).Last().Text = password;
                        password = "admin";
                    }
                    return DialogResult.OK;
                }))
                {
                    // Clicks the device's wizard button in the navigation, found by its NAVID.
                    control.OnNavBarClicked(control.GetZalnoFenNavBar(fgt, MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ));
                    Assert.Contains("Logon failed: the user name or password is wrong.", dialogs.Seen);
                }
                MainFrameViewFgtSetupWizard view = Gui.Find<MainFrameViewFgtSetupWizard>(form).Single();
                Assert.Equal("admin", fgt.LogonPassword);
                FgtSetupWizard wizard = Gui.Find<FgtSetupWizard>(view).Single();

                Gui.Call(wizard, "OnWizButtonCancelClick", null, EventArgs.Empty);
                // Cancel removes the wizard from its view, after which the home view is shown
                // again.
                Assert.True(Gui.PumpUntil(() => !Gui.Find<FgtSetupWizard>(view).Any()));
                Assert.True(Gui.Find<MainFrameViewFgtHome>(form).Single().Visible);
                form.Close();
            }
        }

        [Fact]
        public void RoutesFollowTheTopologyAndTheModel()
        {
            using (new DeviceDescription(DeviceDescription.Sample + Config))
            {
                ZalnoFen fgt;
                FgtSetupWizard wizard = Open(out fgt);
                // Welcome, Password, Time Zone, Topology, WAN1, LAN, Schedule, Policy, Server, VPN, Summary.
                Assert.Equal(new[] { 1000, 1100, 1200, 2000, 2100, 2500, 3100, 3200, 3300, 3400, 9000 }, Route(wizard, 1));
                // A page with no step in the navigator leaves the current step as it is.
                Gui.Field<FgtSetupWizardNavigator>(wizard, "wizNavigator").OnWizardPageChanged(new FgtSetupWizardPageWan2());
                // The server page takes five rows; loading the settings again leaves row 1, beside which rows
                // are added again.
                FgtSetupWizardPageVirtualServer server = Gui.Field<FgtSetupWizardPageVirtualServer>(wizard, "wizPageVirtualServer");
                Button add = Gui.Field<Button>(server, "addVirtualServerButton");
                server.VipEnabled = true;
                // Four adds beside row 1 make the five rows the page takes, so the add button
                // turns off.
                for (int i = 0; i < 4; i++)
                    Gui.Call(server, "OnAddVirtualServerButtonClick", null, EventArgs.Empty);
                Assert.False(add.Enabled);
                wizard.LoadSettings();
                server.VipEnabled = true;
                Assert.True(add.Enabled);
                // After reloading, the add button sits again on the line of row 1's port box.
                Assert.Equal(Gui.Field<TextBox>(server, "ePort1TextBox").Top, add.Top);
                wizard.Reset();
                // Topology 3 adds 2200, the WAN2 page in the input test, and 2300 after WAN1, and
                // drops the server page 3300.
                Assert.Equal(new[] { 1000, 1100, 1200, 2000, 2100, 2200, 2300, 2500, 3100, 3200, 3400, 9000 }, Route(wizard, 3));
                wizard.Reset();
                // Topology 4 adds the modem page 2400 after WAN1.
                Assert.Equal(new[] { 1000, 1100, 1200, 2000, 2100, 2400, 2500, 3100, 3200, 3300, 3400, 9000 }, Route(wizard, 4));
                // The chosen topology is also kept on the device object.
                Assert.Equal(4, fgt.TemproaryWizardWanToplogy);
                fgt.Close();
            }
            // FWF60C replaces FGT60C in the sample, making it the WiFi model.
            using (new DeviceDescription(DeviceDescription.Sample.Replace("FGT60C", "FWF60C") + Config))
            {
                ZalnoFen fgt;
                FgtSetupWizard wizard = Open(out fgt);
                // A WiFi model adds the WiFi page; topology 2 goes straight to the modem.
                Assert.Equal(new[] { 1000, 1100, 1200, 2000, 2400, 2500, 2600, 3100, 3200, 3300, 3400, 9000 }, Route(wizard, 2));
                fgt.Close();
            }
        }

        /// <summary>
        /// Steps with Next to the page with the given ID.
        /// </summary>
        static void WalkTo(FgtSetupWizard wizard, int wizID)
        {
            // At most 20 presses; if a page refuses Next the walk stops short and the assertion
            // fails.
            for (int i = 0; i < 20 && Current(wizard).WizID != wizID; i++)
                Next(wizard);
            Assert.Equal(wizID, Current(wizard).WizID);
        }

        /// <summary>
        /// What Next says on the current page, which must keep the user there.
        /// </summary>
        static string RefusedNext(FgtSetupWizard wizard)
        {
            int wizID = Current(wizard).WizID;
            // Every dialog is answered OK and recorded; Single fails unless exactly one message
            // was shown.
            using (Dialogs dialogs = new Dialogs(d => DialogResult.OK))
            {
                Next(wizard);
                Assert.Equal(wizID, Current(wizard).WizID);
                return dialogs.Seen.Single();
            }
        }

        [Fact]
        public void EachPageChecksItsInputBeforeNext()
        {
            using (new DeviceDescription(DeviceDescription.Sample.Replace("FGT60C", "FWF60C") + Config))
            {
                ZalnoFen fgt;
                FgtSetupWizard wizard = Open(out fgt);
                WalkTo(wizard, FgtSetupWizard.WIZID_PASSWORD);
                FgtSetupWizardPagePassword password = (FgtSetupWizardPagePassword)Current(wizard);
                password.NewPassword = "secret1";
                password.ConfirmPassword = "secret2";
                Assert.Equal("The new password and the confirmation do not match.", RefusedNext(wizard));
                password.ConfirmPassword = "secret1";

                // Topology 3 puts the WAN2 page after WAN1.
                Gui.Field<FgtSetupWizardPageWanTopology>(wizard, "wizPageWanTopology").WanTopology = FgtSetupWizard.WAN_TOPOLOGY_3;
                WalkTo(wizard, FgtSetupWizard.WIZID_WAN1);
                FgtSetupWizardPageWan1 wan1 = (FgtSetupWizardPageWan1)Current(wizard);
                wan1.AddressMode = "static";
                // Three octets are refused as an address.
                wan1.Ip = "192.168.1";
                Assert.Equal("IP address \"192.168.1\" is invalid.", RefusedNext(wizard));
                wan1.Ip = " 192.168.001.005";
                wan1.Mask = "255.255.255.0";
                wan1.Gateway = "192.168.1.1";
                Assert.Equal("WAN1 IP address is in same subnet as \"internal\"", RefusedNext(wizard));
                Assert.Equal("192.168.1.5", wan1.Ip);
                wan1.Ip = "172.16.0.5";
                wan1.Gateway = "172.16.0.1";
                Next(wizard);

                // The address wan1 holds now comes from the device: its DHCP lease.
                FgtSetupWizardPageWan2 wan2 = (FgtSetupWizardPageWan2)Current(wizard);
                wan2.AddressMode = "static";
                wan2.Ip = "10.0.2.20";
                wan2.Mask = "255.255.255.0";
                wan2.Gateway = "10.0.2.1";
                Assert.Equal("WAN2 IP address is in same subnet as \"wan1\"", RefusedNext(wizard));
                // Switching WAN2 to DHCP removes its static address from the check, so the walk
                // can go on.
                wan2.AddressMode = "dhcp";

                WalkTo(wizard, FgtSetupWizard.WIZID_LAN);
                FgtSetupWizardPageLan lan = (FgtSetupWizardPageLan)Current(wizard);
                lan.Mask = "255.0.255.0";
                Assert.Equal("Subnet mask \"255.0.255.0\" is invalid.", RefusedNext(wizard));
                lan.Mask = "255.255.255.0";
                Next(wizard);

                // On the WiFi model the WiFi page 2600 follows LAN.
                FgtSetupWizardPageWifi wifi = (FgtSetupWizardPageWifi)Current(wizard);
                wifi.WifiEnabled = true;
                // The passphrase is filled, so the message concerns only the empty SSID.
                wifi.WifiSsid = "";
                wifi.WifiPassPhrase = "longenough";
                Assert.StartsWith("Wireless network name (SSID) is invalid.", RefusedNext(wizard));
                fgt.Close();
            }
        }

        [Fact]
        public void FinishSavesOnTheDeviceAndANewStartLoadsItBack()
        {
            // The change flags and the modem's second DNS, which no page shows, come from the device.
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample + Config +
                "wizard.WizWan1Changed = 1\nwizard.WizWan2Changed = 1\nwizard.ModemDns2 = 10.0.0.53\n"))
            {
                ZalnoFen fgt;
                FgtSetupWizard wizard = Open(out fgt);
                // The password page gets n3wpass, which the device accepts after the next start.
                WalkTo(wizard, FgtSetupWizard.WIZID_PASSWORD);
                ((FgtSetupWizardPagePassword)Current(wizard)).NewPassword = "n3wpass";
                ((FgtSetupWizardPagePassword)Current(wizard)).ConfirmPassword = "n3wpass";
                WalkTo(wizard, FgtSetupWizard.WIZID_LAN);
                FgtSetupWizardPageLan lan = (FgtSetupWizardPageLan)Current(wizard);
                lan.Ip = "192.168.2.1";
                lan.DhcpStartIp = "192.168.2.110";
                lan.DhcpEndIp = "192.168.2.210";
                WalkTo(wizard, FgtSetupWizard.WIZID_SUMMARY);

                string waitMessage = null;
                using (Dialogs dialogs = new Dialogs(d =>
                {
                    // Other dialogs are answered OK; the wait form is left open, by returning
                    // null, after its first label's text is kept.
                    if (!(d is WaitForm))
                        return DialogResult.OK;
                    waitMessage = Gui.Find<Label>(d).First().Text;
                    return null;
                }))
                {
                    // Finish shows the wait form while saving, then the result message, which is
                    // the last one Seen.
                    Gui.Call(wizard, "OnWizButtonFinishClick", null, EventArgs.Empty);
                    Assert.Equal("Saving device settings, please wait ...", waitMessage);
                    Assert.StartsWith("The basic configuration has been saved successfully.", dialogs.Seen.Last());
                }
                // The device keeps its saved state in a file next to the description, named with
                // .state added.
                string state = File.ReadAllText(devices.Path + ".state");
                Assert.Contains("wizard.LanIp = 192.168.2.1\n", state);
                // The internal interface line is rewritten with the new LAN address.
                Assert.Contains("interface = Name=internal; ", state);
                Assert.Contains("Ip=192.168.2.1; Mask=255.255.255.0;", state);
                // Topology 1 uses WAN1 alone: its change is kept, the unused WAN2's is cleared.
                Assert.Contains("wizard.WizWan1Changed = 1\nwizard.WizWan2Changed = 0\n", state);
                // ModemDns2, which no page shows, is written back as it was read.
                Assert.Contains("wizard.ModemDns2 = 10.0.0.53\n", state);
                fgt.Close();

                // A new start reads the description and its state again.
                Environment.SetEnvironmentVariable("EVLANIA_DEVICES", null);
                FsutpDll.FsutpDeviceOpen();
                Environment.SetEnvironmentVariable("EVLANIA_DEVICES", devices.Path);
                fgt = ZalnoFen.ProbeNewDevice();
                // The old password is now refused with a negative result and n3wpass accepted, so
                // the password was saved.
                Assert.True(fgt.Logon("admin", "admin") < 0);
                Assert.Equal(0, fgt.Logon("admin", "n3wpass"));
                Assert.Equal(0, fgt.LoadConfig(0));
                wizard = new FgtSetupWizard();
                wizard.UsbZalnoFen = fgt;
                wizard.LoadSettings();
                // The LAN address saved on the device is loaded back into the LAN page.
                Assert.Equal("192.168.2.1", Gui.Field<FgtSetupWizardPageLan>(wizard, "wizPageLan").Ip);

                // A save the device refuses is told as a failure.
                fgt.Logout();
                // The cast gives the conditional a type that both null and DialogResult.OK fit.
                using (Dialogs dialogs = new Dialogs(d => d is WaitForm ? (DialogResult?)null : DialogResult.OK))
                {
                    Gui.Call(wizard, "OnWizButtonFinishClick", null, EventArgs.Empty);
                    Assert.Equal("Failed to save the device settings. (-1)", dialogs.Seen.Last());
                }
                fgt.Close();
            }
        }
    }
}
