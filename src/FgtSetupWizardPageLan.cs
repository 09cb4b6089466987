/*
 * Provides the LAN settings page of a setup wizard, built on the FgtSetupWizardPage base, where
 * the user enters a LAN IP address, netmask, optional DHCP range and optional WiFi bridge
 * settings. The caller reads and writes the field values through the string and bool properties,
 * and uses WifiVisible to reveal the WiFi panel. DoValidating checks the IP, then the mask, then
 * the DHCP range, and finally the WiFi fields through DoWifiValidating. It stops at the first
 * failure with an error box.
 */
namespace EvleLix
{
	using System;
	using System.Net;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class FgtSetupWizardPageLan : FgtSetupWizardPage
	{
		/// <summary>
		/// Only released in Dispose; InitializeComponent never assigns it, so it stays null here.
		/// </summary>
		private IContainer components = null;
		private WizardPictureBox lanPictureBox;
		private WizardLabel ipLabel;
		private WizardTextBox ipTextBox;
		private WizardLabel maskLabel;
		private WizardTextBox maskTextBox;
		private WizardCheckBox dhcpCheckBox;
		private WizardLabel dhcpIpRangeLabel;
		private WizardTextBox dhcpStartIpTextBox;
		private WizardLabel dhcpToLabel;
		private WizardTextBox dhcpEndIpTextBox;
		private Panel wifiPanel;
		private WizardCheckBox wifiBridgedCheckBox;
		private WizardLabel ssidLabel;
		private WizardTextBox ssidTextBox;
		private WizardLabel securityModeLabel;
		private WizardRadioButton wpaRadioButton;
		private WizardLabel passwordLabel;
		private WizardTextBox passwordTextBox;
		private WizardLabel passwordLengthLabel;

		public FgtSetupWizardPageLan()
		  : base()
		{
			InitializeComponent();
		}

		public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
		{
			// Null or LorlaVan models keep the default LAN labels.
			if (fgt == null) {
				return;
			}

			if (fgt.IsLorlaVan()) {
				return;
			}

			// Only high-end wizard types rename the labels, using the display name of the model's
			// LAN interface.
			if (fgt.IsWizardTypeHighEnd()) {
				string lanIf = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.LanInterface);
				ipLabel.Text = lanIf + " IP Address:";
				maskLabel.Text = lanIf + " Netmask:";
				dhcpCheckBox.Text = "Enable DHCP Server on " + lanIf;
			}

		}

		public Image LanPictureBoxImage
		{
			set { this.lanPictureBox.Image = value; }
		}

		public string Ip
		{
			get { return this.ipTextBox.Text; }
			set { this.ipTextBox.Text = value; }
		}

		public string Mask
		{
			get { return this.maskTextBox.Text; }
			set { this.maskTextBox.Text = value; }
		}

		public bool DhcpEnabled
		{
			get { return this.dhcpCheckBox.Checked; }
			set { this.dhcpCheckBox.Checked = value; }
		}

		public string DhcpStartIp
		{
			get { return this.dhcpStartIpTextBox.Text; }
			set { this.dhcpStartIpTextBox.Text = value; }
		}

		public string DhcpEndIp
		{
			get { return this.dhcpEndIpTextBox.Text; }
			set { this.dhcpEndIpTextBox.Text = value; }
		}

		/// <summary>
		/// Keeps the range boxes usable only while DHCP is checked; the designer starts both
		/// disabled to match an unchecked box.
		/// </summary>
		private void OnDhcpCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			bool dhcpEnabled = this.dhcpCheckBox.Checked;
			this.dhcpStartIpTextBox.Enabled = dhcpEnabled;
			this.dhcpEndIpTextBox.Enabled = dhcpEnabled;
		}

		public bool WifiVisible
		{
			get { return this.wifiPanel.Visible; }
			// Showing the WiFi panel forces DHCP on and locks the checkbox. Setting Checked fires
			// OnDhcpCheckBoxCheckedChanged, which enables the range boxes. Hiding the panel
			// unlocks the checkbox but leaves its checked state as it was.
			set
			{
				this.wifiPanel.Visible = value;
				this.wifiPanel.Enabled = value;
				if (value) {
					this.dhcpCheckBox.Checked = true;
					this.dhcpCheckBox.Enabled = false;
				} else {
					this.dhcpCheckBox.Enabled = true;
				}
			}
		}

		public bool WifiBridged
		{
			// Reads false whenever the panel is disabled, as after WifiVisible = false, even if
			// the checkbox is still ticked.
			get { return this.wifiPanel.Enabled && this.wifiBridgedCheckBox.Checked; }
			set { this.wifiBridgedCheckBox.Checked = value; }
		}

		public bool WifiEnabled
		{
			get { return this.wifiPanel.Enabled && this.wifiBridgedCheckBox.Checked; }
			set { this.wifiBridgedCheckBox.Checked = value; }
		}

		public string WifiSsid
		{
			get { return this.ssidTextBox.Text; }
			set { this.ssidTextBox.Text = value; }
		}

		public string WifiSecurityMode
		{
			get { return "wpa"; }   // only supports wpa
			set { }
		}

		public string WifiPassPhrase
		{
			get { return this.passwordTextBox.Text; }
			set { this.passwordTextBox.Text = value; }
		}

		/// <summary>
		/// Returns true at once while the panel is hidden. Otherwise the base passphrase check runs
		/// first, then the SSID and length checks, which only apply when bridging is on.
		/// </summary>
		public bool DoWifiValidating()
		{
			if (!this.WifiVisible) {
				return true;
			}

			if (!DoPasswordValidating(WifiPassPhrase)) {
				return false;
			}

			if (this.WifiBridged && this.WifiSsid.Length < 1) {
				MessageBox.Show("Wireless network name (SSID) is invalid. The SSID can not be blank."
					, "Invalid SSID", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A failed Focus call is ignored, so the method still reports the failure.
				try { this.ssidTextBox.Focus(); } catch (Exception) { }
				return false;
			}

			if (this.WifiBridged && this.WifiPassPhrase.Length < 8) {
				MessageBox.Show("Security passphrase is invalid. The passphrase must be 8 to 63 characters long."
					, "Invalid Passphrase", MessageBoxButtons.OK, MessageBoxIcon.Error);
				try { this.passwordTextBox.Focus(); } catch (Exception) { }
				return false;
			}

			return true;
		}

		public override bool DoValidating()
		{
			uint ip = 0, mask = 0;

			ip = AppHelper.IPv4AddressToUint32(this.Ip);
			// Rejects 0, all ones and any value whose top eight bits are zero.
			if (ip == 0 || ip == uint.MaxValue || (ip & 0xFF000000) == 0) {
				MessageBox.Show("LAN IP address is invalid."
					, "Invalid IP Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			mask = AppHelper.IPv4AddressToUint32(this.Mask);
			// The mask must be nonzero, not all ones, and have its top bit set, so 0xFFFFFF00
			// passes and 0x000000FF fails.
			if (mask == 0 || mask == uint.MaxValue || (mask & 0x80000000) == 0) {
				MessageBox.Show("LAN subnet mask is invalid."
					, "Invalid Subnet Mask", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (!DoIpAddressValidating(this.Ip)) {
				return false;
			}

			if (!DoNetMaskValidating(this.Mask)) {
				return false;
			}

			if (this.DhcpEnabled) {
				if (!DoIpAddressValidating(this.DhcpStartIp)) {
					return false;
				}
				if (!DoIpAddressValidating(this.DhcpEndIp)) {
					return false;
				}

				bool isDhcpIpRangeValid = false;
				// IPAddress.Parse throws on bad text. The catch leaves the flag false, so the same
				// range error is shown.
				try {
					IPAddress startIpv4 = IPAddress.Parse(this.DhcpStartIp);
					IPAddress endIpv4 = IPAddress.Parse(this.DhcpEndIp);
					uint dhcpStartIp = AppHelper.IPv4AddressToUint32(startIpv4);
					uint dhcpEndIp = AppHelper.IPv4AddressToUint32(endIpv4);
					// Example: with ip 0xC0A80163, mask 0xFFFFFF00, start 0xC0A8016E and end
					// 0xC0A801D2, every masked value is 0xC0A80100 and start <= end, so the range
					// is valid.
					if ((dhcpStartIp != 0) && (dhcpEndIp != 0) && dhcpStartIp <= dhcpEndIp
						&& (dhcpStartIp & 0xFF000000) != 0 && (dhcpEndIp & 0xFF000000) != 0
						&& (dhcpStartIp & mask) == (dhcpEndIp & mask) && (dhcpStartIp & mask) == (ip & mask))
					{
						isDhcpIpRangeValid = true;
					}
				} catch (Exception) {
				}
				if (!isDhcpIpRangeValid) {
					MessageBox.Show("DHCP IP range is invalid."
						, "Invalid IP Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			if (!DoWifiValidating()) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Releases components before the base class disposes the page's controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The WiFi panel starts hidden and disabled. Each SetChildIndex(…, 0) call moves that
		/// control to the front, so helpLabel, set last, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.lanPictureBox = new WizardPictureBox();
			this.ipLabel = new WizardLabel();
			this.ipTextBox = new WizardTextBox();
			this.maskLabel = new WizardLabel();
			this.maskTextBox = new WizardTextBox();
			this.dhcpCheckBox = new WizardCheckBox();
			this.dhcpIpRangeLabel = new WizardLabel();
			this.dhcpStartIpTextBox = new WizardTextBox();
			this.dhcpToLabel = new WizardLabel();
			this.dhcpEndIpTextBox = new WizardTextBox();
			this.wifiPanel = new System.Windows.Forms.Panel();
			this.ssidLabel = new WizardLabel();
			this.ssidTextBox = new WizardTextBox();
			this.securityModeLabel = new WizardLabel();
			this.wpaRadioButton = new WizardRadioButton();
			this.passwordLabel = new WizardLabel();
			this.passwordTextBox = new WizardTextBox();
			this.passwordLengthLabel = new WizardLabel();
			this.wifiBridgedCheckBox = new WizardCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lanPictureBox)).BeginInit();
			this.wifiPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpLabel
			// 
			this.helpLabel.Text = "Enter an IP address and Netmask for your network or leave the default values. This address is used to connect to the Web-based Manager.";
			// 
			// lanPictureBox
			// 
			this.lanPictureBox.Image = global::EvleLix.Properties.Resources.ZalnoFenLan;
			this.lanPictureBox.Location = new System.Drawing.Point(24, 24);
			this.lanPictureBox.Name = "lanPictureBox";
			this.lanPictureBox.Size = new System.Drawing.Size(488, 88);
			this.lanPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.lanPictureBox.TabIndex = 0;
			this.lanPictureBox.TabStop = false;
			// 
			// ipLabel
			// 
			this.ipLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ipLabel.Location = new System.Drawing.Point(18, 129);
			this.ipLabel.Name = "ipLabel";
			this.ipLabel.Size = new System.Drawing.Size(174, 20);
			this.ipLabel.TabIndex = 1;
			this.ipLabel.Text = "LAN (Internal) IP Address:";
			this.ipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ipTextBox
			// 
			this.ipTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ipTextBox.Location = new System.Drawing.Point(198, 129);
			this.ipTextBox.Name = "ipTextBox";
			this.ipTextBox.Size = new System.Drawing.Size(308, 21);
			this.ipTextBox.TabIndex = 2;
			// 
			// maskLabel
			// 
			this.maskLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskLabel.Location = new System.Drawing.Point(18, 163);
			this.maskLabel.Name = "maskLabel";
			this.maskLabel.Size = new System.Drawing.Size(174, 20);
			this.maskLabel.TabIndex = 3;
			this.maskLabel.Text = "LAN Netmask:";
			this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// maskTextBox
			// 
			this.maskTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskTextBox.Location = new System.Drawing.Point(198, 163);
			this.maskTextBox.Name = "maskTextBox";
			this.maskTextBox.Size = new System.Drawing.Size(308, 21);
			this.maskTextBox.TabIndex = 4;
			// 
			// dhcpCheckBox
			// 
			this.dhcpCheckBox.AutoSize = true;
			this.dhcpCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dhcpCheckBox.Location = new System.Drawing.Point(198, 197);
			this.dhcpCheckBox.Name = "dhcpCheckBox";
			this.dhcpCheckBox.Size = new System.Drawing.Size(183, 19);
			this.dhcpCheckBox.TabIndex = 5;
			this.dhcpCheckBox.Text = "Enable DHCP server on LAN";
			this.dhcpCheckBox.UseVisualStyleBackColor = true;
			this.dhcpCheckBox.CheckedChanged += new System.EventHandler(this.OnDhcpCheckBoxCheckedChanged);
			// 
			// dhcpIpRangeLabel
			// 
			this.dhcpIpRangeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dhcpIpRangeLabel.Location = new System.Drawing.Point(18, 225);
			this.dhcpIpRangeLabel.Name = "dhcpIpRangeLabel";
			this.dhcpIpRangeLabel.Size = new System.Drawing.Size(174, 20);
			this.dhcpIpRangeLabel.TabIndex = 6;
			this.dhcpIpRangeLabel.Text = "DHCP IP Range:";
			this.dhcpIpRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dhcpStartIpTextBox
			// 
			this.dhcpStartIpTextBox.Enabled = false;
			this.dhcpStartIpTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dhcpStartIpTextBox.Location = new System.Drawing.Point(198, 225);
			this.dhcpStartIpTextBox.Name = "dhcpStartIpTextBox";
			this.dhcpStartIpTextBox.Size = new System.Drawing.Size(139, 21);
			this.dhcpStartIpTextBox.TabIndex = 7;
			// 
			// dhcpToLabel
			// 
			this.dhcpToLabel.AutoSize = true;
			this.dhcpToLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dhcpToLabel.Location = new System.Drawing.Point(343, 229);
			this.dhcpToLabel.Name = "dhcpToLabel";
			this.dhcpToLabel.Size = new System.Drawing.Size(19, 15);
			this.dhcpToLabel.TabIndex = 8;
			this.dhcpToLabel.Text = "---";
			// 
			// dhcpEndIpTextBox
			// 
			this.dhcpEndIpTextBox.Enabled = false;
			this.dhcpEndIpTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dhcpEndIpTextBox.Location = new System.Drawing.Point(367, 225);
			this.dhcpEndIpTextBox.Name = "dhcpEndIpTextBox";
			this.dhcpEndIpTextBox.Size = new System.Drawing.Size(139, 21);
			this.dhcpEndIpTextBox.TabIndex = 9;
			// 
			// wifiPanel
			// 
			this.wifiPanel.Controls.Add(this.ssidLabel);
			this.wifiPanel.Controls.Add(this.ssidTextBox);
			this.wifiPanel.Controls.Add(this.securityModeLabel);
			this.wifiPanel.Controls.Add(this.wpaRadioButton);
			this.wifiPanel.Controls.Add(this.passwordLabel);
			this.wifiPanel.Controls.Add(this.passwordTextBox);
			this.wifiPanel.Controls.Add(this.passwordLengthLabel);
			this.wifiPanel.Controls.Add(this.wifiBridgedCheckBox);
			this.wifiPanel.Enabled = false;
			this.wifiPanel.Location = new System.Drawing.Point(21, 273);
			this.wifiPanel.Name = "wifiPanel";
			this.wifiPanel.Size = new System.Drawing.Size(508, 140);
			this.wifiPanel.TabIndex = 10;
			this.wifiPanel.Visible = false;
			// 
			// ssidLabel
			// 
			this.ssidLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssidLabel.Location = new System.Drawing.Point(15, 25);
			this.ssidLabel.Name = "ssidLabel";
			this.ssidLabel.Size = new System.Drawing.Size(238, 20);
			this.ssidLabel.TabIndex = 13;
			this.ssidLabel.Text = "Wireless Network Name (SSID):";
			this.ssidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ssidTextBox
			// 
			this.ssidTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssidTextBox.Location = new System.Drawing.Point(259, 25);
			this.ssidTextBox.MaxLength = 32;
			this.ssidTextBox.Name = "ssidTextBox";
			this.ssidTextBox.Size = new System.Drawing.Size(226, 21);
			this.ssidTextBox.TabIndex = 14;
			// 
			// securityModeLabel
			// 
			this.securityModeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.securityModeLabel.Location = new System.Drawing.Point(15, 55);
			this.securityModeLabel.Name = "securityModeLabel";
			this.securityModeLabel.Size = new System.Drawing.Size(238, 20);
			this.securityModeLabel.TabIndex = 15;
			this.securityModeLabel.Text = "Security Mode:";
			this.securityModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wpaRadioButton
			// 
			this.wpaRadioButton.AutoSize = true;
			this.wpaRadioButton.Checked = true;
			this.wpaRadioButton.Enabled = false;
			this.wpaRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wpaRadioButton.Location = new System.Drawing.Point(259, 57);
			this.wpaRadioButton.Name = "wpaRadioButton";
			this.wpaRadioButton.Size = new System.Drawing.Size(102, 19);
			this.wpaRadioButton.TabIndex = 16;
			this.wpaRadioButton.TabStop = true;
			this.wpaRadioButton.Text = "WPA Personal";
			this.wpaRadioButton.UseVisualStyleBackColor = true;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordLabel.Location = new System.Drawing.Point(15, 87);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(238, 20);
			this.passwordLabel.TabIndex = 17;
			this.passwordLabel.Text = "Security PassPhrase:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordTextBox.Location = new System.Drawing.Point(259, 87);
			this.passwordTextBox.MaxLength = 63;
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(226, 21);
			this.passwordTextBox.TabIndex = 18;
			// 
			// passwordLengthLabel
			// 
			this.passwordLengthLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordLengthLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.passwordLengthLabel.Location = new System.Drawing.Point(256, 111);
			this.passwordLengthLabel.Name = "passwordLengthLabel";
			this.passwordLengthLabel.Size = new System.Drawing.Size(234, 19);
			this.passwordLengthLabel.TabIndex = 19;
			this.passwordLengthLabel.Text = "(8-63 characters)";
			this.passwordLengthLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// wifiBridgedCheckBox
			// 
			this.wifiBridgedCheckBox.AutoSize = true;
			this.wifiBridgedCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wifiBridgedCheckBox.Location = new System.Drawing.Point(18, 3);
			this.wifiBridgedCheckBox.Name = "wifiBridgedCheckBox";
			this.wifiBridgedCheckBox.Size = new System.Drawing.Size(247, 19);
			this.wifiBridgedCheckBox.TabIndex = 6;
			this.wifiBridgedCheckBox.Text = "Bridge WiFi access with internal network";
			this.wifiBridgedCheckBox.UseVisualStyleBackColor = true;
			// 
			// FgtSetupWizardPageLan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dhcpEndIpTextBox);
			this.Controls.Add(this.dhcpToLabel);
			this.Controls.Add(this.dhcpStartIpTextBox);
			this.Controls.Add(this.dhcpIpRangeLabel);
			this.Controls.Add(this.wifiPanel);
			this.Controls.Add(this.dhcpCheckBox);
			this.Controls.Add(this.maskTextBox);
			this.Controls.Add(this.maskLabel);
			this.Controls.Add(this.ipTextBox);
			this.Controls.Add(this.ipLabel);
			this.Controls.Add(this.lanPictureBox);
			this.Name = "FgtSetupWizardPageLan";
			this.WizCaption = "Local Area Network (LAN) Settings";
			this.Controls.SetChildIndex(this.lanPictureBox, 0);
			this.Controls.SetChildIndex(this.ipLabel, 0);
			this.Controls.SetChildIndex(this.ipTextBox, 0);
			this.Controls.SetChildIndex(this.maskLabel, 0);
			this.Controls.SetChildIndex(this.maskTextBox, 0);
			this.Controls.SetChildIndex(this.dhcpCheckBox, 0);
			this.Controls.SetChildIndex(this.wifiPanel, 0);
			this.Controls.SetChildIndex(this.dhcpIpRangeLabel, 0);
			this.Controls.SetChildIndex(this.dhcpStartIpTextBox, 0);
			this.Controls.SetChildIndex(this.dhcpToLabel, 0);
			this.Controls.SetChildIndex(this.dhcpEndIpTextBox, 0);
			this.Controls.SetChildIndex(this.helpPictureBox, 0);
			this.Controls.SetChildIndex(this.helpLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lanPictureBox)).EndInit();
			this.wifiPanel.ResumeLayout(false);
			this.wifiPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
