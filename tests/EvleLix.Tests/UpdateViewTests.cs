/*
 * Checks update work through the program's views on folders set up by UpdateFolders: a server
 * folder holding releases and a local store that receives downloads. The tests cover firmware
 * checks for remembered devices, the firmware library of monitored models, and the program's own
 * update check and download. Each test keeps UpdateFolders in a using block. Partway through, it
 * calls UpdateFolders.Use with a server path under the root that was never created, keeping the
 * store, to reach the failure messages.
 */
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
        /// <summary>
        /// Remembers a device without probing one: deviceInfo is set directly on a ZalnoFen built
        /// with 0, every device gets firmware v5.0.2,build0228, and RememberDevice(true) must
        /// return 0.
        /// </summary>
        static void Remember(string serial, string platformId, uint fwVer)
        {
            ZalnoFen fgt = new ZalnoFen(0);
            fgt.deviceInfo = new FsUtpDeviceInfo { serial = serial, platform_id = platformId, firmware = "v5.0.2,build0228", fw_ver = fwVer };
            Assert.Equal(0, fgt.RememberDevice(true));
        }

        static string[] Statuses(MainFrameViewDevice view)
        {
            // Renders each list row as serial and status, taken from sub-items 1 and 4.
            return Gui.Named<ListView>(view, "deviceListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ": " + i.SubItems[4].Text).ToArray();
        }

        static void CheckForNewFirmware(MainFrameViewDevice view)
        {
            Gui.Named<Button>(view, "checkForUpdateButton").PerformClick();
            // The progress bar hiding again marks the end of the check.
            Assert.True(Gui.PumpUntil(() => !Gui.Named<ProgressBar>(view, "checkForUpdateProgressBar").Visible));
        }

        [Fact]
        public void RememberedDevicesAreListedCheckedAndForgotten()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                // With no remembered device yet, a new view keeps the check button disabled.
                Assert.False(Gui.Named<Button>(new MainFrameViewDevice(), "checkForUpdateButton").Enabled);

                Remember("FGT60C3G10000001", "FGT60C", 0x050000E4);
                Remember("FG100D3G10000002", "FG100D", 0x050000E4);
                MainFrameViewDevice view = new MainFrameViewDevice();
                CheckForNewFirmware(view);
                // Only FGT60C has a newer release, 5.2.0, in the server folder.
                Assert.Equal(new[] { "FGT60C3G10000001: Firmware 5.2.0 is available", "FG100D3G10000002: Firmware is up to date" }, Statuses(view));

                UpdateFolders.Use(Path.Combine(folders.Root, "missing"), folders.Store);
                CheckForNewFirmware(view);
                Assert.All(Statuses(view), s => Assert.EndsWith(": Cannot read the update server folder", s));

                ListView list = Gui.Named<ListView>(view, "deviceListView");
                // Reading Handle creates the list's window handle, although the view is never
                // shown.
                IntPtr handle = list.Handle;
                // A device selected while a check runs is not deleted, and the check still ends.
                Gui.Named<Button>(view, "checkForUpdateButton").PerformClick();
                list.Items[0].Selected = true;
                using (new Dialogs(d => DialogResult.Yes))
                    Gui.Named<Button>(view, "deleteButton").PerformClick();
                Assert.True(Gui.PumpUntil(() => !Gui.Named<ProgressBar>(view, "checkForUpdateProgressBar").Visible));
                Assert.Equal(2, list.Items.Count);

                list.Items[0].Selected = true;
                // The key handler is called directly with Delete; a fresh view then reloads the
                // remembered devices and lists only FG100D, so the deletion was stored.
                Gui.Call(view, "OnDeviceListViewKeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "FG100D3G10000002" }, Statuses(new MainFrameViewDevice()).Select(s => s.Split(':')[0]));
            }
        }

        [Fact]
        public void TheFirmwareLibraryListsMonitoredModelsAndDownloadsARelease()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                // Refreshed before the view is built; the add-model dialog then offers FGT60C and
                // FG100D by their shown names.
                ZalnoFen.RefreshModelNames();
                MainFrameViewFdsFirmware view = new MainFrameViewFdsFirmware();
                // OnShown is called by hand since the view is never shown in a form.
                view.OnShown(null, null);
                string[] offered = null;
                using (new Dialogs(d =>
                {
                    CheckedListBox models = Gui.Find<CheckedListBox>(d).Single();
                    offered = models.Items.Cast<string>().ToArray();
                    // Checking item 0 monitors ZalnoFen-60C, the first name offered.
                    models.SetItemChecked(0, true);
                    return DialogResult.OK;
                }))
                    Gui.Named<Button>(view, "addModelButton").PerformClick();
                Assert.Equal(new[] { "ZalnoFen-60C", "ZalnoFen-100D" }, offered);

                MainFrameViewFdsFirmwareControl row = Gui.Find<MainFrameViewFdsFirmwareControl>(view).Single();
                Assert.Equal("ZalnoFen-60C", row.ModelName);
                Control[] releases = Gui.Field<Control[]>(row, "onlineFirmwares");
                // Releases are listed newest first.
                Assert.Equal(new[] { "5.2.0", "5.0.2", "5.0.1" }, releases.Select(r => Gui.Field<Label>(r, "versionLabel").Text));
                Assert.False(Gui.Field<Label>(row, "noUpdatesLabel").Visible);

                Gui.Call(releases[0], "OnDownloadButtonClick", null, EventArgs.Empty);
                // The download runs after the handler returns; its progress bar hiding marks the
                // end, after which the check mark shows and the file is in Store/downloads.
                Assert.True(Gui.PumpUntil(() => !Gui.Field<ProgressBar>(releases[0], "downloadProgressBar").Visible));
                Assert.True(Gui.Field<PictureBox>(releases[0], "checkedPictureBox").Visible);
                Assert.True(File.Exists(Path.Combine(folders.Store, "downloads", "FGT60C-5.2.0.out")));

                // With the server folder unreadable the monitored model lists no releases.
                UpdateFolders.Use(Path.Combine(folders.Root, "missing"), folders.Store);
                // A new view reads the unreadable server folder from its start.
                view = new MainFrameViewFdsFirmware();
                view.OnShown(null, null);
                row = Gui.Find<MainFrameViewFdsFirmwareControl>(view).Single();
                Assert.True(Gui.Field<Label>(row, "noUpdatesLabel").Visible);
            }
        }

        /// <summary>
        /// Runs the program update check: the control's softwareUpdateForm is started and shown,
        /// the check thread is started, and the message is polled until it no longer begins with
        /// Checking; that final text is returned after the form closes.
        /// </summary>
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

        [Fact]
        public void ANewerProgramIsDownloadedAndOfferedForInstall()
        {
            // The server folder here offers the program at version 1.1.0.
            using (UpdateFolders folders = new UpdateFolders("1.1.0"))
            {
                int asked = 0;
                // asked counts dialogs: the first, offering the download, gets Yes; the second,
                // saying the download finished, and any later one get No.
                using (Dialogs dialogs = new Dialogs(d => ++asked == 1 ? DialogResult.Yes : DialogResult.No))
                {
                    MainFrameControl control = new MainFrameControl();
                    control.CreateControl();
                    Gui.Call(control, "StartCheckForUpdateThread");
                    // Both dialogs come from the check thread, so their count is polled.
                    Assert.True(Gui.PumpUntil(() => dialogs.Seen.Count == 2));
                    Assert.StartsWith("A new version of EvlaNia(1.1.0) is available.", dialogs.Seen[0]);
                    Assert.StartsWith("A new version of EvlaNia(1.1.0) was downloaded successfully.", dialogs.Seen[1]);
                }
                // The installer is stored in Store/installers as setup.exe.
                Assert.True(File.Exists(Path.Combine(folders.Store, "installers", "setup.exe")));
            }
        }
    }
}
