/*
 * Checks the device features against devices given as text to DeviceDescription: discovery into
 * navigation rows, the home view of a probed ZalnoFen, registration, update checks, downloads and
 * firmware installs. Each test holds a DeviceDescription in a using block. It then either shows a
 * whole MainFrameForm or builds a MainFrameViewFgtHome and assigns a probed device to its
 * UsbZalnoFen, which fills the view's labels and firmware panel at once. Work that finishes later
 * is observed by polling a condition through Gui.PumpUntil. Dialogs are answered by a Dialogs
 * callback whose Seen list keeps their messages for the assertions. Every test closes the device
 * it probed, or the form, before the description is disposed.
 */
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
        /// <summary>
        /// Gathers the device rows currently in the form; the tests call it inside each polled
        /// condition because rows are removed and added again while a device reboots.
        /// </summary>
        static MainFrameNavPaneZalnoFen[] Rows(Form form)
        {
            return Gui.Find<MainFrameNavPaneZalnoFen>(form).ToArray();
        }

        [Fact]
        public void DescribedDevicesAreFoundAndComeBackAnnouncedAfterAFirmwareInstall()
        {
            // The sample device plus a second one whose description has console = 1; the form
            // lists both, so two rows are expected.
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample,
                "platform_id = FS324P\nserial = ttyS-console\nconsole = 1\nversion = 5.0.0\nbuild = 1"))
            using (MainFrameForm form = new MainFrameForm())
            {
                form.Show();
                // Rows appear only after discovery has run in the shown form, so the count is
                // polled rather than read once.
                Assert.True(Gui.PumpUntil(() => Rows(form).Length == 2));
                Assert.Equal(0xFFFFFFFFu, FsutpDll.FsutpDeviceOpen());
                // The console device's row is looked up inside the console pane; its SerialNo is
                // expected to be a /dev/pts path, not the ttyS-console serial from its
                // description.
                MainFrameNavPaneZalnoFen console = Gui.Find<MainFrameNavPaneZalnoFen>(Gui.Find<MainFrameNavPaneConsole>(form).Single()).Single();
                Assert.StartsWith("/dev/pts/", console.UsbZalnoFen.SerialNo);
                // The console pane starts hidden and must be visible once a console device is
                // listed.
                Assert.True(Gui.Find<MainFrameNavPaneConsole>(form).Single().Visible);

                MainFrameViewFgtHome home = Gui.Find<MainFrameViewFgtHome>(form).Single();
                ZalnoFen fgt = home.UsbZalnoFen;
                Assert.Equal("FGT60C3G10000001", Gui.Named<Label>(home, "serialText").Text);
                // By now the status bar must count 0 bytes sent and 256 received; StartsWith lets
                // the label carry more text after that.
                Assert.True(Gui.PumpUntil(() => Gui.Named<Label>(form, "mainStatusUsbBytes").Text.StartsWith("Bytes Sent/Received: 0/256")));

                string image = Path.Combine(devices.Folders.Root, "new.out");
                // Builds an image for platform FGT60C, version 5.2.0, build 0589, the same
                // platform as the sample device.
                UpdateFolders.WriteImage(image, "FGT60C", "5.2.0", "0589");
                // status is passed by ref, so UploadFirmware may write progress into it; MsgStr
                // starts as an empty string.
                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(0, fgt.UploadFirmware(image, null, ref status));

                // Gone while it reboots, then announced to the window and found again.
                Assert.True(Gui.PumpUntil(() => !Rows(form).Any(r => r.UsbZalnoFen == fgt)));
                // The device is matched by version rather than by object, since after the reboot
                // the row may hold a new ZalnoFen; version 5.2.0 and build 0589 from WriteImage
                // read back as v5.2.0,build0589.
                Assert.True(Gui.PumpUntil(() => Rows(form).Any(r => r.UsbZalnoFen.FirmwareVersionStr == "v5.2.0,build0589")));
                form.Close();
            }
        }

        [Fact]
        public void TheHomeViewShowsTheDeviceAndKeepsTheRegistrationGate()
        {
            // Only the sample device is described; ProbeNewDevice returns it directly, with no
            // main form involved.
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                // Assigning the device fills the view at once: the labels below are read without
                // polling.
                home.UsbZalnoFen = fgt;
                Assert.Equal("v4.3.9,build0672 (GA)", Gui.Named<Label>(home, "firmwareText").Text);
                Assert.Equal("Not Registered", Gui.Named<Label>(home, "registrationText").Text);
                MainFrameViewFdsFirmwareControl panel = Gui.Find<MainFrameViewFdsFirmwareControl>(home).Single();
                // The sample's FGT60C platform is shown as the model name ZalnoFen-60C.
                Assert.Equal("ZalnoFen-60C", panel.ModelName);

                Label result = Gui.Named<Label>(home, "checkForUpdateLabel");
                // No form is shown, so no timer runs; the refresh handler is called by hand on
                // each poll until the gate's message appears.
                Assert.True(Gui.PumpUntil(() => { home.OnMainFrameRefreshTimer(); return result.Text.StartsWith("Please register"); }));
                Assert.Equal("Please register this device for firmware updates.", result.Text);
                // The check still records the newer release 5.2.0 even though the unregistered
                // device keeps the update button disabled.
                Assert.Equal("5.2.0", fgt.NewFirmwareVersion);
                Assert.False(Gui.Named<Button>(home, "checkForUpdateButton").Enabled);
                Assert.Equal(ZalnoFen.RegStatus.NotRegistered, fgt.GetRegStatus());

                // Remember this device: checked by default, and unchecking forgets it.
                Assert.True(fgt.IsRemembered());
                Gui.Named<CheckBox>(home, "rememberCheckBox").Checked = false;
                Assert.False(fgt.IsRemembered());
                // Closed inside the using block so the device is released before its description
                // is disposed.
                fgt.Close();
            }
        }

        [Fact]
        public void RegistrationChecksRequiredFieldsAndIsRefused()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                // Filled in from the form's reseller box inside the posted action and read after
                // the click returns.
                string[] resellers = null;
                Dialogs dialogs = null;
                // The form is filled and its Register pressed once it is up, outside the answering tick.
                dialogs = new Dialogs(d =>
                {
                    // Only the registration form is handled specially; every other dialog,
                    // including the message boxes recorded in Seen, is answered OK.
                    RegistrationForm form = d as RegistrationForm;
                    if (form == null)
                        return DialogResult.OK;
                    form.BeginInvoke(new Action(() =>
                    {
                        Button register = Gui.Field<Button>(form, "registerButton");
                        // The first click, with every box empty, must be refused with the
                        // contract-number message checked as Seen[1].
                        register.PerformClick();
                        // The eight required boxes get a value and a country is chosen, after
                        // which the reseller box is read.
                        foreach (string box in new[] { "contractTextBox", "firstNameTextBox", "lastNameTextBox", "companyTextBox", "addressTextBox", "cityTextBox", "postalCodeTextBox", "phoneTextBox" })
                            Gui.Field<TextBox>(form, box).Text = "x";
                        Gui.Field<ComboBox>(form, "countryComboBox").SelectedIndex = 1;
                        resellers = Gui.Field<ComboBox>(form, "resellerComboBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        // The second click passes the field checks and reaches the registration
                        // attempt, whose refusal is Seen[2].
                        register.PerformClick();
                        // Setting DialogResult closes the modal form, which lets the
                        // registerNowButton click return.
                        form.DialogResult = DialogResult.Cancel;
                    }));
                    // Returning null leaves this dialog to the posted action instead of answering
                    // it.
                    return null;
                });
                using (dialogs)
                    Gui.Named<Button>(home, "registerNowButton").PerformClick();
                Assert.Equal(new[] { "Example Reseller" }, resellers);
                Assert.Equal("Please enter the contract number.", dialogs.Seen[1]);
                Assert.Equal("The registration service cannot be reached, so the device was not registered.", dialogs.Seen[2]);
                // A refused registration leaves the status text and the update gate unchanged.
                Assert.Equal("Not Registered", Gui.Named<Label>(home, "registrationText").Text);
                Assert.False(Gui.Named<Button>(home, "checkForUpdateButton").Enabled);
                fgt.Close();
            }
        }

        [Fact]
        public void ADeviceBefore43ShowsNoOnlineUpdates()
        {
            // The sample's firmware version 4.3.9 is rewritten to 4.2.0, below 4.3.
            using (new DeviceDescription(DeviceDescription.Sample.Replace("4.3.9", "4.2.0")))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                GroupBox group = Gui.Named<GroupBox>(home, "versionGroupBox");
                Assert.False(group.Visible);
                Assert.False(Gui.Field<MainFrameViewFdsFirmwareControl>(home, "firmwareControl").Visible);
                // With the version group hidden, configPanel must start at the group's Top, so no
                // gap is left where the group was.
                Assert.Equal(group.Top, Gui.Named<Panel>(home, "configPanel").Top);
                fgt.Close();
            }
        }

        [Fact]
        public void CheckForUpdateDownloadsAndInstallsTheNewerFirmwareBehindTheGate()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                Label progress = Gui.Named<Label>(home, "uploadFirmwareProgressLabel");
                string offer = null;
                // The registration gate keeps the button disabled: this begins at its handler,
                // answering the form's Download and Install.
                using (new Dialogs(d =>
                {
                    // Every confirmation other than the update offer is answered Yes; the offer's
                    // text is kept for the assertion after the block.
                    if (!(d is CheckForUpdateForm))
                        return DialogResult.Yes;
                    offer = Gui.Named<Label>(d, "messageLabel").Text;
                    return DialogResult.Retry;
                }))
                {
                    // Gui.Call invokes the handler by name, as the disabled button cannot be
                    // clicked.
                    Gui.Call(home, "OnCheckForUpdateButtonClick", null, EventArgs.Empty);
                    // The whole download and install is polled inside the Dialogs block, so
                    // dialogs raised along the way are still answered.
                    Assert.True(Gui.PumpUntil(() => progress.Text.StartsWith("Firmware upload has completed")));
                }
                Assert.StartsWith("A new version of firmware (5.2.0) is available.", offer);
                // The download is stored in Store/downloads as platform-version.out, and that path
                // is shown as the firmware file to install.
                Assert.Equal(Path.Combine(devices.Folders.Store, "downloads", "FGT60C-5.2.0.out"), Gui.Named<Label>(home, "firmwareFileNameLabel").Text);
                fgt.Close();
            }
        }

        [Fact]
        public void ADownloadFailureIsNotReportedAsADownload()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                Label result = Gui.Named<Label>(home, "checkForUpdateLabel");
                // The release is offered, then its image is gone from the server before the download.
                using (new Dialogs(d =>
                {
                    // File.Delete does nothing when the file is already gone, so later dialogs
                    // that run this again do no harm.
                    File.Delete(Path.Combine(devices.Folders.Server, "FGT60C-5.2.0.out"));
                    return DialogResult.OK;
                }))
                    Gui.Call(home, "OnCheckForUpdateButtonClick", null, EventArgs.Empty);
                // The failure shows up after the handler returns, so the label is polled until it
                // becomes visible.
                Assert.True(Gui.PumpUntil(() => result.Visible));
                Assert.Equal("Failed to download the firmware.", result.Text);
                fgt.Close();
            }
        }

        [Fact]
        public void AReleaseDownloadedBeforeTheHomeViewIsShownOffersInstall()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            using (Form form = new Form())
            {
                // The image is put where a download would have stored it, under the name
                // platform-version.out, before the device is probed.
                Directory.CreateDirectory(Path.Combine(devices.Folders.Store, "downloads"));
                UpdateFolders.WriteImage(Path.Combine(devices.Folders.Store, "downloads", "FGT60C-5.2.0.out"), "FGT60C", "5.2.0", "0589");
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                // Parented to a plain form so that showing the form shows the view too.
                home.Parent = form;
                home.UsbZalnoFen = fgt;
                form.Show();
                Control[] releases = Gui.Field<Control[]>(Gui.Find<MainFrameViewFdsFirmwareControl>(home).Single(), "onlineFirmwares");
                // Row 0 lists the stored 5.2.0 release with its install button already visible,
                // without any download.
                Assert.Equal("5.2.0", Gui.Field<Label>(releases[0], "versionLabel").Text);
                Assert.True(Gui.Field<Button>(releases[0], "installButton").Visible);
                fgt.Close();
            }
        }

        [Fact]
        public void TheHomeViewInstallsOnlyImagesForTheDevice()
        {
            using (DeviceDescription devices = new DeviceDescription(DeviceDescription.Sample))
            {
                ZalnoFen fgt = ZalnoFen.ProbeNewDevice();
                MainFrameViewFgtHome home = new MainFrameViewFgtHome();
                home.UsbZalnoFen = fgt;
                MainFrameViewFdsFirmwareControl panel = Gui.Find<MainFrameViewFdsFirmwareControl>(home).Single();
                string text = Path.Combine(devices.Folders.Root, "text.out");
                // Two bad inputs: a text file that is no image, and a real image for platform
                // FG100D, which is not the FGT60C device's.
                File.WriteAllText(text, "not an image");
                string other = Path.Combine(devices.Folders.Root, "other.out");
                UpdateFolders.WriteImage(other, "FG100D", "5.0.2", "0228");
                Label result = Gui.Named<Label>(home, "uploadFirmwareLabel");
                using (Dialogs dialogs = new Dialogs(d => DialogResult.Yes))
                {
                    // The text file is refused at once with a single dialog, while the other
                    // model's image passes that check and is refused later, with code (1) in
                    // uploadFirmwareLabel.
                    panel.StartFirmwareInstallation(text);
                    Assert.Equal(new[] { "File is not an update file." }, dialogs.Seen);
                    panel.StartFirmwareInstallation(other);
                    Assert.True(Gui.PumpUntil(() => result.Text == "Failed to upgrade due to file is not a valid update file! (1)"));
                }
                fgt.Close();
            }
        }
    }
}
