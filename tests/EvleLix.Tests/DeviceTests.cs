using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The device jobs, on devices described to the device library's stand-in.
    /// </summary>
    public class DeviceTests
    {
        static MainFrameNavPaneZalnoFen[] Rows(Form form)
        {
            return Gui.Find<MainFrameNavPaneZalnoFen>(form).ToArray();
        }

        [Fact]
        public void DescribedDevicesAreFoundAndComeBackAnnouncedAfterAFirmwareInstall()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample,
                "platform_id = FS324P\nserial = ttyS-console\nconsole = 1\nversion = 5.0.0\nbuild = 1"))
            using (MainFrameForm form = new MainFrameForm())
            {
                form.Show();
                Assert.True(Gui.PumpUntil(() => Rows(form).Length == 2));
                Assert.Equal(0xFFFFFFFFu, FsutpDll.FsutpDeviceOpen());
                MainFrameNavPaneZalnoFen console = Gui.Find<MainFrameNavPaneZalnoFen>(Gui.Find<MainFrameNavPaneConsole>(form).Single()).Single();
                Assert.StartsWith("/dev/pts/", console.UsbZalnoFen.SerialNo);
                Assert.True(Gui.Find<MainFrameNavPaneConsole>(form).Single().Visible);

                MainFrameViewFgtHome home = Gui.Find<MainFrameViewFgtHome>(form).Single();
                ZalnoFen fgt = home.UsbZalnoFen;
                Assert.Equal("FGT60C3G10000001", Gui.Named<Label>(home, "serialText").Text);
                Assert.True(Gui.PumpUntil(() => Gui.Named<Label>(form, "mainStatusUsbBytes").Text.StartsWith("Bytes Sent/Received: 0/256")));

                string image = Path.Combine(devices.Folders.Root, "new.out");
                UpdateFolders.WriteImage(image, "FGT60C", "5.2.0", "0589");
                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(0, fgt.UploadFirmware(image, null, ref status));

                // Gone while it reboots, then announced to the window and found again.
                Assert.True(Gui.PumpUntil(() => !Rows(form).Any(r => r.UsbZalnoFen == fgt)));
                Assert.True(Gui.PumpUntil(() => Rows(form).Any(r => r.UsbZalnoFen.FirmwareVersionStr == "v5.2.0,build0589")));
                form.Close();
            }
        }

        [Fact]
        public void TheHomeViewShowsTheDeviceAndKeepsTheRegistrationGate()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                Assert.Equal("v4.3.9,build0672 (GA)", Gui.Named<Label>(home, "firmwareText").Text);
                Assert.Equal("Not Registered", Gui.Named<Label>(home, "registrationText").Text);
                Assert.Equal(Properties.Resources.DeviceLogoFgt60C.Size, Gui.Field<PictureBox>(home, "modelPictureBox").Image.Size);
                MainFrameViewFdsFirmwareControl panel = Gui.Find<MainFrameViewFdsFirmwareControl>(home).Single();
                Assert.Equal("ZalnoFen-60C", panel.ModelName);

                Label result = Gui.Named<Label>(home, "checkForUpdateLabel");
                Assert.True(Gui.PumpUntil(() => { home.OnMainFrameRefreshTimer(); return result.Text.StartsWith("Please register"); }));
                Assert.Equal("Please register this device for firmware updates.", result.Text);
                Assert.False(Gui.Named<Button>(home, "checkForUpdateButton").Enabled);
                Assert.Equal(ZalnoFen.RegStatus.NotRegistered, fgt.GetRegStatus());

                // Remember this device: checked by default, and unchecking forgets it.
                Assert.True(fgt.IsRemembered());
                Gui.Named<CheckBox>(home, "rememberCheckBox").Checked = false;
                Assert.False(fgt.IsRemembered());
                fgt.Close();
            }
        }

        [Fact]
        public void RegistrationChecksRequiredFieldsAndIsRefused()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                RegistrationForm form = new RegistrationForm();
                Assert.Equal("contract number", Gui.Call(form, "GetMissingRequiredField"));

                ComboBox countries = Gui.Find<ComboBox>(form).First();
                Assert.Equal(new[] { "Canada", "United States" }, countries.Items.Cast<object>().Select(o => o.ToString()));
                countries.SelectedIndex = 1;
                Assert.Equal(new[] { "Example Reseller" }, Gui.Find<ComboBox>(form).Last().Items.Cast<object>().Select(o => o.ToString()));

                FsFcaRegistrationInfo info = new FsFcaRegistrationInfo { SerialNumber = "FGT60C3G10000001", RegMessage = "" };
                Assert.True(GaldaviaCare.Register(ref info) < 0);
                Assert.Equal("The registration service cannot be reached, so the device was not registered.", info.RegMessage);
                Assert.False(form.IsRegistered);
            }
        }

        [Fact]
        public void CheckForUpdateOffersTheNewerFirmwareBehindTheGate()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                CheckForUpdateForm form = new CheckForUpdateForm();
                form.UsbZalnoFen = fgt;
                form.CheckForUpdate();
                Assert.Equal("5.2.0", fgt.NewFirmwareVersion);
                Assert.StartsWith("A new version of firmware (5.2.0) is available.", Gui.Named<Label>(form, "messageLabel").Text);

                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(0, fgt.DownloadNewFirmware(null, ref status));
                Assert.True(File.Exists(Path.Combine(devices.Folders.Store, "downloads", "FGT60C-5.2.0.out")));
                fgt.Close();
            }
        }

        [Fact]
        public void TheDeviceTakesOnlyItsOwnImagesAndAnswersItsModelPredicates()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                Assert.True(fgt.IsZalnoFen60C());
                Assert.False(fgt.IsZalnoFen60CP());
                Assert.True(fgt.IsGaldaviaOSv43orLater());
                Assert.False(fgt.IsGaldaviaOSv5orLater());
                Assert.False(fgt.IsSerialConsoleDevice());

                string other = Path.Combine(devices.Folders.Root, "other.out");
                UpdateFolders.WriteImage(other, "FG100D", "5.0.2", "0228");
                string text = Path.Combine(devices.Folders.Root, "text.out");
                File.WriteAllText(text, "not an image");
                FsFosImageInfo info = new FsFosImageInfo();
                Assert.Equal(0, FsutpDll.FsutpFosGetImageInfo(other, ref info));
                Assert.Equal(5, info.Major);
                Assert.Equal(228, info.Build);
                Assert.True(FsutpDll.FsutpFosGetImageInfo(text, ref info) < 0);

                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(1, fgt.UploadFirmware(other, null, ref status));
                Assert.Equal(1, fgt.UploadFirmware(text, null, ref status));
                Assert.True(fgt.UploadFirmware(Path.Combine(devices.Folders.Root, "missing.out"), null, ref status) < 0);
                Assert.True(fgt.UpdateStatus() >= 0);
                fgt.Close();
            }
        }
    }
}
