namespace EvleLix.UPnP.GUI
{
    partial class GuiControlDeviceList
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
            this.mDeviceListView = new FsguiListView();
            this.mColumnHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.mColumnHeaderDeviceName = new System.Windows.Forms.ColumnHeader();
            this.mColumnHeaderIpAddress = new System.Windows.Forms.ColumnHeader();
            this.mColumnHeaderMacAddress = new System.Windows.Forms.ColumnHeader();
            this.mColumnHeaderModelName = new System.Windows.Forms.ColumnHeader();
            this.mColumnHeaderFirmware = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mDeviceListView
            // 
            this.mDeviceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderNo,
            this.mColumnHeaderDeviceName,
            this.mColumnHeaderIpAddress,
            this.mColumnHeaderMacAddress,
            this.mColumnHeaderModelName,
            this.mColumnHeaderFirmware});
            this.mDeviceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDeviceListView.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDeviceListView.FullRowSelect = true;
            this.mDeviceListView.GridLines = true;
            this.mDeviceListView.HoverSelection = true;
            this.mDeviceListView.LabelWrap = false;
            this.mDeviceListView.Location = new System.Drawing.Point(0, 0);
            this.mDeviceListView.MultiSelect = false;
            this.mDeviceListView.Name = "mDeviceListView";
            this.mDeviceListView.Size = new System.Drawing.Size(614, 433);
            this.mDeviceListView.TabIndex = 2;
            this.mDeviceListView.UseCompatibleStateImageBehavior = false;
            this.mDeviceListView.View = System.Windows.Forms.View.Details;
            this.mDeviceListView.ItemActivate += new System.EventHandler(this.OnDeviceListViewItemActivate);
            this.mDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnDeviceListViewColumnClick);
            // 
            // mColumnHeaderNo
            // 
            this.mColumnHeaderNo.Tag = "No";
            this.mColumnHeaderNo.Text = "No";
            this.mColumnHeaderNo.Width = 35;
            // 
            // mColumnHeaderDeviceName
            // 
            this.mColumnHeaderDeviceName.Tag = "DeviceName";
            this.mColumnHeaderDeviceName.Text = "Device Name";
            this.mColumnHeaderDeviceName.Width = 150;
            // 
            // mColumnHeaderIpAddress
            // 
            this.mColumnHeaderIpAddress.Tag = "IpAddress";
            this.mColumnHeaderIpAddress.Text = "IP Address";
            this.mColumnHeaderIpAddress.Width = 140;
            // 
            // mColumnHeaderMacAddress
            // 
            this.mColumnHeaderMacAddress.Tag = "MacAddress";
            this.mColumnHeaderMacAddress.Text = "MAC Address";
            this.mColumnHeaderMacAddress.Width = 140;
            // 
            // mColumnHeaderModelName
            // 
            this.mColumnHeaderModelName.Tag = "ModelName";
            this.mColumnHeaderModelName.Text = "Model Name";
            this.mColumnHeaderModelName.Width = 150;
            // 
            // mColumnHeaderFirmware
            // 
            this.mColumnHeaderFirmware.Tag = "Firmware";
            this.mColumnHeaderFirmware.Text = "Firmware";
            this.mColumnHeaderFirmware.Width = 200;
            // 
            // GuiControlDeviceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mDeviceListView);
            this.Name = "GuiControlDeviceList";
            this.Size = new System.Drawing.Size(614, 433);
            this.ResumeLayout(false);
        }

        #endregion

        private FsguiListView mDeviceListView;
        private System.Windows.Forms.ColumnHeader mColumnHeaderNo;
        private System.Windows.Forms.ColumnHeader mColumnHeaderDeviceName;
        private System.Windows.Forms.ColumnHeader mColumnHeaderIpAddress;
        private System.Windows.Forms.ColumnHeader mColumnHeaderMacAddress;
        private System.Windows.Forms.ColumnHeader mColumnHeaderModelName;
        private System.Windows.Forms.ColumnHeader mColumnHeaderFirmware;
    }
}
