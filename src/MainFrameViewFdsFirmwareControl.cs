/*
 * Builds the per-model firmware panel, with a list of online firmware rows and a collapsible list
 * of uploaded image files. It works either inside a firmware view (with a model name) or inside a
 * home view (with an attached device). Each constructor sets one owner field and then calls
 * InitializeAfterCreated, which creates the rows and fills both lists through FsupdDll enumeration
 * callbacks. Uploads, deletions and installs go through FsupdDll and the home view, and the panel
 * height follows the expanded state of the upload list. Download progress is polled by a refresh
 * timer: the firmware view's timer is used when that view owns the panel, and a local one-second
 * timer is used in the home view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

// Firmware Update
namespace EvleLix
{
    public partial class MainFrameViewFdsFirmwareControl : UserControl
    {
        /// <summary>
        /// Height after the rows are added. RecalcAndUpdateHeight never shrinks the control below
        /// it.
        /// </summary>
        private int defaultHeight = 0;
        /// <summary>
        /// Set by the home-view constructor or SetZalnoFen. Rows read its SerialNo when a download
        /// starts.
        /// </summary>
        private ZalnoFen usbZalnoFen = null;
        /// <summary>
        /// Stored so Highlight can raise the same handler from row clicks, with null event
        /// arguments.
        /// </summary>
        private MouseEventHandler highlightMouseDownHandler = null;
        /// <summary>
        /// Expanded state of the upload list, flipped only by OnUploadTrianglePictureBoxClick.
        /// </summary>
        private bool isUploadedFirmwareVisible = false;

        public MainFrameViewFdsFirmwareControl(MainFrameViewFdsFirmware firmwareView, String modelName)
        {
            InitializeComponent();
            ownerFirmwareView = firmwareView;

            modelNameLabel.Text = modelName;
            // In the firmware view, remove takes the install button's horizontal slot.
            removeButton.Left = installButton.Left;
            InitializeAfterCreated();
        }

        /// <summary>
        /// usbZalnoFen must be non-null; its platform id and version are read straight away.
        /// </summary>
        public MainFrameViewFdsFirmwareControl(MainFrameViewFgtHome fgtHomeView, ZalnoFen usbZalnoFen)
        {
            InitializeComponent();

            this.Parent = fgtHomeView;
            this.BackColor = fgtHomeView.BackColor;
            uploadListBox.BackColor = this.BackColor;
            ownerFgtHomeView = fgtHomeView;
            this.usbZalnoFen = usbZalnoFen;

            FsFgtModelInfo info;
            String modelName = "";
            // The model name stays empty if the platform id lookup fails. InitializeAfterCreated
            // then looks up the model image by that empty name.
            if (FsupdDll.FsupdFgtModelInfoByPlatformId(usbZalnoFen.PlatformId, out info) == 0)
            {
                modelName = info.Name;
            }
            versionText.Text = usbZalnoFen.FirmwareVersionStr;
            modelNameLabel.Text = modelName;
            // The home view shows the device's firmware version instead of the model name, image
            // and bottom line.
            modelNameLabel.Visible = false;
            modelPictureBox.Visible = false;
            versionLabel.Visible = true;
            versionText.Visible = true;
            lineBottomLabel.Visible = false;
            InitializeAfterCreated();
        }

        private void InitializeAfterCreated()
        {
            FsFgtModelInfo info;
            // Looks the image up by the label text, so both constructors must set
            // modelNameLabel.Text before calling this method.
            int err = FsupdDll.FsupdFgtModelInfo(modelNameLabel.Text, out info);
            if (err == 0)
            {
                try
                {
                    // A load failure leaves no model image rather than throwing out of
                    // construction.
                    modelPictureBox.Load(info.PngFileB);
                }
                catch (Exception)
                {
                    modelPictureBox.Image = null;
                }
            }
            else
            {
                modelPictureBox.Image = null;
            }

            Point location = onlineFirmwareLocationLabel.Location;

            // Online firmware items
            for (int c = 0; c < onlineFirmwares.Length; c++)
            {
                OnlineFirmwareControl ofc = new OnlineFirmwareControl(this);
                ofc.Location = location;
                onlineFirmwares[c] = ofc;
                this.Controls.Add(ofc);
                // Rows are stacked from the placeholder label's position. The step is the row
                // height plus the label height; for example, 20 + 13 gives 33 px per row.
                location.Y += ofc.Height + onlineFirmwareLocationLabel.Height;
            }

            // Captured after the rows are added, so this minimum height includes them.
            defaultHeight = this.Height;

            // Set font
            uploadButton.Font = smallButtonFont;
            removeButton.Font = smallButtonFont;
            installButton.Font = smallButtonFont;

            if (IsForZalnoFenHomeView())
            {
                // In the home view the remove button becomes a square icon button.
                removeButton.Width = removeButton.Height;
                removeButton.BackgroundImage = Properties.Resources.IconRemove12x12;
            }

            // Fills the rows and the upload list only after every control exists, because the
            // callbacks and resizing touch them.
            RefreshOnlineFirmwares();
            RefreshUploadFirmwares();
        }

        public void SetZalnoFen(ZalnoFen usbZalnoFen)
        {
            // The same device again changes nothing. A null device is stored, but the lists are
            // not refreshed.
            if (this.usbZalnoFen == usbZalnoFen) { return; }
            this.usbZalnoFen = usbZalnoFen;
            if (this.usbZalnoFen == null) { return; }

            modelNameLabel.Text = this.usbZalnoFen.PlatformName;
            RefreshOnlineFirmwares();
            RefreshUploadFirmwares();
        }

        public String ModelName
        {
            get { return modelNameLabel.Text; }
        }

        public void SetBackColor(Color backColor)
        {
            this.BackColor = backColor;
            uploadListBox.BackColor = backColor;
            // Clearing the selection also hides the remove and install buttons through the
            // selection-changed handler.
            uploadListBox.SelectedIndex = -1;
        }

        public void SetMouseDownHandler(MouseEventHandler mouseDownHandler)
        {
            highlightMouseDownHandler = mouseDownHandler;

            this.MouseDown += mouseDownHandler;
            modelNameLabel.MouseDown += mouseDownHandler;
            modelPictureBox.MouseDown += mouseDownHandler;
            onlineLabel.MouseDown += mouseDownHandler;
            uploadPanel.MouseDown += mouseDownHandler;
            uploadTrianglePictureBox.MouseDown += mouseDownHandler;
            uploadLabel.MouseDown += mouseDownHandler;
            uploadButton.MouseDown += mouseDownHandler;
            removeButton.MouseDown += mouseDownHandler;
            uploadListBox.MouseDown += mouseDownHandler;
        }

        public void AddFirmwareInstallationStatusPanel(Panel p)
        {
            // The caller's panel takes the exact bounds of installStatusPanel, and this control
            // becomes its parent.
            p.Location = installStatusPanel.Location;
            p.Size = installStatusPanel.Size;
            p.Parent = this;
        }

        private void OnMainFrameViewFdsFirmwareControlResize(Object sender, EventArgs e)
        {
            // Keeps the delete button 4 px inside the top-right corner on every resize.
            deleteButton.Left = this.Width - deleteButton.Width - 4;
            deleteButton.Top = 2;
        }

        public void OnHighlightChanged(bool isHighlight)
        {
            deleteButton.Visible = isHighlight;
        }
        public void Highlight()
        {
            if (highlightMouseDownHandler != null)
            {
                highlightMouseDownHandler(this, null);
            }
        }

        private void OnDeleteButtonClick(Object sender, EventArgs e)
        {
            if (ownerFirmwareView == null) { return; }
            ownerFirmwareView.OnRemoveModelButtonClick(sender, e);
        }

        #region // Online
        private void OnlineFirmwareEnumCallback(int index, String firmwareId, String firmwareVersion, String buildNumber, String imageFile)
        {
            // Indexes past the row array are ignored, so the rows show at most
            // onlineFirmwares.Length entries.
            if (index >= onlineFirmwares.Length || onlineFirmwares[index] == null) { return; }
            onlineFirmwares[index].SetFirmware(firmwareId, firmwareVersion, buildNumber, imageFile);
        }

        private void RefreshOnlineFirmwares()
        {
            FsUtpDeviceInfo utpDeviceInfo = new FsUtpDeviceInfo();
            // "online" as the serial selects the online enumeration, and "upload" selects uploaded
            // files. The platform name is the current model label.
            utpDeviceInfo.serial = "online";
            utpDeviceInfo.platform_name = ModelName;

            int firmwareCount = FsupdDll.FsupdFgtFirmwareEnum(ref utpDeviceInfo, OnlineFirmwareEnumCallback);
            // Rows from firmwareCount onward are cleared. For example, with 5 rows and a count of
            // 2, rows 2 to 4 get an empty id and show nothing.
            for (int c = firmwareCount; c < onlineFirmwares.Length; c++)
            {
                if (onlineFirmwares[c] != null)
                {
                    onlineFirmwares[c].SetFirmware("", "", "", "");
                }
            }

            // The "no updates" label is shown when the count is zero or less.
            noUpdatesLabel.Visible = firmwareCount <= 0;
        }
        #endregion

        #region // Upload
        private void UploadFirmwareEnumCallback(int index, String firmwareId, String firmwareVersion, String buildNumber, String imageFile)
        {
            if (imageFile == "") { return; }
            // The folder of each reported image is remembered and later joined to the list's file
            // name to rebuild the full path for install.
            uploadFirmwarePath = Path.GetDirectoryName(imageFile);

            uploadListBox.Items.Add(Path.GetFileName(imageFile));
        }

        private void RefreshUploadFirmwares()
        {
            FsUtpDeviceInfo utpDeviceInfo = new FsUtpDeviceInfo();
            utpDeviceInfo.serial = "upload";
            utpDeviceInfo.platform_name = ModelName;

            // The list is cleared before enumerating, because the callback only appends.
            uploadListBox.Items.Clear();
            int firmwareCount = FsupdDll.FsupdFgtFirmwareEnum(ref utpDeviceInfo, UploadFirmwareEnumCallback);

            if (isUploadedFirmwareVisible)
            {
                RecalcAndUpdateHeight();
            }
            else
            {
                // A collapsed list is expanded automatically when any uploaded file exists. The
                // toggle also recalculates the height.
                if (firmwareCount > 0)
                {
                    OnUploadTrianglePictureBoxClick(null, null);
                }
            }
        }

        public void RefreshFirmwares()
        {
            RefreshOnlineFirmwares();
            RefreshUploadFirmwares();
        }

        private void OnUploadTrianglePictureBoxClick(Object sender, EventArgs e)
        {
            isUploadedFirmwareVisible = !isUploadedFirmwareVisible;
            if (isUploadedFirmwareVisible)
            {
                uploadTrianglePictureBox.Image = Properties.Resources.TriangleB;
            }
            else
            {
                uploadTrianglePictureBox.Image = Properties.Resources.TriangleA;
            }
            RecalcAndUpdateHeight();
        }

        private void RecalcAndUpdateHeight()
        {
            // In the home view the list is only shown or hidden, and the control's height is not
            // changed.
            if (ownerFgtHomeView != null) {
                uploadListBox.Visible = isUploadedFirmwareVisible;
                uploadListBox.SelectedIndex = -1;
                return; 
            }

            int visibleItemCount = ownerFgtHomeView != null ? 3 : uploadListBox.Items.Count;
            // The list height is the item count times the item height plus 8. For example, 4 items
            // at 13 px give 60 px, and a collapsed list gets 0.
            uploadListBox.Height = isUploadedFirmwareVisible ? visibleItemCount * uploadListBox.ItemHeight + 8 : 0;
            if (uploadListBox.Height == 0) { uploadListBox.SelectedIndex = -1; }

            int uploadPanelHeight = uploadListBox.Top + uploadListBox.Height + 4;
            if (uploadPanel.Height != uploadPanelHeight) { uploadPanel.Height = uploadPanelHeight; }

            int h = uploadPanel.Top + uploadPanel.Height + 4;
            if (this.Height != h) { this.Height = h; }
            // The height never goes below the value recorded after construction.
            if (this.Height < defaultHeight) { this.Height = defaultHeight; }
            lineMidLabel.Height = this.Height;
        }

        private void OnUploadButtonClick(Object sender, EventArgs e)
        {
            // Expands the upload list first, so the new file is visible after the refresh.
            if (!isUploadedFirmwareVisible) { OnUploadTrianglePictureBoxClick(null, null); }
            Highlight();

            String fileName;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog(this) != DialogResult.OK) { return; }

                // Mode 0 is sent for upload. The list is then enumerated again, and the new file
                // name is selected if it appears (IndexOf gives -1 otherwise, leaving no
                // selection).
                FsupdDll.FsupdFgtFirmwareUpload(ModelName, ofd.FileName, 0);
                fileName = Path.GetFileName(ofd.FileName);
            }

            RefreshUploadFirmwares();
            uploadListBox.SelectedIndex = uploadListBox.Items.IndexOf(fileName);
        }

        private void OnRemoveButtonClick(Object sender, EventArgs e)
        {
            int selectedIndex = uploadListBox.SelectedIndex;
            if (selectedIndex < 0) { return; }

            String firmwareName = uploadListBox.Items[selectedIndex].ToString();
            DialogResult result = MessageBox.Show(String.Format("Are you sure you want to delete the firmware\n\"{0}\"?", firmwareName),
                "EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) { return; }

            // Mode 1 removes by file name only. The item is dropped locally without enumerating
            // the list again, then the height is recalculated.
            FsupdDll.FsupdFgtFirmwareUpload(ModelName, firmwareName, 1);
            uploadListBox.Items.RemoveAt(selectedIndex);
            RecalcAndUpdateHeight();
            if (uploadListBox.Items.Count > 0)
            {
                uploadListBox.Focus();
            }
            else
            {
                uploadButton.Focus();
            }
        }

        public int StartFirmwareInstallation(String firmwareFile)
        {
            // Requires the home-view owner. In this control, the install buttons that reach it are
            // shown only in that view.
            return ownerFgtHomeView.StartFirmwareInstallation(firmwareFile);
        }

        private void OnInstallButtonClick(Object sender, EventArgs e)
        {
            if (ownerFgtHomeView == null) { return; }

            int selectedIndex = uploadListBox.SelectedIndex;
            if (selectedIndex < 0) { return; }

            // Builds the full path from the folder remembered during the last upload enumeration
            // and the selected file name.
            String firmwareFile = uploadFirmwarePath + "\\" + uploadListBox.Items[selectedIndex].ToString();
            StartFirmwareInstallation(firmwareFile);
        }

        private void OnUploadListBoxKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnRemoveButtonClick(null, null);
            }
        }

        private void OnUploadListBoxSelectedIndexChanged(Object sender, EventArgs e)
        {
            removeButton.Visible = uploadListBox.SelectedIndex != -1;
            if (removeButton.Visible)
            {
                Rectangle r = uploadListBox.GetItemRectangle(uploadListBox.SelectedIndex);
                // Centers the remove button vertically on the selected row. For example, with a
                // row at top 26, height 13 and a 12 px button: top = list top + 26 + 0 - 1.
                removeButton.Top = uploadListBox.Top + r.Top + (r.Height - removeButton.Height) / 2 - 1;
            }

            if (ownerFgtHomeView != null)
            {
                // In the home view, install follows remove's visibility and row.
                installButton.Visible = removeButton.Visible;
                installButton.Top = removeButton.Top;
            }
        }
        #endregion

        #region // Refresh Timer
        public bool IsRefreshTimerEnabled()
        {
            // True while any row has a visible progress bar.
            foreach (OnlineFirmwareControl ofc in onlineFirmwares)
            {
                if (ofc != null && ofc.IsRefreshTimerEnabled())
                {
                    return true;
                }
            }
            return false;
        }

        public void StartRefreshTimer()
        {
            // The firmware view polls through its own timer. The home view uses this control's
            // one-second timer, which is created on first use and re-enabled on each later call.
            if (ownerFirmwareView != null)
            {
                ownerFirmwareView.StartRefreshTimer();
            }
            if (ownerFgtHomeView != null)
            {
                if (refreshTimer == null)
                {
                    refreshTimer = new System.Windows.Forms.Timer();
                    refreshTimer.Interval = 1000;
                    refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
                }
                refreshTimer.Enabled = true;
            }
        }

        public void OnRefreshTimerTick(Object sender, EventArgs e)
        {
            foreach (OnlineFirmwareControl ofc in onlineFirmwares)
            {
                if (ofc == null) { continue; }
                ofc.OnRefreshTimerTick(sender, e);
            }

            // Checked after every row has been polled, so the timer stops on the tick where the
            // last download finishes, fails or is cancelled.
            if (refreshTimer != null && refreshTimer.Enabled && !IsRefreshTimerEnabled())
            {
                refreshTimer.Enabled = false;
            }
        }
        #endregion

        public void OnRefreshButtonClick(Object sender, EventArgs e)
        {
            // Enumerates both lists again; this does the same as RefreshFirmwares.
            RefreshOnlineFirmwares();
            RefreshUploadFirmwares();
        }
    }
}
