using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The jobs of the update library's replacement, through the program's views.
    /// </summary>
    public class UpdateViewTests
    {
        static void Remember(string serial, string platformId, uint fwVer)
        {
            ZalnoFen fgt = new ZalnoFen(0);
            fgt.deviceInfo = new FsUtpDeviceInfo { serial = serial, platform_id = platformId, firmware = "v5.0.2,build0228", fw_ver = fwVer };
            Assert.Equal(0, fgt.RememberDevice(true));
        }

        static string[] Statuses(MainFrameViewDevice view)
        {
            return Gui.Named<ListView>(view, "deviceListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ": " + i.SubItems[4].Text).ToArray();
        }

        static void CheckForNewFirmware(MainFrameViewDevice view)
        {
            Gui.Named<Button>(view, "checkForUpdateButton").PerformClick();
            Assert.True(Gui.PumpUntil(() => !Gui.Named<ProgressBar>(view, "checkForUpdateProgressBar").Visible));
        }

        [Fact]
        public void RememberedDevicesAreListedCheckedAndForgotten()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                Assert.False(Gui.Named<Button>(new MainFrameViewDevice(), "checkForUpdateButton").Enabled);

                Remember("FGT60C3G10000001", "FGT60C", 0x050000E4);
                Remember("FG100D3G10000002", "FG100D", 0x050000E4);
                MainFrameViewDevice view = new MainFrameViewDevice();
                CheckForNewFirmware(view);
                Assert.Equal(new[] { "FGT60C3G10000001: Firmware 5.2.0 is available", "FG100D3G10000002: Firmware is up to date" }, Statuses(view));

                UpdateFolders.Use(Path.Combine(folders.Root, "missing"), folders.Store);
                CheckForNewFirmware(view);
                Assert.All(Statuses(view), s => Assert.EndsWith(": Cannot read the update server folder", s));

                ListView list = Gui.Named<ListView>(view, "deviceListView");
                IntPtr handle = list.Handle;
                list.Items[0].Selected = true;
                Gui.Call(view, "OnDeviceListViewKeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "FG100D3G10000002" }, Statuses(new MainFrameViewDevice()).Select(s => s.Split(':')[0]));
            }
        }

        [Fact]
        public void TheFirmwareLibraryListsMonitoredModelsAndDownloadsARelease()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                ZalnoFen.RefreshModelNames();
                AddDeviceModelForm add = new AddDeviceModelForm();
                CheckedListBox models = Gui.Find<CheckedListBox>(add).Single();
                Assert.Equal(new[] { "ZalnoFen-60C", "ZalnoFen-100D" }, models.Items.Cast<string>());
                models.SetItemChecked(0, true);
                Assert.Equal(new[] { "ZalnoFen-60C" }, add.GetCheckedModelNames());
                FsupdDll.FsupdFgtFirmwareMonitor("ZalnoFen-60C", 0);

                MainFrameViewFdsFirmware view = new MainFrameViewFdsFirmware();
                view.OnShown(null, null);
                MainFrameViewFdsFirmwareControl row = Gui.Find<MainFrameViewFdsFirmwareControl>(view).Single();
                Assert.Equal("ZalnoFen-60C", row.ModelName);
                Control[] releases = Gui.Field<Control[]>(row, "onlineFirmwares");
                Assert.Equal(new[] { "5.2.0", "5.0.2", "5.0.1" }, releases.Select(r => Gui.Field<Label>(r, "versionLabel").Text));

                Gui.Call(releases[0], "OnDownloadButtonClick", null, EventArgs.Empty);
                Assert.True(Gui.PumpUntil(() => !Gui.Field<ProgressBar>(releases[0], "downloadProgressBar").Visible));
                Assert.True(Gui.Field<PictureBox>(releases[0], "checkedPictureBox").Visible);
                Assert.True(File.Exists(Path.Combine(folders.Store, "downloads", "FGT60C-5.2.0.out")));
            }
        }

        static string CheckForUpdates()
        {
            MainFrameControl control = new MainFrameControl();
            control.CreateControl();
            Form form = Gui.Field<Form>(control, "softwareUpdateForm");
            Label message = Gui.Named<Label>(form, "messageLabel");
            Gui.Call(form, "Start");
            form.Show();
            Gui.Call(control, "StartCheckForUpdateThread");
            Assert.True(Gui.PumpUntil(() => !message.Text.StartsWith("Checking")));
            form.Close();
            return message.Text;
        }

        [Fact]
        public void CheckForUpdatesSaysNoUpdatesOrThatItFailed()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                Assert.StartsWith("No updates are available.", CheckForUpdates());
                UpdateFolders.Use(Path.Combine(folders.Root, "missing"), folders.Store);
                Assert.StartsWith("Failed to check for updates (error -1).", CheckForUpdates());
            }
        }
    }
}
