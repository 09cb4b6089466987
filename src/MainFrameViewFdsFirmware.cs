/*
 * A WinForms view that keeps one MainFrameViewFdsFirmwareControl row per device model name in
 * listPanel and lets the user refresh, add, select and remove them. On first show, the saved model
 * names are read from ZalnoFen and each is added through AddModelNameToMonitor, which registers
 * the name with FsupdDll (mode 0) and inserts the row by its position in ZalnoFen's full model
 * list. Rows forward mouse-downs to one handler that tracks the selected row in fcCurrent, which
 * the remove button then uses, unregistering with mode 1. A shared one-second timer forwards ticks
 * to rows that report needing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace EvleLix
{
	public class MainFrameViewFdsFirmware : MainFrameViewFdsBase
	{
        // constructor
        public MainFrameViewFdsFirmware()
		{
			InitializeComponent();

            this.DoubleBuffered = true;
		}

		// on shown
		public override void OnShown(object sender, EventArgs e)
		{
            // Paints the view first, then runs the refresh with null arguments; because
            // isFirstTimeRefresh starts true, this first call loads the saved model list instead
            // of refreshing rows.
            Refresh();
            OnRefreshButtonClick(null, null);
		}

        // refresh timer
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // Visits every row, forwarding the tick only to rows whose refresh timer is on; other
            // child controls are skipped.
            MainFrameViewFdsFirmwareControl c;
            bool isTimerEnabled = false;

            for (int i = 0; i < this.listPanel.Controls.Count; i++)
            {
                if (this.listPanel.Controls[i] is MainFrameViewFdsFirmwareControl)
                {
                    c = listPanel.Controls[i] as MainFrameViewFdsFirmwareControl;
                    if (c.IsRefreshTimerEnabled())
                    {
                        c.OnRefreshTimerTick(sender, e);
                        isTimerEnabled = true;
                    }
                }
            }

            // When no row wants ticks the shared timer turns itself off, so it only runs while at
            // least one row needs it.
            if (!isTimerEnabled)
            {
                this.refreshTimer.Enabled = false;
            }
        }

        // start refresh timer
        public void StartRefreshTimer()
        {
            // Turning the timer back on lets the next tick decide again whether it should keep
            // running.
            this.refreshTimer.Enabled = true;
        }

        // mouse down handler
        private void OnListPanelFirmwareControlMouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

			// get sender
			MainFrameViewFdsFirmwareControl c = null;

            // The sender may be the row itself or any control nested inside it, so the parent
            // chain is walked up to the first ancestor that is a row.
            if (sender is MainFrameViewFdsFirmwareControl)
            {
                c = sender as MainFrameViewFdsFirmwareControl;
            }
            else if ((sender is Control) == true)
            {
                Control tempControl = sender as Control;
                while (tempControl != null && tempControl.Parent != null)
                {
                    if (tempControl.Parent is MainFrameViewFdsFirmwareControl)
                    {
                        c = (tempControl.Parent as MainFrameViewFdsFirmwareControl);
                        break;
                    }
                    else
                    {
                        tempControl = tempControl.Parent;
                    }
                }
            }

			// Clicking outside any row, or on the row already selected, changes nothing.
			if(c == null || c == fcCurrent)
			{
				return;
			}

			if(c != fcCurrent && fcCurrent != null)
			{
				// The previously selected row gets the list panel's own background back before the
				// new row is highlighted.
				fcCurrent.SetBackColor(listPanel.BackColor);
                fcCurrent.OnHighlightChanged(false);
			}

			c.SetBackColor(Color.FromArgb(247, 248, 250));
            c.OnHighlightChanged(true);
            fcCurrent = c;

			this.listPanel.ScrollControlIntoView(c);

            removeModelButton.Enabled = true;

            // A null event means the call came from code (AddModelNameToMonitor) rather than a
            // real mouse press, so the view is repainted at once.
            if (e == null)
            {
                this.Refresh();
            }
        }

		// on refresh button click
		private void OnRefreshButtonClick(object sender, EventArgs e)
		{
            // The first call only loads saved names and returns; later calls refresh each existing
            // row instead.
            if (isFirstTimeRefresh)
            {
                Cursor.Current = Cursors.WaitCursor;
                isFirstTimeRefresh = false;
                // refresh all model names
                ZalnoFen.RefreshModelNames();

                // refresh saved file names
                ZalnoFen.RefreshSavedModelNames();

                // get previous added model names
                string[] modelNames = ZalnoFen.GetSavedModelNames();
                if (modelNames != null && modelNames.Length > 0)
                {
                    listPanel.SuspendLayout();
                    foreach (string item in modelNames)
                    {
                        AddModelNameToMonitor(item, false);
                    }
                    // The first saved name is passed again with refreshAfterAdd set; as it is
                    // already listed, this only selects its row.
                    AddModelNameToMonitor(modelNames[0], true);
                    listPanel.ResumeLayout();
                }
                Cursor.Current = Cursors.Default;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

			// refresh list
            listPanel.SuspendLayout();
			// Each row refreshes itself with the same sender and event arguments.
			foreach ( Control c in listPanel.Controls)
			{
				if(c is MainFrameViewFdsFirmwareControl)
				{
                    MainFrameViewFdsFirmwareControl fc = c as MainFrameViewFdsFirmwareControl;
					fc.OnRefreshButtonClick(sender, e);
				}
			}
            listPanel.ResumeLayout();

            Cursor.Current = Cursors.Default;

			return;
		}

        // get model name index from ALL model names
        private int GetModelNameIndex(string modelName)
        {
            // Returns the name's position in the full model list, or 0 when the list is null or
            // the name is absent, which is indistinguishable from the first entry.
            string[] allModelNames = ZalnoFen.GetAllModelNames();
            if (allModelNames == null)
            {
                return 0;
            }

            for (int i = 0; i < allModelNames.Length; i++)
            {
                if (allModelNames[i] == modelName)
                {
                    return i;
                }
            }

            return 0;
        }

        // Add model
        private void AddModelNameToMonitor(string modelName, bool refreshAfterAdd)
        {
            int modelIndex = GetModelNameIndex(modelName);
            // Defaults to appending at the end of the control collection.
            int modelInsertIndex = listPanel.Controls.Count;

            // get the model name based on index + 1 and insert the new model in front of that
            for (int i=0; i < listPanel.Controls.Count; i++) 
            {
                if (listPanel.Controls[i] is MainFrameViewFdsFirmwareControl)
                {
                    MainFrameViewFdsFirmwareControl firmwareControl = listPanel.Controls[i] as MainFrameViewFdsFirmwareControl;
                    // When a scanned row already has this name nothing new is created; with
                    // refreshAfterAdd that row is selected instead.
                    if (modelName == firmwareControl.ModelName)
                    {
                        // if the model is already in the list, highlight it
                        if (refreshAfterAdd)
                        {
                            OnListPanelFirmwareControlMouseDown(firmwareControl, null);
                        }
                        return;
                    }

                    // The new row goes before the first row whose model sits earlier in the full
                    // list. Example: rows at positions [5, 2], adding position 3: 3 > 5 fails, 3 >
                    // 2 holds at i = 1, giving [5, 3, 2]. Unknown names get 0 and so are appended.
                    if (modelIndex > GetModelNameIndex(firmwareControl.ModelName))
                    {
                        modelInsertIndex = i;
                        break;
                    }
                }
            }
            // Registers the model with the monitor using mode 0; removal uses mode 1.
            FsupdDll.FsupdFgtFirmwareMonitor(modelName, 0);

            MainFrameViewFdsFirmwareControl newFCTRL = new MainFrameViewFdsFirmwareControl(this, modelName);
            newFCTRL.Top = -1000;

            newFCTRL.Dock = DockStyle.Top;
            newFCTRL.SetMouseDownHandler(OnListPanelFirmwareControlMouseDown);
            listPanel.Controls.Add(newFCTRL);
            // Add appends the row, so SetChildIndex then moves it to the computed position, which
            // also decides its place among the top-docked rows.
            listPanel.Controls.SetChildIndex(newFCTRL, modelInsertIndex);

            if (refreshAfterAdd)
            {
                OnListPanelFirmwareControlMouseDown(newFCTRL, null);
            }
        }

		// add model
		private void OnAddModelButtonClick(object sender, EventArgs e)
		{
            AddDeviceModelForm adf = new AddDeviceModelForm();
            DialogResult result = adf.ShowDialog();
            if (result != DialogResult.OK)
            {
                adf.Dispose();
                return;
            }

            string[] modelNames = adf.GetCheckedModelNames();
            adf.Dispose();
            if (modelNames == null || modelNames.Length < 1)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            listPanel.SuspendLayout();
            foreach (string item in modelNames)
            {
                AddModelNameToMonitor(item, false);
            }
            listPanel.ResumeLayout();

            // After all checked names are added with layout suspended, the last one is passed
            // again only to select its row.
            AddModelNameToMonitor(modelNames[modelNames.Length - 1], true);

            Cursor.Current = Cursors.Default;

		}

		// remove model
		public void OnRemoveModelButtonClick(object sender, EventArgs e)
		{
            if (fcCurrent == null)
            {
                return;
            }

            DialogResult rlt = MessageBox.Show(String.Format("Are you sure you want to remove the device model\n\"{0}\"?", fcCurrent.ModelName), "EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rlt != DialogResult.Yes) 
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The model is unregistered before its row is taken away.
            FsupdDll.FsupdFgtFirmwareMonitor(fcCurrent.ModelName, 1);
            listPanel.SuspendLayout();

            // Shrinks the row 8 pixels at a time with a repaint each step to animate the removal.
            // Example: height 30 goes 22, 14, 6 and stops since 6 is not above 8.
            while(fcCurrent.Height > 8) 
            {
                fcCurrent.Height -= 8;
                fcCurrent.Refresh();
            }

            listPanel.Controls.Remove(fcCurrent);
            fcCurrent.Dispose();
            listPanel.ResumeLayout();

            // With no selection left, the remove button is disabled until another row is clicked.
            fcCurrent = null;
            removeModelButton.Enabled = false;

            listPanel.Refresh();
            Cursor.Current = Cursors.Default;

		}

        // dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        // initialize component
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new FsguiPanel();
            this.deviceListPanel = new FsguiPanel();
            this.listPanel = new FsguiPanel();
            this.headerPanel = new FsguiPanel();
            this.fsguiLabel3 = new FsguiLabel();
            this.fsguiLabel2 = new FsguiLabel();
            this.lineMidLabel = new System.Windows.Forms.Label();
            this.fsguiLabel1 = new FsguiLabel();
            this.topPanel = new FsguiPanel();
            this.titleLabel = new FsguiLabel();
            this.topRightPanel = new FsguiPanel();
            this.refreshButton = new FsguiButton();
            this.addModelButton = new FsguiButton();
            this.removeModelButton = new FsguiButton();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel.SuspendLayout();
            this.deviceListPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.topRightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.deviceListPanel);
            this.mainPanel.Controls.Add(this.topPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(800, 600);
            this.mainPanel.TabIndex = 3;
            // 
            // deviceListPanel
            // 
            this.deviceListPanel.Controls.Add(this.listPanel);
            this.deviceListPanel.Controls.Add(this.headerPanel);
            this.deviceListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListPanel.Location = new System.Drawing.Point(0, 32);
            this.deviceListPanel.Name = "deviceListPanel";
            this.deviceListPanel.Padding = new System.Windows.Forms.Padding(4);
            this.deviceListPanel.Size = new System.Drawing.Size(800, 568);
            this.deviceListPanel.TabIndex = 1;
            // 
            // listPanel
            // 
            this.listPanel.AutoScroll = true;
            this.listPanel.BackColor = System.Drawing.Color.White;
            this.listPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(4, 30);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(792, 534);
            this.listPanel.TabIndex = 2;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.headerPanel.BackgroundImage = global::EvleLix.Properties.Resources.FirmwareTitleBarBkg;
            this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headerPanel.Controls.Add(this.fsguiLabel3);
            this.headerPanel.Controls.Add(this.fsguiLabel2);
            this.headerPanel.Controls.Add(this.lineMidLabel);
            this.headerPanel.Controls.Add(this.fsguiLabel1);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(4, 4);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(792, 26);
            this.headerPanel.TabIndex = 3;
            // 
            // fsguiLabel3
            // 
            this.fsguiLabel3.AutoSize = true;
            this.fsguiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.fsguiLabel3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fsguiLabel3.ForeColor = System.Drawing.Color.White;
            this.fsguiLabel3.Location = new System.Drawing.Point(316, 7);
            this.fsguiLabel3.Name = "fsguiLabel3";
            this.fsguiLabel3.Size = new System.Drawing.Size(122, 14);
            this.fsguiLabel3.TabIndex = 13;
            this.fsguiLabel3.Text = "Available Version";
            // 
            // fsguiLabel2
            // 
            this.fsguiLabel2.AutoSize = true;
            this.fsguiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.fsguiLabel2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fsguiLabel2.ForeColor = System.Drawing.Color.White;
            this.fsguiLabel2.Location = new System.Drawing.Point(84, 7);
            this.fsguiLabel2.Name = "fsguiLabel2";
            this.fsguiLabel2.Size = new System.Drawing.Size(46, 14);
            this.fsguiLabel2.TabIndex = 12;
            this.fsguiLabel2.Text = "Model";
            // 
            // lineMidLabel
            // 
            this.lineMidLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lineMidLabel.Location = new System.Drawing.Point(281, 2);
            this.lineMidLabel.Name = "lineMidLabel";
            this.lineMidLabel.Size = new System.Drawing.Size(1, 32);
            this.lineMidLabel.TabIndex = 10;
            // 
            // fsguiLabel1
            // 
            this.fsguiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.fsguiLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fsguiLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fsguiLabel1.Location = new System.Drawing.Point(0, 0);
            this.fsguiLabel1.Name = "fsguiLabel1";
            this.fsguiLabel1.Size = new System.Drawing.Size(792, 34);
            this.fsguiLabel1.TabIndex = 11;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.titleLabel);
            this.topPanel.Controls.Add(this.topRightPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(800, 32);
            this.topPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.titleLabel.Location = new System.Drawing.Point(4, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(132, 14);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = "Firmware Versions";
            // 
            // topRightPanel
            // 
            this.topRightPanel.Controls.Add(this.refreshButton);
            this.topRightPanel.Controls.Add(this.addModelButton);
            this.topRightPanel.Controls.Add(this.removeModelButton);
            this.topRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topRightPanel.Location = new System.Drawing.Point(573, 0);
            this.topRightPanel.Name = "topRightPanel";
            this.topRightPanel.Size = new System.Drawing.Size(227, 32);
            this.topRightPanel.TabIndex = 3;
            // 
            // refreshButton
            // 
            this.refreshButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshButton.Image = global::EvleLix.Properties.Resources.IconRefresh12x12;
            this.refreshButton.Location = new System.Drawing.Point(16, 4);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(101, 25);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshButtonClick);
            // 
            // addModelButton
            // 
            this.addModelButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addModelButton.Image = global::EvleLix.Properties.Resources.IconAdd12x12;
            this.addModelButton.Location = new System.Drawing.Point(123, 4);
            this.addModelButton.Name = "addModelButton";
            this.addModelButton.Size = new System.Drawing.Size(101, 25);
            this.addModelButton.TabIndex = 0;
            this.addModelButton.Text = "Add Model";
            this.addModelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.addModelButton.UseVisualStyleBackColor = true;
            this.addModelButton.Click += new System.EventHandler(this.OnAddModelButtonClick);
            // 
            // removeModelButton
            // 
            this.removeModelButton.Enabled = false;
            this.removeModelButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeModelButton.Location = new System.Drawing.Point(135, 4);
            this.removeModelButton.Name = "removeModelButton";
            this.removeModelButton.Size = new System.Drawing.Size(101, 25);
            this.removeModelButton.TabIndex = 1;
            this.removeModelButton.Text = "Remove Model";
            this.removeModelButton.UseVisualStyleBackColor = true;
            this.removeModelButton.Visible = false;
            this.removeModelButton.Click += new System.EventHandler(this.OnRemoveModelButtonClick);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
            // 
            // MainFrameViewFdsFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.Name = "MainFrameViewFdsFirmware";
            this.mainPanel.ResumeLayout(false);
            this.deviceListPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.topRightPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        private FsguiPanel mainPanel;
        /// <summary>
        /// The selected row, or null; set only by the mouse-down handler and cleared on removal.
        /// </summary>
        private MainFrameViewFdsFirmwareControl fcCurrent = null;
        /// <summary>
        /// Set to false after the first refresh loads the saved model names.
        /// </summary>
        private bool isFirstTimeRefresh = true;

        private System.ComponentModel.IContainer components;
        private FsguiPanel deviceListPanel;
        private FsguiPanel topPanel;
        private FsguiPanel topRightPanel;
        private FsguiButton addModelButton;
        private FsguiButton removeModelButton;
        private FsguiPanel listPanel;
        private FsguiButton refreshButton;
        private FsguiPanel headerPanel;
        private System.Windows.Forms.Label lineMidLabel;
        private FsguiLabel fsguiLabel1;
        private FsguiLabel fsguiLabel3;
        private FsguiLabel fsguiLabel2;
        private FsguiLabel titleLabel;
        private System.Windows.Forms.Timer refreshTimer;

    }
}
