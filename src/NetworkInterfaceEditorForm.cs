/*
 * A modal dialog that edits a ZalnoFenNetworkInterface. A caller passes the interface to
 * ShowAndEditNetworkInterface, which stores it in fgtNetworkInterface and shows the form. The Load
 * handler copies the interface's fields into the controls. If the user presses OK, OkButton_Click
 * copies the control values back, choosing fields by addressing mode. Cancel never runs that
 * handler. The addressing-mode radio buttons share one handler, which shows the panel for the
 * selected mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	public class NetworkInterfaceEditorForm : Form
	{     
        /// <summary>
        /// The interface being edited. Load and OK both read it, and each returns early when it is
        /// null, so a plain ShowDialog without ShowAndEditNetworkInterface shows the form's default
        /// values and writes nothing back.
        /// </summary>
        private ZalnoFenNetworkInterface fgtNetworkInterface;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GroupBox networkGroupBox;
        private PictureBox networkIconPictureBox;
        private Label networkInterfaceNameLbl;
        private Label networkInterfaceNameLabel;
        private Panel networkEditorPanel;
        private TextBox networkDescTextBox;
        private Label networkDescLbl;
        private GroupBox networkAccessGroupBox;
        private RadioButton networkAdminDownRadioButton;
        private RadioButton networkAdminUpRadioButton;
        private Label networkAdminLbl;
        private CheckBox networkAccessTelnetCheckBox;
        private CheckBox networkAccessSnmpCheckBox;
        private CheckBox networkAccessSshCheckBox;
        private CheckBox networkAccessHttpCheckBox;
        private CheckBox networkAccessPingCheckBox;
        private Label networkAccessLbl;
        private CheckBox networkAccessHttpsCheckBox;
        private GroupBox networkAddrGroupBox;
        /// <summary>
        /// The DHCP and PPPoE panels sit at the same position and size, covering the IP and mask
        /// boxes beneath them whenever either panel is visible.
        /// </summary>
        private Panel networkAddrDhcpPanel;
        private CheckBox networkAddrDhcpOverrideDnsCheckBox;
        private CheckBox networkAddrDhcpRetrieveGatewayCheckBox;
        private TextBox networkAddrMaskTextBox;
        private Panel networkAddrPppoePanel;
        private TextBox networkAddrPppoePasswordTextBox;
        private TextBox networkAddrPppoeUsernameTextBox;
        private Label networkAddrPppoePasswordLbl;
        private Label networkAddrPppoeUsernameLbl;
        private CheckBox networkAddrPppoeOverrideDnsCheckBox;
        private CheckBox networkAddrPppoeRetrieveGatewayCheckBox;
        private TextBox networkAddrIpTextBox;
        private Label networkAddrMaskLbl;
        private Label networkAddrIpLbl;
        private RadioButton networkAddrPppoeRadioButton;
        private RadioButton networkAddrDhcpRadioButton;
        private RadioButton networkAddrManualRadioButton;
        private Label networkAddrModeLbl;
        private Panel bottomPanel;
        private Button cancelButton;
        private Button OkButton;
        #endregion
        
        public NetworkInterfaceEditorForm()
		{
			InitializeComponent();
        }


        /// <summary>
        /// The interface must be stored before ShowDialog, because the Load event that reads it
        /// fires during ShowDialog.
        /// </summary>
        public DialogResult ShowAndEditNetworkInterface(ZalnoFenNetworkInterface ni)
        {
            fgtNetworkInterface = ni;
            return this.ShowDialog();
        }

        /// <summary>
        /// Wired to all three addressing radio buttons. In Manual mode both panels are hidden,
        /// which leaves the IP and mask boxes visible.
        /// </summary>
        private void networkAddrModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            networkAddrDhcpPanel.Visible = networkAddrDhcpRadioButton.Checked;
            networkAddrPppoePanel.Visible = networkAddrPppoeRadioButton.Checked;
            // Raises the DHCP panel above its overlapping PPPoE sibling in z-order.
            networkAddrDhcpPanel.BringToFront();
        }

        private void NetworkInterfaceEditorForm_Load(object sender, EventArgs e)
        {
            // Works on a copy of the resource image and treats the colour of pixel (1,1) as the
            // background to make transparent. This runs before the null check, so the icon is
            // processed even when no interface is supplied.
            Bitmap networkIconBitmap = new Bitmap(networkIconPictureBox.Image);
            networkIconBitmap.MakeTransparent(networkIconBitmap.GetPixel(1, 1));
            networkIconPictureBox.Image = networkIconBitmap;

            if (fgtNetworkInterface == null) return;

            ZalnoFenNetworkInterface n = fgtNetworkInterface;

            //1) General
            networkInterfaceNameLabel.Text = n.Name;

            //2) Addressing Mode
            networkAddrManualRadioButton.Checked = (n.AddressingMode == "static");
            // An AddressingMode other than "static", "dhcp" or "pppoe" leaves none of these
            // buttons checked. OK then treats that case as static.
            networkAddrDhcpRadioButton.Checked =  (n.AddressingMode == "dhcp");
            networkAddrPppoeRadioButton.Checked = (n.AddressingMode == "pppoe");
            // Called directly because setting Checked may not raise CheckedChanged when the value
            // is unchanged, which would leave the panels out of step with the mode.
            networkAddrModeRadioButton_CheckedChanged(null, null);

            networkAddrIpTextBox.Text = n.IpAddress;
            networkAddrMaskTextBox.Text = n.NetMask;

            networkAddrDhcpRetrieveGatewayCheckBox.Checked = n.RetrieveGateway;
            networkAddrDhcpOverrideDnsCheckBox.Checked = n.OverrideDns;

            networkAddrPppoeUsernameTextBox.Text = n.Username;
            networkAddrPppoePasswordTextBox.Text = n.Password;
            // The DHCP and PPPoE check boxes mirror the same two fields. OK reads back only the
            // pair belonging to the chosen mode.
            networkAddrPppoeRetrieveGatewayCheckBox.Checked = n.RetrieveGateway;
            networkAddrPppoeOverrideDnsCheckBox.Checked = n.OverrideDns;
            
            //3) Administrative Access
            networkAccessHttpsCheckBox.Checked = n.AdminAccess.Contains(" https ");
            // The surrounding spaces make each match a whole word in the space-padded list that OK
            // builds, so " http " does not match inside " https ".
            networkAccessPingCheckBox.Checked = n.AdminAccess.Contains(" ping ");
            networkAccessHttpCheckBox.Checked = n.AdminAccess.Contains(" http ");
            networkAccessSshCheckBox.Checked = n.AdminAccess.Contains(" ssh ");
            networkAccessSnmpCheckBox.Checked = n.AdminAccess.Contains(" snmp ");
            networkAccessTelnetCheckBox.Checked = n.AdminAccess.Contains(" telnet ");

            //4) Administrative Status
            networkAdminUpRadioButton.Checked = n.AdminStatus.Contains("Up");
            // If AdminStatus contains neither word, both buttons stay unchecked, and OK then saves
            // "Down".
            networkAdminDownRadioButton.Checked = n.AdminStatus.Contains("Down");

            //5) Description
            networkDescTextBox.Text = n.Description;
        }

        /// <summary>
        /// Runs before the dialog closes with OK, which is set as this button's DialogResult.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (fgtNetworkInterface == null) return;
            ZalnoFenNetworkInterface n = fgtNetworkInterface;

            //1) General
            networkInterfaceNameLabel.Text = n.Name;

            //2) Addressing Mode
            if (networkAddrDhcpRadioButton.Checked)
            {
                n.AddressingMode = "dhcp";
                n.IpAddress = "0.0.0.0";
                n.NetMask = "0.0.0.0";
                n.Username = "";
                n.Password = "";
                n.RetrieveGateway = networkAddrDhcpRetrieveGatewayCheckBox.Checked;
                n.OverrideDns = networkAddrDhcpOverrideDnsCheckBox.Checked;
            }
            else if (networkAddrPppoeRadioButton.Checked)
            {
                n.AddressingMode = "pppoe";
                n.IpAddress = "0.0.0.0";
                n.NetMask = "0.0.0.0";
                n.Username = networkAddrPppoeUsernameTextBox.Text;
                n.Password = networkAddrPppoePasswordTextBox.Text;
                n.RetrieveGateway = networkAddrPppoeRetrieveGatewayCheckBox.Checked;
                n.OverrideDns = networkAddrPppoeOverrideDnsCheckBox.Checked;
            }
            else
            {
                // The static branch changes only the address and mask, so Username, Password,
                // RetrieveGateway and OverrideDns keep their earlier values.
                n.AddressingMode = "static";
                n.IpAddress = networkAddrIpTextBox.Text;
                n.NetMask = networkAddrMaskTextBox.Text;
            }

            //3) Administrative Access
            n.AdminAccess = " ";
            // Builds a list padded with spaces, with each keyword followed by a space. For
            // example, HTTPS and SSH checked give " https ssh ", and no boxes checked give " ".
            if (networkAccessHttpsCheckBox.Checked) n.AdminAccess += "https ";
            if (networkAccessPingCheckBox.Checked) n.AdminAccess += "ping ";
            if (networkAccessHttpCheckBox.Checked) n.AdminAccess += "http ";
            if (networkAccessSshCheckBox.Checked) n.AdminAccess += "ssh ";
            if (networkAccessSnmpCheckBox.Checked) n.AdminAccess += "snmp ";
            if (networkAccessTelnetCheckBox.Checked) n.AdminAccess += "telnet ";
            
            //4) Administrative Status
            if (networkAdminUpRadioButton.Checked) n.AdminStatus = "Up";
            else n.AdminStatus = "Down";

            //5) Description
            n.Description = networkDescTextBox.Text;
        }


        #region Windows Forms generated stuff

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // When disposing is true, this releases the designer container's components before
                // the base form cleans up.
                if (disposing)
                {
                    if (components != null) components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkInterfaceEditorForm));
                this.networkGroupBox = new System.Windows.Forms.GroupBox();
                this.networkEditorPanel = new System.Windows.Forms.Panel();
                this.networkDescTextBox = new System.Windows.Forms.TextBox();
                this.networkDescLbl = new System.Windows.Forms.Label();
                this.networkAccessGroupBox = new System.Windows.Forms.GroupBox();
                this.networkAdminDownRadioButton = new System.Windows.Forms.RadioButton();
                this.networkAdminUpRadioButton = new System.Windows.Forms.RadioButton();
                this.networkAdminLbl = new System.Windows.Forms.Label();
                this.networkAccessTelnetCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAccessSnmpCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAccessSshCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAccessHttpCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAccessPingCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAccessLbl = new System.Windows.Forms.Label();
                this.networkAccessHttpsCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAddrGroupBox = new System.Windows.Forms.GroupBox();
                this.networkAddrDhcpPanel = new System.Windows.Forms.Panel();
                this.networkAddrDhcpOverrideDnsCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAddrDhcpRetrieveGatewayCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAddrMaskTextBox = new System.Windows.Forms.TextBox();
                this.networkAddrPppoePanel = new System.Windows.Forms.Panel();
                this.networkAddrPppoePasswordTextBox = new System.Windows.Forms.TextBox();
                this.networkAddrPppoeUsernameTextBox = new System.Windows.Forms.TextBox();
                this.networkAddrPppoePasswordLbl = new System.Windows.Forms.Label();
                this.networkAddrPppoeUsernameLbl = new System.Windows.Forms.Label();
                this.networkAddrPppoeOverrideDnsCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAddrPppoeRetrieveGatewayCheckBox = new System.Windows.Forms.CheckBox();
                this.networkAddrIpTextBox = new System.Windows.Forms.TextBox();
                this.networkAddrMaskLbl = new System.Windows.Forms.Label();
                this.networkAddrIpLbl = new System.Windows.Forms.Label();
                this.networkAddrPppoeRadioButton = new System.Windows.Forms.RadioButton();
                this.networkAddrDhcpRadioButton = new System.Windows.Forms.RadioButton();
                this.networkAddrManualRadioButton = new System.Windows.Forms.RadioButton();
                this.networkAddrModeLbl = new System.Windows.Forms.Label();
                this.networkInterfaceNameLabel = new System.Windows.Forms.Label();
                this.networkIconPictureBox = new System.Windows.Forms.PictureBox();
                this.networkInterfaceNameLbl = new System.Windows.Forms.Label();
                this.bottomPanel = new System.Windows.Forms.Panel();
                this.cancelButton = new System.Windows.Forms.Button();
                this.OkButton = new System.Windows.Forms.Button();
                this.networkGroupBox.SuspendLayout();
                this.networkEditorPanel.SuspendLayout();
                this.networkAccessGroupBox.SuspendLayout();
                this.networkAddrGroupBox.SuspendLayout();
                this.networkAddrDhcpPanel.SuspendLayout();
                this.networkAddrPppoePanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.networkIconPictureBox)).BeginInit();
                this.bottomPanel.SuspendLayout();
                this.SuspendLayout();
                // 
                // networkGroupBox
                // 
                this.networkGroupBox.Controls.Add(this.networkEditorPanel);
                this.networkGroupBox.Controls.Add(this.networkInterfaceNameLabel);
                this.networkGroupBox.Controls.Add(this.networkIconPictureBox);
                this.networkGroupBox.Controls.Add(this.networkInterfaceNameLbl);
                this.networkGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkGroupBox.Location = new System.Drawing.Point(8, 4);
                this.networkGroupBox.Name = "networkGroupBox";
                this.networkGroupBox.Size = new System.Drawing.Size(656, 318);
                this.networkGroupBox.TabIndex = 5;
                this.networkGroupBox.TabStop = false;
                this.networkGroupBox.Text = "Network Interface";
                // 
                // networkEditorPanel
                // 
                this.networkEditorPanel.Controls.Add(this.networkDescTextBox);
                this.networkEditorPanel.Controls.Add(this.networkDescLbl);
                this.networkEditorPanel.Controls.Add(this.networkAccessGroupBox);
                this.networkEditorPanel.Controls.Add(this.networkAddrGroupBox);
                this.networkEditorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.networkEditorPanel.Location = new System.Drawing.Point(3, 58);
                this.networkEditorPanel.Name = "networkEditorPanel";
                this.networkEditorPanel.Size = new System.Drawing.Size(650, 257);
                this.networkEditorPanel.TabIndex = 19;
                // 
                // networkDescTextBox
                // 
                this.networkDescTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkDescTextBox.Location = new System.Drawing.Point(189, 223);
                this.networkDescTextBox.MaxLength = 63;
                this.networkDescTextBox.Name = "networkDescTextBox";
                this.networkDescTextBox.Size = new System.Drawing.Size(454, 22);
                this.networkDescTextBox.TabIndex = 21;
                // 
                // networkDescLbl
                // 
                this.networkDescLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkDescLbl.Location = new System.Drawing.Point(7, 222);
                this.networkDescLbl.Name = "networkDescLbl";
                this.networkDescLbl.Size = new System.Drawing.Size(176, 22);
                this.networkDescLbl.TabIndex = 20;
                this.networkDescLbl.Text = "Description (63 characters):";
                this.networkDescLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAccessGroupBox
                // 
                this.networkAccessGroupBox.Controls.Add(this.networkAdminDownRadioButton);
                this.networkAccessGroupBox.Controls.Add(this.networkAdminUpRadioButton);
                this.networkAccessGroupBox.Controls.Add(this.networkAdminLbl);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessTelnetCheckBox);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessSnmpCheckBox);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessSshCheckBox);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessHttpCheckBox);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessPingCheckBox);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessLbl);
                this.networkAccessGroupBox.Controls.Add(this.networkAccessHttpsCheckBox);
                this.networkAccessGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessGroupBox.Location = new System.Drawing.Point(9, 110);
                this.networkAccessGroupBox.Name = "networkAccessGroupBox";
                this.networkAccessGroupBox.Size = new System.Drawing.Size(634, 87);
                this.networkAccessGroupBox.TabIndex = 19;
                this.networkAccessGroupBox.TabStop = false;
                // 
                // networkAdminDownRadioButton
                // 
                this.networkAdminDownRadioButton.AutoSize = true;
                this.networkAdminDownRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAdminDownRadioButton.Location = new System.Drawing.Point(258, 48);
                this.networkAdminDownRadioButton.Name = "networkAdminDownRadioButton";
                this.networkAdminDownRadioButton.Size = new System.Drawing.Size(60, 20);
                this.networkAdminDownRadioButton.TabIndex = 16;
                this.networkAdminDownRadioButton.TabStop = true;
                this.networkAdminDownRadioButton.Text = "Down";
                this.networkAdminDownRadioButton.UseVisualStyleBackColor = true;
                // 
                // networkAdminUpRadioButton
                // 
                this.networkAdminUpRadioButton.AutoSize = true;
                this.networkAdminUpRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAdminUpRadioButton.Location = new System.Drawing.Point(180, 48);
                this.networkAdminUpRadioButton.Name = "networkAdminUpRadioButton";
                this.networkAdminUpRadioButton.Size = new System.Drawing.Size(44, 20);
                this.networkAdminUpRadioButton.TabIndex = 15;
                this.networkAdminUpRadioButton.TabStop = true;
                this.networkAdminUpRadioButton.Text = "Up";
                this.networkAdminUpRadioButton.UseVisualStyleBackColor = true;
                // 
                // networkAdminLbl
                // 
                this.networkAdminLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAdminLbl.Location = new System.Drawing.Point(10, 48);
                this.networkAdminLbl.Name = "networkAdminLbl";
                this.networkAdminLbl.Size = new System.Drawing.Size(164, 20);
                this.networkAdminLbl.TabIndex = 14;
                this.networkAdminLbl.Text = "Administrative Status:";
                this.networkAdminLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAccessTelnetCheckBox
                // 
                this.networkAccessTelnetCheckBox.AutoSize = true;
                this.networkAccessTelnetCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessTelnetCheckBox.Location = new System.Drawing.Point(522, 19);
                this.networkAccessTelnetCheckBox.Name = "networkAccessTelnetCheckBox";
                this.networkAccessTelnetCheckBox.Size = new System.Drawing.Size(80, 20);
                this.networkAccessTelnetCheckBox.TabIndex = 13;
                this.networkAccessTelnetCheckBox.Text = "TELNET";
                this.networkAccessTelnetCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAccessSnmpCheckBox
                // 
                this.networkAccessSnmpCheckBox.AutoSize = true;
                this.networkAccessSnmpCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessSnmpCheckBox.Location = new System.Drawing.Point(451, 19);
                this.networkAccessSnmpCheckBox.Name = "networkAccessSnmpCheckBox";
                this.networkAccessSnmpCheckBox.Size = new System.Drawing.Size(66, 20);
                this.networkAccessSnmpCheckBox.TabIndex = 12;
                this.networkAccessSnmpCheckBox.Text = "SNMP";
                this.networkAccessSnmpCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAccessSshCheckBox
                // 
                this.networkAccessSshCheckBox.AutoSize = true;
                this.networkAccessSshCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessSshCheckBox.Location = new System.Drawing.Point(391, 19);
                this.networkAccessSshCheckBox.Name = "networkAccessSshCheckBox";
                this.networkAccessSshCheckBox.Size = new System.Drawing.Size(55, 20);
                this.networkAccessSshCheckBox.TabIndex = 11;
                this.networkAccessSshCheckBox.Text = "SSH";
                this.networkAccessSshCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAccessHttpCheckBox
                // 
                this.networkAccessHttpCheckBox.AutoSize = true;
                this.networkAccessHttpCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessHttpCheckBox.Location = new System.Drawing.Point(322, 19);
                this.networkAccessHttpCheckBox.Name = "networkAccessHttpCheckBox";
                this.networkAccessHttpCheckBox.Size = new System.Drawing.Size(64, 20);
                this.networkAccessHttpCheckBox.TabIndex = 10;
                this.networkAccessHttpCheckBox.Text = "HTTP";
                this.networkAccessHttpCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAccessPingCheckBox
                // 
                this.networkAccessPingCheckBox.AutoSize = true;
                this.networkAccessPingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessPingCheckBox.Location = new System.Drawing.Point(258, 19);
                this.networkAccessPingCheckBox.Name = "networkAccessPingCheckBox";
                this.networkAccessPingCheckBox.Size = new System.Drawing.Size(59, 20);
                this.networkAccessPingCheckBox.TabIndex = 9;
                this.networkAccessPingCheckBox.Text = "PING";
                this.networkAccessPingCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAccessLbl
                // 
                this.networkAccessLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessLbl.Location = new System.Drawing.Point(10, 18);
                this.networkAccessLbl.Name = "networkAccessLbl";
                this.networkAccessLbl.Size = new System.Drawing.Size(164, 20);
                this.networkAccessLbl.TabIndex = 8;
                this.networkAccessLbl.Text = "Administrative Access:";
                this.networkAccessLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAccessHttpsCheckBox
                // 
                this.networkAccessHttpsCheckBox.AutoSize = true;
                this.networkAccessHttpsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAccessHttpsCheckBox.Location = new System.Drawing.Point(180, 19);
                this.networkAccessHttpsCheckBox.Name = "networkAccessHttpsCheckBox";
                this.networkAccessHttpsCheckBox.Size = new System.Drawing.Size(73, 20);
                this.networkAccessHttpsCheckBox.TabIndex = 7;
                this.networkAccessHttpsCheckBox.Text = "HTTPS";
                this.networkAccessHttpsCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAddrGroupBox
                // 
                this.networkAddrGroupBox.Controls.Add(this.networkAddrDhcpPanel);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrPppoePanel);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrMaskTextBox);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrIpTextBox);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrMaskLbl);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrIpLbl);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrPppoeRadioButton);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrDhcpRadioButton);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrManualRadioButton);
                this.networkAddrGroupBox.Controls.Add(this.networkAddrModeLbl);
                this.networkAddrGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrGroupBox.Location = new System.Drawing.Point(9, 3);
                this.networkAddrGroupBox.Name = "networkAddrGroupBox";
                this.networkAddrGroupBox.Size = new System.Drawing.Size(634, 106);
                this.networkAddrGroupBox.TabIndex = 18;
                this.networkAddrGroupBox.TabStop = false;
                // 
                // networkAddrDhcpPanel
                // 
                this.networkAddrDhcpPanel.Controls.Add(this.networkAddrDhcpOverrideDnsCheckBox);
                this.networkAddrDhcpPanel.Controls.Add(this.networkAddrDhcpRetrieveGatewayCheckBox);
                this.networkAddrDhcpPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrDhcpPanel.Location = new System.Drawing.Point(4, 42);
                this.networkAddrDhcpPanel.Name = "networkAddrDhcpPanel";
                this.networkAddrDhcpPanel.Size = new System.Drawing.Size(624, 60);
                this.networkAddrDhcpPanel.TabIndex = 20;
                // 
                // networkAddrDhcpOverrideDnsCheckBox
                // 
                this.networkAddrDhcpOverrideDnsCheckBox.AutoSize = true;
                this.networkAddrDhcpOverrideDnsCheckBox.Location = new System.Drawing.Point(176, 33);
                this.networkAddrDhcpOverrideDnsCheckBox.Name = "networkAddrDhcpOverrideDnsCheckBox";
                this.networkAddrDhcpOverrideDnsCheckBox.Size = new System.Drawing.Size(157, 20);
                this.networkAddrDhcpOverrideDnsCheckBox.TabIndex = 1;
                this.networkAddrDhcpOverrideDnsCheckBox.Text = "Override internal DNS";
                this.networkAddrDhcpOverrideDnsCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAddrDhcpRetrieveGatewayCheckBox
                // 
                this.networkAddrDhcpRetrieveGatewayCheckBox.AutoSize = true;
                this.networkAddrDhcpRetrieveGatewayCheckBox.Location = new System.Drawing.Point(176, 5);
                this.networkAddrDhcpRetrieveGatewayCheckBox.Name = "networkAddrDhcpRetrieveGatewayCheckBox";
                this.networkAddrDhcpRetrieveGatewayCheckBox.Size = new System.Drawing.Size(245, 20);
                this.networkAddrDhcpRetrieveGatewayCheckBox.TabIndex = 0;
                this.networkAddrDhcpRetrieveGatewayCheckBox.Text = "Retrieve default gateway from server";
                this.networkAddrDhcpRetrieveGatewayCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAddrMaskTextBox
                // 
                this.networkAddrMaskTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrMaskTextBox.Location = new System.Drawing.Point(180, 73);
                this.networkAddrMaskTextBox.Name = "networkAddrMaskTextBox";
                this.networkAddrMaskTextBox.Size = new System.Drawing.Size(314, 22);
                this.networkAddrMaskTextBox.TabIndex = 19;
                // 
                // networkAddrPppoePanel
                // 
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoePasswordTextBox);
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoeUsernameTextBox);
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoePasswordLbl);
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoeUsernameLbl);
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoeOverrideDnsCheckBox);
                this.networkAddrPppoePanel.Controls.Add(this.networkAddrPppoeRetrieveGatewayCheckBox);
                this.networkAddrPppoePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoePanel.Location = new System.Drawing.Point(4, 42);
                this.networkAddrPppoePanel.Name = "networkAddrPppoePanel";
                this.networkAddrPppoePanel.Size = new System.Drawing.Size(624, 60);
                this.networkAddrPppoePanel.TabIndex = 21;
                // 
                // networkAddrPppoePasswordTextBox
                // 
                this.networkAddrPppoePasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoePasswordTextBox.Location = new System.Drawing.Point(176, 31);
                this.networkAddrPppoePasswordTextBox.Name = "networkAddrPppoePasswordTextBox";
                this.networkAddrPppoePasswordTextBox.PasswordChar = '*';
                this.networkAddrPppoePasswordTextBox.Size = new System.Drawing.Size(161, 22);
                this.networkAddrPppoePasswordTextBox.TabIndex = 5;
                // 
                // networkAddrPppoeUsernameTextBox
                // 
                this.networkAddrPppoeUsernameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoeUsernameTextBox.Location = new System.Drawing.Point(176, 3);
                this.networkAddrPppoeUsernameTextBox.Name = "networkAddrPppoeUsernameTextBox";
                this.networkAddrPppoeUsernameTextBox.Size = new System.Drawing.Size(161, 22);
                this.networkAddrPppoeUsernameTextBox.TabIndex = 4;
                // 
                // networkAddrPppoePasswordLbl
                // 
                this.networkAddrPppoePasswordLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoePasswordLbl.Location = new System.Drawing.Point(53, 32);
                this.networkAddrPppoePasswordLbl.Name = "networkAddrPppoePasswordLbl";
                this.networkAddrPppoePasswordLbl.Size = new System.Drawing.Size(117, 20);
                this.networkAddrPppoePasswordLbl.TabIndex = 3;
                this.networkAddrPppoePasswordLbl.Text = "Password:";
                this.networkAddrPppoePasswordLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAddrPppoeUsernameLbl
                // 
                this.networkAddrPppoeUsernameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoeUsernameLbl.Location = new System.Drawing.Point(61, 4);
                this.networkAddrPppoeUsernameLbl.Name = "networkAddrPppoeUsernameLbl";
                this.networkAddrPppoeUsernameLbl.Size = new System.Drawing.Size(109, 20);
                this.networkAddrPppoeUsernameLbl.TabIndex = 2;
                this.networkAddrPppoeUsernameLbl.Text = "Username:";
                this.networkAddrPppoeUsernameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAddrPppoeOverrideDnsCheckBox
                // 
                this.networkAddrPppoeOverrideDnsCheckBox.AutoSize = true;
                this.networkAddrPppoeOverrideDnsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoeOverrideDnsCheckBox.Location = new System.Drawing.Point(372, 32);
                this.networkAddrPppoeOverrideDnsCheckBox.Name = "networkAddrPppoeOverrideDnsCheckBox";
                this.networkAddrPppoeOverrideDnsCheckBox.Size = new System.Drawing.Size(157, 20);
                this.networkAddrPppoeOverrideDnsCheckBox.TabIndex = 1;
                this.networkAddrPppoeOverrideDnsCheckBox.Text = "Override internal DNS";
                this.networkAddrPppoeOverrideDnsCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAddrPppoeRetrieveGatewayCheckBox
                // 
                this.networkAddrPppoeRetrieveGatewayCheckBox.AutoSize = true;
                this.networkAddrPppoeRetrieveGatewayCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoeRetrieveGatewayCheckBox.Location = new System.Drawing.Point(372, 4);
                this.networkAddrPppoeRetrieveGatewayCheckBox.Name = "networkAddrPppoeRetrieveGatewayCheckBox";
                this.networkAddrPppoeRetrieveGatewayCheckBox.Size = new System.Drawing.Size(245, 20);
                this.networkAddrPppoeRetrieveGatewayCheckBox.TabIndex = 0;
                this.networkAddrPppoeRetrieveGatewayCheckBox.Text = "Retrieve default gateway from server";
                this.networkAddrPppoeRetrieveGatewayCheckBox.UseVisualStyleBackColor = true;
                // 
                // networkAddrIpTextBox
                // 
                this.networkAddrIpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrIpTextBox.Location = new System.Drawing.Point(180, 45);
                this.networkAddrIpTextBox.Name = "networkAddrIpTextBox";
                this.networkAddrIpTextBox.Size = new System.Drawing.Size(314, 22);
                this.networkAddrIpTextBox.TabIndex = 18;
                // 
                // networkAddrMaskLbl
                // 
                this.networkAddrMaskLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrMaskLbl.Location = new System.Drawing.Point(13, 73);
                this.networkAddrMaskLbl.Name = "networkAddrMaskLbl";
                this.networkAddrMaskLbl.Size = new System.Drawing.Size(161, 22);
                this.networkAddrMaskLbl.TabIndex = 17;
                this.networkAddrMaskLbl.Text = "Mask:";
                this.networkAddrMaskLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAddrIpLbl
                // 
                this.networkAddrIpLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrIpLbl.Location = new System.Drawing.Point(16, 45);
                this.networkAddrIpLbl.Name = "networkAddrIpLbl";
                this.networkAddrIpLbl.Size = new System.Drawing.Size(158, 22);
                this.networkAddrIpLbl.TabIndex = 16;
                this.networkAddrIpLbl.Text = "IP Address:";
                this.networkAddrIpLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkAddrPppoeRadioButton
                // 
                this.networkAddrPppoeRadioButton.AutoSize = true;
                this.networkAddrPppoeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrPppoeRadioButton.Location = new System.Drawing.Point(376, 16);
                this.networkAddrPppoeRadioButton.Name = "networkAddrPppoeRadioButton";
                this.networkAddrPppoeRadioButton.Size = new System.Drawing.Size(70, 20);
                this.networkAddrPppoeRadioButton.TabIndex = 15;
                this.networkAddrPppoeRadioButton.TabStop = true;
                this.networkAddrPppoeRadioButton.Text = "PPPoE";
                this.networkAddrPppoeRadioButton.UseVisualStyleBackColor = true;
                this.networkAddrPppoeRadioButton.CheckedChanged += new System.EventHandler(this.networkAddrModeRadioButton_CheckedChanged);
                // 
                // networkAddrDhcpRadioButton
                // 
                this.networkAddrDhcpRadioButton.AutoSize = true;
                this.networkAddrDhcpRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrDhcpRadioButton.Location = new System.Drawing.Point(281, 16);
                this.networkAddrDhcpRadioButton.Name = "networkAddrDhcpRadioButton";
                this.networkAddrDhcpRadioButton.Size = new System.Drawing.Size(64, 20);
                this.networkAddrDhcpRadioButton.TabIndex = 14;
                this.networkAddrDhcpRadioButton.TabStop = true;
                this.networkAddrDhcpRadioButton.Text = "DHCP";
                this.networkAddrDhcpRadioButton.UseVisualStyleBackColor = true;
                this.networkAddrDhcpRadioButton.CheckedChanged += new System.EventHandler(this.networkAddrModeRadioButton_CheckedChanged);
                // 
                // networkAddrManualRadioButton
                // 
                this.networkAddrManualRadioButton.AutoSize = true;
                this.networkAddrManualRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrManualRadioButton.Location = new System.Drawing.Point(180, 16);
                this.networkAddrManualRadioButton.Name = "networkAddrManualRadioButton";
                this.networkAddrManualRadioButton.Size = new System.Drawing.Size(70, 20);
                this.networkAddrManualRadioButton.TabIndex = 13;
                this.networkAddrManualRadioButton.TabStop = true;
                this.networkAddrManualRadioButton.Text = "Manual";
                this.networkAddrManualRadioButton.UseVisualStyleBackColor = true;
                this.networkAddrManualRadioButton.CheckedChanged += new System.EventHandler(this.networkAddrModeRadioButton_CheckedChanged);
                // 
                // networkAddrModeLbl
                // 
                this.networkAddrModeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkAddrModeLbl.Location = new System.Drawing.Point(19, 15);
                this.networkAddrModeLbl.Name = "networkAddrModeLbl";
                this.networkAddrModeLbl.Size = new System.Drawing.Size(155, 22);
                this.networkAddrModeLbl.TabIndex = 12;
                this.networkAddrModeLbl.Text = "Addressing Mode:";
                this.networkAddrModeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // networkInterfaceNameLabel
                // 
                this.networkInterfaceNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkInterfaceNameLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                this.networkInterfaceNameLabel.Location = new System.Drawing.Point(122, 27);
                this.networkInterfaceNameLabel.Name = "networkInterfaceNameLabel";
                this.networkInterfaceNameLabel.Size = new System.Drawing.Size(517, 22);
                this.networkInterfaceNameLabel.TabIndex = 18;
                this.networkInterfaceNameLabel.Text = "Internal (00:09:0F:52:81:7A)";
                this.networkInterfaceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // networkIconPictureBox
                // 
                this.networkIconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkIconPictureBox.Image")));
                this.networkIconPictureBox.Location = new System.Drawing.Point(12, 22);
                this.networkIconPictureBox.Name = "networkIconPictureBox";
                this.networkIconPictureBox.Size = new System.Drawing.Size(32, 32);
                this.networkIconPictureBox.TabIndex = 15;
                this.networkIconPictureBox.TabStop = false;
                // 
                // networkInterfaceNameLbl
                // 
                this.networkInterfaceNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.networkInterfaceNameLbl.Location = new System.Drawing.Point(46, 27);
                this.networkInterfaceNameLbl.Name = "networkInterfaceNameLbl";
                this.networkInterfaceNameLbl.Size = new System.Drawing.Size(70, 22);
                this.networkInterfaceNameLbl.TabIndex = 1;
                this.networkInterfaceNameLbl.Text = "Name:";
                this.networkInterfaceNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // bottomPanel
                // 
                this.bottomPanel.Controls.Add(this.cancelButton);
                this.bottomPanel.Controls.Add(this.OkButton);
                this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.bottomPanel.Location = new System.Drawing.Point(0, 325);
                this.bottomPanel.Name = "bottomPanel";
                this.bottomPanel.Size = new System.Drawing.Size(671, 38);
                this.bottomPanel.TabIndex = 6;
                // 
                // CancelButton
                // 
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Location = new System.Drawing.Point(554, 3);
                this.cancelButton.Name = "CancelButton";
                this.cancelButton.Size = new System.Drawing.Size(110, 27);
                this.cancelButton.TabIndex = 1;
                this.cancelButton.Text = "Cancel";
                this.cancelButton.UseVisualStyleBackColor = true;
                // 
                // OkButton
                // 
                this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.OkButton.Location = new System.Drawing.Point(438, 3);
                this.OkButton.Name = "OkButton";
                this.OkButton.Size = new System.Drawing.Size(110, 27);
                this.OkButton.TabIndex = 0;
                this.OkButton.Text = "OK";
                this.OkButton.UseVisualStyleBackColor = true;
                this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
                // 
                // NetworkInterfaceEditorForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(671, 363);
                this.Controls.Add(this.bottomPanel);
                this.Controls.Add(this.networkGroupBox);
                this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Margin = new System.Windows.Forms.Padding(4);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "NetworkInterfaceEditorForm";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "Edit Network Interface";
                this.Load += new System.EventHandler(this.NetworkInterfaceEditorForm_Load);
                this.networkGroupBox.ResumeLayout(false);
                this.networkEditorPanel.ResumeLayout(false);
                this.networkEditorPanel.PerformLayout();
                this.networkAccessGroupBox.ResumeLayout(false);
                this.networkAccessGroupBox.PerformLayout();
                this.networkAddrGroupBox.ResumeLayout(false);
                this.networkAddrGroupBox.PerformLayout();
                this.networkAddrDhcpPanel.ResumeLayout(false);
                this.networkAddrDhcpPanel.PerformLayout();
                this.networkAddrPppoePanel.ResumeLayout(false);
                this.networkAddrPppoePanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.networkIconPictureBox)).EndInit();
                this.bottomPanel.ResumeLayout(false);
                this.ResumeLayout(false);

            }

            #endregion

    }

}
