/*
 * Builds the row control that shows one online firmware entry for a model and drives its download,
 * install and delete buttons. Each row is created empty by its owner and is filled by SetFirmware
 * from the owner's enumeration callback. A download click shows the progress bar and asks the
 * owner to start a shared refresh timer. Every tick then polls FsupdFgtFirmwareDownload and moves
 * the progress bar until the result reaches the maximum or turns negative. The progress bar's
 * visibility is the row's "download running" state, which the owner reads to decide when to stop
 * the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;

namespace EvleLix
{
    public partial class MainFrameViewFdsFirmwareControl : UserControl
    {
        /// <summary>
        /// Set by the constructor that takes a MainFrameViewFdsFirmware. It is the target that
        /// delete-model clicks are forwarded to.
        /// </summary>
        private MainFrameViewFdsFirmware ownerFirmwareView = null;
        /// <summary>
        /// Set by the constructor that takes a MainFrameViewFgtHome. Whether it is null decides
        /// which layout and button set is used (see IsForZalnoFenHomeView).
        /// </summary>
        private MainFrameViewFgtHome ownerFgtHomeView = null;
        /// <summary>
        /// One row per entry of the owner's onlineFirmwares array. Download, install and remove
        /// share one screen position, and the progress bar sits just inside that position, so the
        /// visibility flags decide what the row shows.
        /// </summary>
        private class OnlineFirmwareControl : UserControl
        {
            private MainFrameViewFdsFirmwareControl ownerFirmwareControl = null;
            private FsguiLabel versionLabel = null;
            private FsguiLabel buildLabel = null;
            private FsguiPictureBox checkedPictureBox = null;
            private FsguiButton downloadButton = null;
            private FsguiButton installButton = null;
            private FsguiButton removeButton = null;
            private FsguiButton cancelButton = null;
            private FsguiProgressBar downloadProgressBar = null;
            /// <summary>
            /// Id passed back to FsupdFgtFirmwareDownload for every download, poll, cancel and
            /// delete call on this row.
            /// </summary>
            private String firmwareId = "";
            /// <summary>
            /// Full image path when the file existed at SetFirmware time, otherwise empty. The
            /// install button passes it to the owner.
            /// </summary>
            private String firmwareFile = "";

            public OnlineFirmwareControl(MainFrameViewFdsFirmwareControl firmwareControl)
            {
                ownerFirmwareControl = firmwareControl;
                this.SuspendLayout();
                // Width 470 and height 20 set the row pitch. Labels take the full height and
                // buttons sit at y=3 with height 14.
                this.Size = new Size(470, 20);

                versionLabel = new FsguiLabel();
                versionLabel.AutoSize = false;
                versionLabel.Location = new Point(4, 0);
                versionLabel.Size = new Size(48, this.Height);
                versionLabel.TextAlign = ContentAlignment.MiddleLeft;
                versionLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                versionLabel.Text = "5.a.b";
                versionLabel.MouseDown += OnHighlightMouseDown;

                buildLabel = new FsguiLabel();
                buildLabel.AutoSize = false;
                // Each control is placed after the previous one's Right edge. The version label
                // spans x 4 to 52, the build label 60 to 148, the check image 148 to 162, and the
                // download slot starts at 176.
                buildLabel.Location = new Point(versionLabel.Right + 8, 0);
                buildLabel.Size = new Size(88, this.Height);
                buildLabel.TextAlign = ContentAlignment.MiddleLeft;
                buildLabel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                buildLabel.Text = "Build 00508";
                buildLabel.MouseDown += OnHighlightMouseDown;

                checkedPictureBox = new FsguiPictureBox();
                checkedPictureBox.Location = new Point(buildLabel.Right, 4);
                checkedPictureBox.Size = new Size(16 - 2, 16 - 2);
                checkedPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                checkedPictureBox.Image = Properties.Resources.CheckedA;

                downloadButton = new FsguiButton();
                downloadButton.AutoSize = false;
                downloadButton.Location = new Point(checkedPictureBox.Right + 14, 3);
                downloadButton.Size = new Size(70, 14);
                downloadButton.BackgroundImage = Properties.Resources.ButtonDownload1;
                downloadButton.BackgroundImageLayout = ImageLayout.Stretch;
                downloadButton.FlatStyle = FlatStyle.Flat;
                downloadButton.FlatAppearance.BorderSize = 0;
                downloadButton.UseVisualStyleBackColor = true;
                downloadButton.Visible = true;
                downloadButton.MouseDown += OnHighlightMouseDown;
                downloadButton.MouseClick += OnDownloadButtonClick;

                installButton = new FsguiButton();
                installButton.AutoSize = false;
                // Install and remove reuse the download button's rectangle, so SetFirmware and the
                // click handlers must keep at most one of them visible in that slot.
                installButton.Location = downloadButton.Location;
                installButton.Size = downloadButton.Size;
                installButton.BackgroundImage = Properties.Resources.ButtonInstall1;
                installButton.BackgroundImageLayout = ImageLayout.Stretch;
                installButton.FlatStyle = FlatStyle.Flat;
                installButton.FlatAppearance.BorderSize = 0;
                installButton.UseVisualStyleBackColor = true;
                installButton.Visible = false;
                installButton.MouseClick += OnInstallButtonClick;

                removeButton = new FsguiButton();
                removeButton.AutoSize = false;
                removeButton.Location = downloadButton.Location;
                removeButton.Size = downloadButton.Size;
                removeButton.BackgroundImage = Properties.Resources.ButtonRemove1;
                removeButton.BackgroundImageLayout = ImageLayout.Stretch;
                removeButton.FlatStyle = FlatStyle.Flat;
                removeButton.FlatAppearance.BorderSize = 0;
                removeButton.UseVisualStyleBackColor = true;
                removeButton.Visible = false;
                removeButton.MouseDown += OnHighlightMouseDown;
                removeButton.MouseClick += OnRemoveButtonClick;

                downloadProgressBar = new FsguiProgressBar();
                downloadProgressBar.Maximum = 500;
                downloadProgressBar.AutoSize = false;
                // Inset by 1 px top and bottom so the 14 px bar becomes 12 px tall and is centered
                // where the download button was.
                downloadProgressBar.Location = downloadButton.Location + new Size(0, 1);
                downloadProgressBar.Size = downloadButton.Size - new Size(0, 2);
                downloadProgressBar.Font = downloadButton.Font;
                downloadProgressBar.Visible = false;
                downloadProgressBar.MouseDown += OnHighlightMouseDown;

                cancelButton = new FsguiButton();
                cancelButton.AutoSize = false;
                // The cancel button sits 8 px to the right of the progress bar, so it stays
                // visible next to the bar while a download runs.
                cancelButton.Location = new Point(downloadProgressBar.Right + 8, downloadButton.Top);
                cancelButton.Size = downloadButton.Size;
                cancelButton.BackgroundImage = Properties.Resources.ButtonCancel1;
                cancelButton.BackgroundImageLayout = ImageLayout.Stretch;
                cancelButton.FlatStyle = FlatStyle.Flat;
                cancelButton.FlatAppearance.BorderSize = 0;
                cancelButton.UseVisualStyleBackColor = true;
                cancelButton.Visible = false;
                cancelButton.MouseDown += OnHighlightMouseDown;
                cancelButton.MouseClick += OnCancelButtonClick;

                // In the home view the remove button moves to the cancel slot, so install (in the
                // download slot) and remove can be shown side by side.
                if (ownerFirmwareControl.IsForZalnoFenHomeView())
                {
                    removeButton.Location = cancelButton.Location;
                }

                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.versionLabel);
                this.Controls.Add(this.buildLabel);
                this.Controls.Add(this.checkedPictureBox);
                this.Controls.Add(this.downloadButton);
                this.Controls.Add(this.installButton);
                this.Controls.Add(this.removeButton);
                this.Controls.Add(this.downloadProgressBar);
                this.Controls.Add(this.cancelButton);
                this.ResumeLayout();
                this.PerformLayout();

                this.MouseDown += OnHighlightMouseDown;
                // Hides every control and blanks the sample texts set above, so the row stays
                // empty until SetFirmware supplies data.
                Clear();
            }

            public void Clear()
            {
                versionLabel.Text = "";
                buildLabel.Text = "";
                checkedPictureBox.Visible = false;
                downloadButton.Visible = false;
                installButton.Visible = false;
                cancelButton.Visible = false;
                downloadProgressBar.Visible = false;
                removeButton.Visible = false;
            }

            /// <summary>
            /// An empty firmwareId leaves the row cleared; the owner uses this for rows past the
            /// enumerated count. A file that exists at imageFile shows the check mark and remove
            /// button; a missing file shows the download button.
            /// </summary>
            public void SetFirmware(String firmwareId, String firmwareVersion, String buildNumber, String imageFile)
            {
                Clear();
                if (firmwareId == "") { return; }

                this.firmwareId = firmwareId;
                versionLabel.Text = firmwareVersion;
                buildLabel.Text = "Build " + buildNumber;
                if (File.Exists(imageFile))
                {
                    firmwareFile = imageFile;
                    checkedPictureBox.Visible = true;
                    removeButton.Visible = true;
                }
                else
                {
                    firmwareFile = "";
                    downloadButton.Visible = true;
                }
                if (ownerFirmwareControl.IsForZalnoFenHomeView())
                {
                    // Install is offered only in the home view and only when a local image was
                    // found.
                    installButton.Visible = firmwareFile != "";
                }
            }

            private void OnHighlightMouseDown(Object sender, MouseEventArgs e)
            {
                // Any click on the row forwards to the owner, which calls its stored mouse-down
                // handler.
                ownerFirmwareControl.Highlight();
            }

            private void OnDownloadButtonClick(Object sender, EventArgs e)
            {
                // Switches the row into the downloading state. The visible progress bar is what
                // IsRefreshTimerEnabled and OnRefreshTimerTick test.
                checkedPictureBox.Visible = false;
                downloadButton.Visible = false;
                installButton.Visible = false;
                removeButton.Visible = false;
                downloadProgressBar.Visible = true;
                // Starts at 15 of 500 so the bar shows some fill before the first poll.
                downloadProgressBar.Value = 15;
                cancelButton.Visible = true;

                String serialNumber = "";
                // The serial number stays empty when no device is attached.
                if (ownerFirmwareControl != null && ownerFirmwareControl.usbZalnoFen != null)
                {
                    serialNumber = ownerFirmwareControl.usbZalnoFen.SerialNo;
                }
                // Mode 0 starts the transfer. Progress is read afterwards by the timer tick with
                // mode 1.
                int err = FsupdDll.FsupdFgtFirmwareDownload(firmwareId, serialNumber, 0);

                // Must run after the progress bar is made visible; otherwise the owner's tick
                // would see no active download and turn the timer off again.
                StartRefreshTimer();
            }

            private void OnInstallButtonClick(Object sender, EventArgs e)
            {
                if (ownerFirmwareControl == null) { return; }
                ownerFirmwareControl.StartFirmwareInstallation(firmwareFile);
            }

            private void OnRemoveButtonClick(Object sender, EventArgs e)
            {
                String s = versionLabel.Text + ", " + buildLabel.Text;
                DialogResult r = MessageBox.Show(String.Format("Are you sure you want to delete the image file of firmware\n\"{0}\"?", s),
                    "EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes leaves the file and the row unchanged.
                if (r != DialogResult.Yes) { return; }

                Cursor.Current = Cursors.WaitCursor;
                // Mode 3 is sent for delete. The row then goes back to offering a download.
                FsupdDll.FsupdFgtFirmwareDownload(firmwareId, "", 3);

                checkedPictureBox.Visible = false;
                installButton.Visible = false;
                removeButton.Visible = false;
                downloadButton.Visible = true;
                cancelButton.Visible = false;

                // Holds the UI thread with the wait cursor shown for 200 ms before restoring the
                // default cursor.
                Thread.Sleep(200);
                Cursor.Current = Cursors.Default;
            }

            private void OnCancelButtonClick(Object sender, EventArgs e)
            {
                // Mode 2 is sent for cancel. Hiding the progress bar afterwards takes the row out
                // of the downloading state, so the owner's timer can stop.
                FsupdDll.FsupdFgtFirmwareDownload(firmwareId, "", 2);

                checkedPictureBox.Visible = false;
                cancelButton.Visible = false;
                removeButton.Visible = false;
                installButton.Visible = false;
                downloadProgressBar.Visible = false;
                downloadButton.Visible = true;
            }

            public bool IsRefreshTimerEnabled()
            {
                // A visible progress bar means a download is in progress on this row.
                return downloadProgressBar.Visible;
            }

            private void StartRefreshTimer()
            {
                if (ownerFirmwareControl != null)
                {
                    ownerFirmwareControl.StartRefreshTimer();
                }
            }

            /// <summary>
            /// Called once per owner timer tick. Rows that are not downloading do nothing. With
            /// mode 1, a negative result is an error and any other value is progress on the 0..500
            /// scale.
            /// </summary>
            public void OnRefreshTimerTick(Object sender, EventArgs e)
            {
                if (downloadProgressBar.Visible)
                {
                    int err = FsupdDll.FsupdFgtFirmwareDownload(firmwareId, "", 1);
                    if (err < 0)
                    {
                        downloadButton.Visible = true;
                        downloadProgressBar.Visible = false;
                        cancelButton.Visible = false;

                        // Repaints the reset row before any modal dialog opens.
                        this.Refresh();
                        // Error -800 opens the login form. A successful login (0) restarts the
                        // download through the same click handler, which also restarts the timer.
                        if (err == -800)
                        {
                            int ret = LoginForm.DoLogin();
                            if (ret == 0)
                            {
                                OnDownloadButtonClick(sender, e);
                            }
                            return;
                        }

                        FsupdErrorInfo errorInfo;
                        // Uses the library's description when it can look the code up, otherwise
                        // shows the raw code.
                        if (FsupdDll.FsupdGetErrorInfo(err, out errorInfo) == 0)
                        {
                            MessageBox.Show(errorInfo.ErrorDesc, "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        MessageBox.Show("Failed to download the firemware. (Error=" + err.ToString() + ")", "Firmware Download", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Completion is a result at or above the maximum. For example, 500 or more
                    // fills the bar, and 250 would show half.
                    if (err >= downloadProgressBar.Maximum)
                    {
                        downloadProgressBar.Value = downloadProgressBar.Maximum;
                        downloadProgressBar.Refresh();

                        downloadProgressBar.Visible = false;
                        checkedPictureBox.Visible = true;
                        if (ownerFirmwareControl.IsForZalnoFenHomeView())
                        {
                            // In the home view, the whole online list is enumerated again after
                            // completion.
                            ownerFirmwareControl.RefreshOnlineFirmwares();
                            checkedPictureBox.Visible = true;
                            installButton.Visible = true;
                        }
                        removeButton.Visible = true;
                        cancelButton.Visible = false;
                        return;
                    }
                    // Values 0 to 499 set the bar directly.
                    downloadProgressBar.Value = err;
                }
            }
        }

        public bool IsForZalnoFenHomeView()
        {
            // True when this control was built by the MainFrameViewFgtHome constructor.
            return ownerFgtHomeView != null;
        }
    }
}
