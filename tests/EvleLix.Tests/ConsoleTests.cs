/*
 * Starts the main window against devices defined by a temporary description. It then drives the
 * window's navigation, views and menus and checks what reaches the devices' web, telnet and serial
 * endpoints. Start waits for the expected number of device panes, Device picks a pane's device by
 * serial number, and Open clicks that device's navigation bar and returns the view the bar now
 * holds. The form is disposed before the description, since it is the inner using.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The device's web manager, CLI and serial console, served by the device stand-in.
    /// </summary>
    public class ConsoleTests
    {
        /// <summary>
        /// A firmware 5 device description with its own web and telnet ports. It is used alone or
        /// as the second device after the sample.
        /// </summary>
        const string V5 = "platform_id = FG100D\nserial = FG100D3G10000009\nplatform_name = ZalnoFen 100D\n" +
            "firmware = v5.0.2,build0228 (GA)\nversion = 5.0.2\nbuild = 228\nadmin = admin\npassword = admin\n" +
            "web_port = 18092\ntelnet_port = 12392\n";

        static MainFrameControl Start(MainFrameForm form, int devices)
        {
            form.Show();
            Assert.True(Gui.PumpUntil(() => Gui.Find<MainFrameNavPaneZalnoFen>(form).Count() == devices));
            return Gui.Find<MainFrameControl>(form).Single();
        }

        /// <summary>
        /// The returned view can be null; the web manager test expects null for a device whose web
        /// server is switched off.
        /// </summary>
        static MainFrameView Open(MainFrameControl control, ZalnoFen fgt, int navID)
        {
            MainFrameNavBar bar = control.GetZalnoFenNavBar(fgt, navID);
            control.OnNavBarClicked(bar);
            return bar.MainView;
        }

        static ZalnoFen Device(Form form, string serial)
        {
            return Gui.Find<MainFrameNavPaneZalnoFen>(form).Select(p => p.UsbZalnoFen).Single(f => f.SerialNo == serial);
        }

        [Fact]
        public void TheWebManagerOpensWhenItsServerAnswersAndSaysWhenItDoesNot()
        {
            // V5 gets web port 18093 and web = 0, so its web manager cannot open, while the sample
            // device's web manager opens on port 18080.
            using (new DeviceDescription(DeviceDescription.Sample, V5.Replace("web_port = 18092", "web_port = 18093\nweb = 0")))
            using (MainFrameForm form = new MainFrameForm())
            {
                MainFrameControl control = Start(form, 2);
                MainFrameViewFgtWeb web = (MainFrameViewFgtWeb)Open(control, Device(form, "FGT60C3G10000001"), MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB);
                Assert.Equal("http://127.0.0.1:18080", web.ZalnoFenUrl);

                using (Dialogs dialogs = new Dialogs(d => DialogResult.OK))
                {
                    // The refusal is a dialog naming the device's serial number, and it is
                    // answered OK.
                    Assert.Null(Open(control, Device(form, "FG100D3G10000009"), MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB));
                    Assert.Equal("The device (FG100D3G10000009) is not ready for access yet.\nPlease try again later.", dialogs.Seen.Single());
                }
                form.Close();
            }
        }

        [Fact]
        public void FirmwareV5GetsTheDevicesOwnWebWizard()
        {
            using (new DeviceDescription(V5))
            using (MainFrameForm form = new MainFrameForm())
            {
                MainFrameControl control = Start(form, 1);
                MainFrameView view = Open(control, Device(form, "FG100D3G10000009"), MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ);
                MainFrameViewFgtWebWizard wizard = Assert.IsType<MainFrameViewFgtWebWizard>(view);
                // Both URLs use V5's web port 18092.
                Assert.Equal("http://127.0.0.1:18092/p/simple/wizard/setup.html?redir=/logout", wizard.ZalnoFenUrl);
                Assert.Equal("http://127.0.0.1:18092/logout", wizard.ZalnoFenUrlLogout);
                form.Close();
            }
        }

        /// <summary>
        /// Pumps messages until the output box contains until, failing with the whole output as the
        /// message. It returns the full text so callers can check more than the line they waited
        /// for.
        /// </summary>
        static string Output(MainFrameViewFgtCli cli, string until)
        {
            TextBox output = Gui.Named<TextBox>(cli, "outputTextBox");
            Assert.True(Gui.PumpUntil(() => output.Text.Contains(until), 5), output.Text);
            return output.Text;
        }

        [Fact]
        public void TheCliViewTalksToTheDeviceUntilTheConnectionEnds()
        {
            using (new DeviceDescription(DeviceDescription.Sample))
            using (MainFrameForm form = new MainFrameForm())
            {
                MainFrameControl control = Start(form, 1);
                MainFrameViewFgtCli cli = (MainFrameViewFgtCli)Open(control, Device(form, "FGT60C3G10000001"), MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_CLI);
                Output(cli, "FGT60C login: ");
                // Sends the user name, the password and then a command. Output waits for the last
                // line of the status reply before the serial number is checked.
                Gui.Call(cli, "SendLine", "admin");
                Gui.Call(cli, "SendLine", "admin");
                Gui.Call(cli, "SendLine", "get system status");
                Assert.Contains("Serial-Number: FGT60C3G10000001", Output(cli, "Operation Mode: NAT"));
                Gui.Call(cli, "SendLine", "exit");
                // After exit the device closes the telnet connection, and the view reports it lost
                // with the sample's telnet port 12323.
                Output(cli, "The connection to 127.0.0.1:12323 was lost.");
                form.Close();
            }
        }

        [Fact]
        public void TheSerialConsoleOpensTheDevicesTerminal()
        {
            using (new DeviceDescription("platform_id = FS324P\nserial = console-a\nconsole = 1\nversion = 5.0.0\nadmin = admin\npassword = pw\n"))
            using (MainFrameForm form = new MainFrameForm())
            {
                form.Show();
                // No navigation click is made: a device with console = 1 gets its CLI view opened
                // on its own, over a pseudo-terminal.
                Assert.True(Gui.PumpUntil(() => Gui.Find<MainFrameViewFgtCli>(form).Any()));
                MainFrameViewFgtCli cli = Gui.Find<MainFrameViewFgtCli>(form).Single();
                Assert.StartsWith("/dev/pts/", cli.UsbZalnoFen.SerialPortName);
                // Sends an empty line first, then the user name and password from the description.
                // Reaching the prompt shows the login worked.
                Gui.Call(cli, "SendLine", "");
                Gui.Call(cli, "SendLine", "admin");
                Gui.Call(cli, "SendLine", "pw");
                Output(cli, "FS324P # ");
                form.Close();
            }
        }

        [Fact]
        public void ToolsMenuStartsClientsForTheCurrentDeviceOnly()
        {
            // A telnet client that writes down what it was started with. Tools > Web is left out:
            // this Mono gives up on the browser opener it finds, so it never opens a URL.
            string bin = Path.Combine(Path.GetTempPath(), "evlelix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string telnet = Path.Combine(bin, "telnet");
            // The script appends its arguments to a file named after itself plus .log. Its
            // directory is put first on PATH, so it is found before any installed telnet.
            File.WriteAllText(telnet, "#!/bin/sh\necho \"$*\" >> \"$0.log\"\n");
            Process.Start("chmod", "+x " + telnet).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (new DeviceDescription(DeviceDescription.Sample))
                using (MainFrameForm form = new MainFrameForm())
                {
                    MainFrameControl control = Start(form, 1);
                    // The first click comes before any device view is shown and the second after
                    // ShowMainViewDevice. The log must hold exactly one launch with the sample's
                    // address and telnet port, so only the second click started the client.
                    control.OnMainMenuToolsCliClick(null, EventArgs.Empty);
                    control.ShowMainViewDevice();
                    control.OnMainMenuToolsCliClick(null, EventArgs.Empty);
                    form.Close();
                }
                Assert.True(Gui.PumpUntil(() => File.Exists(telnet + ".log")));
                // Waits after the log appears, so a late second launch would have written before
                // the lines are read.
                Thread.Sleep(500);
                Assert.Equal(new[] { "127.0.0.1 12323" }, File.ReadAllLines(telnet + ".log"));
            }
            finally
            {
                // PATH is restored and the directory removed even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }
    }
}
