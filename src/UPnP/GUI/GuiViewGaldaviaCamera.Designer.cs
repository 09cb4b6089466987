namespace EvleLix.UPnP.GUI
{
    partial class GuiViewGaldaviaCamera
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mTopPanel = new System.Windows.Forms.Panel();
            this.topRightPanel = new FsguiPanel();
            this.mRefreshButton = new FsguiButton();
            this.titleLabel = new System.Windows.Forms.Label();
            this.mBottomPanel = new System.Windows.Forms.Panel();
            this.mMiddlePanel = new System.Windows.Forms.Panel();
            this.mSearchingPanel = new System.Windows.Forms.Panel();
            this.mSearchingGroupBox = new System.Windows.Forms.GroupBox();
            this.mSearchingProgressBar = new System.Windows.Forms.ProgressBar();
            this.mSearchingLabel = new System.Windows.Forms.Label();
            this.mDeviceListView = new GuiControlDeviceList();
            this.mSearchingTimer = new System.Windows.Forms.Timer(this.components);
            this.mTopPanel.SuspendLayout();
            this.topRightPanel.SuspendLayout();
            this.mMiddlePanel.SuspendLayout();
            this.mSearchingPanel.SuspendLayout();
            this.mSearchingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTopPanel
            // 
            this.mTopPanel.Controls.Add(this.topRightPanel);
            this.mTopPanel.Controls.Add(this.titleLabel);
            this.mTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTopPanel.Location = new System.Drawing.Point(0, 0);
            this.mTopPanel.Name = "mTopPanel";
            this.mTopPanel.Size = new System.Drawing.Size(640, 33);
            this.mTopPanel.TabIndex = 3;
            // 
            // topRightPanel
            // 
            this.topRightPanel.Controls.Add(this.mRefreshButton);
            this.topRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topRightPanel.Location = new System.Drawing.Point(506, 0);
            this.topRightPanel.Name = "topRightPanel";
            this.topRightPanel.Size = new System.Drawing.Size(134, 33);
            this.topRightPanel.TabIndex = 4;
            // 
            // mRefreshButton
            // 
            this.mRefreshButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mRefreshButton.Image = global::EvleLix.Properties.Resources.IconRefresh12x12;
            this.mRefreshButton.Location = new System.Drawing.Point(13, 4);
            this.mRefreshButton.Name = "mRefreshButton";
            this.mRefreshButton.Size = new System.Drawing.Size(118, 25);
            this.mRefreshButton.TabIndex = 2;
            this.mRefreshButton.Text = " Search again";
            this.mRefreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mRefreshButton.UseVisualStyleBackColor = false;
            this.mRefreshButton.Click += new System.EventHandler(this.OnRefreshButtonClick);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.titleLabel.Location = new System.Drawing.Point(3, 7);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(166, 17);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = "GaldaviaCamera Devices";
            // 
            // mBottomPanel
            // 
            this.mBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mBottomPanel.Location = new System.Drawing.Point(0, 432);
            this.mBottomPanel.Name = "mBottomPanel";
            this.mBottomPanel.Size = new System.Drawing.Size(640, 48);
            this.mBottomPanel.TabIndex = 4;
            this.mBottomPanel.Visible = false;
            // 
            // mMiddlePanel
            // 
            this.mMiddlePanel.AutoSize = true;
            this.mMiddlePanel.Controls.Add(this.mSearchingPanel);
            this.mMiddlePanel.Controls.Add(this.mDeviceListView);
            this.mMiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMiddlePanel.Location = new System.Drawing.Point(0, 33);
            this.mMiddlePanel.Name = "mMiddlePanel";
            this.mMiddlePanel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.mMiddlePanel.Size = new System.Drawing.Size(640, 399);
            this.mMiddlePanel.TabIndex = 5;
            this.mMiddlePanel.SizeChanged += new System.EventHandler(this.OnMiddlePanelSizeChanged);
            // 
            // mSearchingPanel
            // 
            this.mSearchingPanel.BackColor = System.Drawing.SystemColors.Info;
            this.mSearchingPanel.Controls.Add(this.mSearchingGroupBox);
            this.mSearchingPanel.Location = new System.Drawing.Point(146, 126);
            this.mSearchingPanel.Name = "mSearchingPanel";
            this.mSearchingPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.mSearchingPanel.Size = new System.Drawing.Size(371, 69);
            this.mSearchingPanel.TabIndex = 2;
            this.mSearchingPanel.Visible = false;
            // 
            // mSearchingGroupBox
            // 
            this.mSearchingGroupBox.Controls.Add(this.mSearchingProgressBar);
            this.mSearchingGroupBox.Controls.Add(this.mSearchingLabel);
            this.mSearchingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchingGroupBox.Location = new System.Drawing.Point(5, 0);
            this.mSearchingGroupBox.Name = "mSearchingGroupBox";
            this.mSearchingGroupBox.Size = new System.Drawing.Size(361, 64);
            this.mSearchingGroupBox.TabIndex = 0;
            this.mSearchingGroupBox.TabStop = false;
            // 
            // mSearchingProgressBar
            // 
            this.mSearchingProgressBar.Location = new System.Drawing.Point(10, 39);
            this.mSearchingProgressBar.Maximum = 3000;
            this.mSearchingProgressBar.Name = "mSearchingProgressBar";
            this.mSearchingProgressBar.Size = new System.Drawing.Size(345, 9);
            this.mSearchingProgressBar.TabIndex = 1;
            // 
            // mSearchingLabel
            // 
            this.mSearchingLabel.AutoSize = true;
            this.mSearchingLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSearchingLabel.ForeColor = System.Drawing.Color.DimGray;
            this.mSearchingLabel.Location = new System.Drawing.Point(7, 20);
            this.mSearchingLabel.Name = "mSearchingLabel";
            this.mSearchingLabel.Size = new System.Drawing.Size(231, 14);
            this.mSearchingLabel.TabIndex = 0;
            this.mSearchingLabel.Text = "Searching GaldaviaCamera Devices ...";
            // 
            // mDeviceListView
            // 
            this.mDeviceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDeviceListView.Location = new System.Drawing.Point(4, 0);
            this.mDeviceListView.Name = "mDeviceListView";
            this.mDeviceListView.Size = new System.Drawing.Size(632, 395);
            this.mDeviceListView.TabIndex = 3;
            // 
            // mSearchingTimer
            // 
            this.mSearchingTimer.Tick += new System.EventHandler(this.OnSearchingTimerTick);
            // 
            // GuiViewGaldaviaCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mMiddlePanel);
            this.Controls.Add(this.mBottomPanel);
            this.Controls.Add(this.mTopPanel);
            this.Name = "GuiViewGaldaviaCamera";
            this.Size = new System.Drawing.Size(640, 480);
            this.mTopPanel.ResumeLayout(false);
            this.mTopPanel.PerformLayout();
            this.topRightPanel.ResumeLayout(false);
            this.mMiddlePanel.ResumeLayout(false);
            this.mSearchingPanel.ResumeLayout(false);
            this.mSearchingGroupBox.ResumeLayout(false);
            this.mSearchingGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel mTopPanel;
        private System.Windows.Forms.Panel mBottomPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel mMiddlePanel;
        private FsguiPanel topRightPanel;
        private FsguiButton mRefreshButton;
        private System.Windows.Forms.Panel mSearchingPanel;
        private GuiControlDeviceList mDeviceListView;
        private System.Windows.Forms.GroupBox mSearchingGroupBox;
        private System.Windows.Forms.Label mSearchingLabel;
        private System.Windows.Forms.ProgressBar mSearchingProgressBar;
        private System.Windows.Forms.Timer mSearchingTimer;
    }
}
