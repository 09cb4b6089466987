/*
 * Shows the devices remembered by the native update library as a list, and lets the user forget a
 * device or start a firmware check for all of them. RefreshDeviceList rebuilds the rows from the
 * library's remembered list. It runs at construction, each time the view is shown, and when a
 * check finishes. A check starts from the button and is then polled by a 200 ms timer, which
 * animates the progress bar. Once the library reports completion, the timer restores the buttons
 * and reloads the rows. While a check runs, the visible progress bar and the enabled timer serve
 * as busy flags that the other handlers read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvleLix.Properties;

namespace EvleLix
{
    public class MainFrameViewDevice : MainFrameView
    {
        /// <summary>
        /// Owns the refresh timer, so disposing it in Dispose also disposes the timer.
        /// </summary>
        private IContainer components;
        private FsguiPanel devicePanel;
        private FsguiPanel deviceTopPanel;
        private FsguiLabel deviceCaptionLabel;
        private FsguiPanel checkUpdatePanel;
        private FsguiButton checkForUpdateButton;
        private FsguiPanel deviceListPanel;
        private FsguiListView deviceListView;
        private ColumnHeader dlvModelColumnHeader;
        private ColumnHeader dlvSerialColumnHeader;
        private ColumnHeader dlvFirmwareColumnHeader;
        private ColumnHeader dlvDateColumnHeader;
        private FsguiButton deleteButton;
        private ColumnHeader dlvStatusColumnHeader;
        /// <summary>
        /// Enabled only from a successful check start until the check finishes; the selection and
        /// key handlers read it as the check-running flag.
        /// </summary>
        private Timer refreshTimer;
        /// <summary>
        /// Visible only while a check runs; RefreshDeviceList leaves the list untouched while it is
        /// shown.
        /// </summary>
        private FsguiProgressBar checkForUpdateProgressBar;

        public MainFrameViewDevice()
        {
            this.InitializeComponent();
            this.InitializeAfterCreated();
        }

        private void InitializeAfterCreated()
        {
           this.RefreshDeviceList();
        }

        public void RefreshDeviceList()
        {
            // Skips the reload during a check; the timer calls this again after hiding the bar.
            if (this.checkForUpdateProgressBar.Visible)
            {
                return;
            }

            this.deviceListView.Items.Clear();

            // Closes any list left open before reopening, so each open is paired with the close on
            // either exit path below.
            FsupdDll.FsupdFgtRememberedListClose();
            int dvcNum = FsupdDll.FsupdFgtRememberedListOpen();
            // A count of zero or less means there is nothing to show or check, so the check button
            // is disabled.
            if (dvcNum <= 0)
            {
                FsupdDll.FsupdFgtRememberedListClose();
                this.checkForUpdateButton.Enabled = false;
                return;
            }

            this.checkForUpdateButton.Enabled = true;

            // Every field is set first because C# requires a struct passed by ref to be fully
            // assigned; the same struct is then reused for every index.
            FsFgtRememberedInfo fgtInfo;
            fgtInfo.Model = "";
            fgtInfo.SerialNo = "";
            fgtInfo.Firmware = "";
            fgtInfo.FirmwareNew = "";
            fgtInfo.LastCheckTime = 0;
            fgtInfo.LastCheckResult = 0;
            fgtInfo.ErrorDesc = "";

            for (int i = 0; i < dvcNum; i++)
            {
                // Entries the library fails to return, or that have no serial number, get no row;
                // the serial is the key later used to forget a device.
                if (FsupdDll.FsupdFgtRememberedListGetAt(i, ref fgtInfo) < 0)
                {
                    continue;
                }
                if (fgtInfo.SerialNo == "")
                {
                    continue;
                }

                DateTime checkTime;
                // LastCheckTime counts seconds since the Unix epoch, and ToLocalTime treats this
                // unspecified-kind value as UTC, so 3600 shows as one hour past the epoch in local
                // time.
                DateTime baseTime = new DateTime(1970, 1, 1);
                checkTime = baseTime.AddSeconds(fgtInfo.LastCheckTime);
                checkTime = checkTime.ToLocalTime();

                string status = "";
                // -1 shows the library's error text or a connection-failure message, 0 shows up to
                // date, and 1 names the new firmware or, with none given, shows up to date; any
                // other value leaves the status column empty.
                switch (fgtInfo.LastCheckResult)
                {
                    case -1:
                        if (fgtInfo.ErrorDesc != "")
                        {
                            status = fgtInfo.ErrorDesc;
                        }
                        else
                        {
                            status = "Failed to connect to the update server";
                        }
                        break;

                    case 0:
                        status = "Firmware is up to date";
                        break;

                    case 1:
                        if (fgtInfo.FirmwareNew != "")
                        {
                            status = string.Format("Firmware {0} is available", fgtInfo.FirmwareNew);
                        }
                        else
                        {
                            status = "Firmware is up to date";
                        }
                        break;
                }

                // Model is the item text and these fill the next four columns in header order, so
                // SubItems[1] is the serial number the delete handlers read.
                string[] strItems = { fgtInfo.SerialNo, fgtInfo.Firmware, checkTime.ToString(), status };
                ListViewItem item = this.deviceListView.Items.Add(fgtInfo.Model);
                item.SubItems.AddRange(strItems);
            }

            FsupdDll.FsupdFgtRememberedListClose();
        }

        public override void OnShown(object sender, EventArgs e)
        {
            this.RefreshDeviceList();
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedItems[0] is the only selected row; the device is
            // forgotten by serial only after the user answers Yes.
            if (this.deviceListView.SelectedItems.Count > 0)
            {
                DialogResult result =
                    MessageBox.Show(string.Format("Are you sure you want to delete the device \"{0}\"?",
                        this.deviceListView.SelectedItems[0].SubItems[1].Text),
                        "EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    return;
                }

                FsupdDll.FsupdFgtUnrememberDevice(this.deviceListView.SelectedItems[0].SubItems[1].Text);
                this.deviceListView.Items.Remove(this.deviceListView.SelectedItems[0]);
                // With the last row gone there is nothing to check, so the check button is
                // disabled.
                this.checkForUpdateButton.Enabled = this.deviceListView.Items.Count > 0;
            }
        }

        private void OnDeviceListViewItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Delete stays off while a check runs, as the check's start set it.
            this.deleteButton.Enabled = this.deviceListView.SelectedItems.Count > 0 && !this.refreshTimer.Enabled;
        }

        private void OnDeviceListViewKeyDown(object sender, KeyEventArgs e)
        {
            // Unlike the Delete button, the Delete key forgets the device without asking for
            // confirmation.
            if (e.KeyCode == Keys.Delete && this.deviceListView.SelectedItems.Count > 0)
            {
                FsupdDll.FsupdFgtUnrememberDevice(this.deviceListView.SelectedItems[0].SubItems[1].Text);
                this.deviceListView.Items.Remove(this.deviceListView.SelectedItems[0]);
                // As the Delete button does, without ending a running check early.
                this.checkForUpdateButton.Enabled = this.deviceListView.Items.Count > 0 && !this.refreshTimer.Enabled;
            }
        }

        private void OnCheckForUpdateButtonClick(object sender, EventArgs e)
        {
            if (!this.checkForUpdateButton.Enabled)
            {
                return;
            }

            int rc = FsupdDll.FsupdFgtCheckForUpdateAllStart();
            // If the library refuses to start, the UI stays as it was and no polling begins.
            if (rc < 0)
            {
                return;
            }

            // Disabling the check button both blocks a second start and tells the timer handler
            // that a check is running.
            this.deleteButton.Enabled = false;
            this.checkForUpdateButton.Enabled = false;
            this.checkForUpdateProgressBar.BringToFront();
            this.checkForUpdateProgressBar.Visible = true;
            this.checkForUpdateProgressBar.Value = 0;
            this.refreshTimer.Enabled = true;
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // An enabled check button means no check is running, so a stray tick just stops the
            // timer.
            if (this.checkForUpdateButton.Enabled)
            {
                this.refreshTimer.Enabled = false;
                return;
            }

            // A non-zero result means the check is done, so the bar jumps to Maximum - 10 and then
            // climbs by 1 per tick. With a Maximum of 100 it goes to 90, then to 91 through 100
            // over ten ticks, and the eleventh tick finishes, about 2.2 s later.
            if (FsupdDll.FsupdFgtCheckForUpdateAllDone() != 0)
            {
                if (this.checkForUpdateProgressBar.Value < this.checkForUpdateProgressBar.Maximum - 10)
                {
                    this.checkForUpdateProgressBar.Value = this.checkForUpdateProgressBar.Maximum - 10;
                }

                if (this.checkForUpdateProgressBar.Value < this.checkForUpdateProgressBar.Maximum)
                {
                    this.checkForUpdateProgressBar.Value += 1;
                }
                else
                {
                    // Visible must be false before RefreshDeviceList is called, because that
                    // method returns early while the bar shows.
                    this.refreshTimer.Enabled = false;
                    this.checkForUpdateProgressBar.Visible = false;
                    this.checkForUpdateButton.Enabled = true;
                    this.RefreshDeviceList();
                }
            }
            else
            {
                // While the check runs, the bar loops, adding 5 per tick until it reaches Maximum
                // - 10 and then going back to 0. With a Maximum of 100 it runs 0, 5 … 90, 0, which
                // is 19 ticks or 3.8 s per sweep.
                if (this.checkForUpdateProgressBar.Value < this.checkForUpdateProgressBar.Maximum - 10)
                {
                    this.checkForUpdateProgressBar.Value += 5;
                }
                else
                {
                    this.checkForUpdateProgressBar.Value = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list under a 32-pixel top bar whose right panel holds the buttons, with the
        /// progress bar covering them when shown; also wires the handlers and sets the 200 ms
        /// timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.devicePanel = new FsguiPanel();
            this.deviceListPanel = new FsguiPanel();
            this.deviceListView = new FsguiListView();
            this.dlvModelColumnHeader = new ColumnHeader();
            this.dlvSerialColumnHeader = new ColumnHeader();
            this.dlvFirmwareColumnHeader = new ColumnHeader();
            this.dlvDateColumnHeader = new ColumnHeader();
            this.dlvStatusColumnHeader = new ColumnHeader();
            this.deviceTopPanel = new FsguiPanel();
            this.checkUpdatePanel = new FsguiPanel();
            this.checkForUpdateProgressBar = new FsguiProgressBar();
            this.deleteButton = new FsguiButton();
            this.checkForUpdateButton = new FsguiButton();
            this.deviceCaptionLabel = new FsguiLabel();
            this.refreshTimer = new Timer(this.components);
            this.devicePanel.SuspendLayout();
            this.deviceListPanel.SuspendLayout();
            this.deviceTopPanel.SuspendLayout();
            this.checkUpdatePanel.SuspendLayout();
            base.SuspendLayout();
            this.devicePanel.Controls.Add(this.deviceListPanel);
            this.devicePanel.Controls.Add(this.deviceTopPanel);
            this.devicePanel.Dock = DockStyle.Fill;
            this.devicePanel.Location = new Point(0, 0);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Size = new Size(800, 600);
            this.devicePanel.TabIndex = 2;
            this.deviceListPanel.Controls.Add(this.deviceListView);
            this.deviceListPanel.Dock = DockStyle.Fill;
            this.deviceListPanel.Location = new Point(0, 32);
            this.deviceListPanel.Name = "deviceListPanel";
            this.deviceListPanel.Padding = new Padding(4);
            this.deviceListPanel.Size = new Size(800, 568);
            this.deviceListPanel.TabIndex = 1;
            this.deviceListView.Columns.AddRange(new ColumnHeader[] { this.dlvModelColumnHeader, this.dlvSerialColumnHeader, this.dlvFirmwareColumnHeader, this.dlvDateColumnHeader, this.dlvStatusColumnHeader });
            this.deviceListView.Dock = DockStyle.Fill;
            this.deviceListView.Font = new Font("Verdana", 8.25f);
            this.deviceListView.FullRowSelect = true;
            this.deviceListView.GridLines = true;
            this.deviceListView.LabelWrap = false;
            this.deviceListView.Location = new Point(4, 4);
            this.deviceListView.MultiSelect = false;
            this.deviceListView.Name = "deviceListView";
            this.deviceListView.Size = new Size(792, 560);
            this.deviceListView.TabIndex = 0;
            this.deviceListView.UseCompatibleStateImageBehavior = false;
            this.deviceListView.View = View.Details;
            this.deviceListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnDeviceListViewItemSelectionChanged);
            this.deviceListView.KeyDown += new KeyEventHandler(this.OnDeviceListViewKeyDown);
            this.dlvModelColumnHeader.Text = "Model";
            this.dlvModelColumnHeader.Width = 80;
            this.dlvSerialColumnHeader.Text = "Serial Number";
            this.dlvSerialColumnHeader.Width = 140;
            this.dlvFirmwareColumnHeader.Text = "Firmware";
            this.dlvFirmwareColumnHeader.Width = 180;
            this.dlvDateColumnHeader.Text = "Last Update Checked On";
            this.dlvDateColumnHeader.Width = 150;
            this.dlvStatusColumnHeader.Text = "Check Update Result";
            this.dlvStatusColumnHeader.Width = 200;
            this.deviceTopPanel.Controls.Add(this.checkUpdatePanel);
            this.deviceTopPanel.Controls.Add(this.deviceCaptionLabel);
            this.deviceTopPanel.Dock = DockStyle.Top;
            this.deviceTopPanel.Location = new Point(0, 0);
            this.deviceTopPanel.Name = "deviceTopPanel";
            this.deviceTopPanel.Size = new Size(800, 32);
            this.deviceTopPanel.TabIndex = 0;
            this.checkUpdatePanel.Controls.Add(this.checkForUpdateProgressBar);
            this.checkUpdatePanel.Controls.Add(this.deleteButton);
            this.checkUpdatePanel.Controls.Add(this.checkForUpdateButton);
            this.checkUpdatePanel.Dock = DockStyle.Right;
            this.checkUpdatePanel.Location = new Point(424, 0);
            this.checkUpdatePanel.Name = "checkUpdatePanel";
            this.checkUpdatePanel.Size = new Size(376, 32);
            this.checkUpdatePanel.TabIndex = 3;
            this.checkForUpdateProgressBar.Location = new Point(3, 4);
            this.checkForUpdateProgressBar.Name = "checkForUpdateProgressBar";
            this.checkForUpdateProgressBar.Size = new Size(369, 25);
            this.checkForUpdateProgressBar.TabIndex = 2;
            this.checkForUpdateProgressBar.Visible = false;
            this.deleteButton.Enabled = false;
            this.deleteButton.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 177);
            this.deleteButton.Image = Resources.IconRemove12x12;
            this.deleteButton.Location = new Point(94, 4);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(82, 25);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "Delete";
            this.deleteButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new EventHandler(this.OnDeleteButtonClick);
            this.checkForUpdateButton.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkForUpdateButton.Image = Resources.IconRefresh12x12;
            this.checkForUpdateButton.Location = new Point(182, 4);
            this.checkForUpdateButton.Name = "checkForUpdateButton";
            this.checkForUpdateButton.Size = new Size(190, 25);
            this.checkForUpdateButton.TabIndex = 1;
            this.checkForUpdateButton.Text = "Check for New Firmware";
            this.checkForUpdateButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkForUpdateButton.UseVisualStyleBackColor = true;
            this.checkForUpdateButton.Click += new EventHandler(this.OnCheckForUpdateButtonClick);
            this.deviceCaptionLabel.AutoSize = true;
            this.deviceCaptionLabel.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.deviceCaptionLabel.ForeColor = Color.FromArgb(21, 66, 139);
            this.deviceCaptionLabel.Location = new Point(4, 9);
            this.deviceCaptionLabel.Name = "deviceCaptionLabel";
            this.deviceCaptionLabel.Size = new Size(150, 14);
            this.deviceCaptionLabel.TabIndex = 0;
            this.deviceCaptionLabel.Text = "Remembered Devices";
            this.refreshTimer.Interval = 200;
            this.refreshTimer.Tick += new EventHandler(this.OnRefreshTimerTick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.devicePanel);
            base.Name = "MainFrameViewDevice";
            this.devicePanel.ResumeLayout(false);
            this.deviceListPanel.ResumeLayout(false);
            this.deviceTopPanel.ResumeLayout(false);
            this.deviceTopPanel.PerformLayout();
            this.checkUpdatePanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
