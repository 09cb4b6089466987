/*
 * A Windows Forms wizard page that edits WiFi settings: an enable flag, the SSID, a passphrase,
 * the WiFi IP address and netmask, and an optional DHCP range. Every property reads or writes a
 * control directly, so the controls themselves are the page's only state. When the page is shown
 * it adapts to a device that reports WiFi bridged with the LAN, then matches the settings panel to
 * the enable box. On Next, DoValidating checks the fields in a fixed order and stops with a
 * message box at the first failure. Ticking the DHCP box can fill a default range worked out from
 * the IP address and mask.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace EvleLix
{
    /// <summary>
    /// Wifi setup wizard page.
    /// </summary>
    public class FgtSetupWizardPageWifi : FgtSetupWizardPage
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FgtSetupWizardPageWifi()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }

        /// <summary>
        /// Get and set the value of the GaldaviaWifi wifi setting.
        /// </summary>
        public bool WifiEnabled
        {
            get { return wifiEnabledCheckBox.Checked; }
            set { wifiEnabledCheckBox.Checked = value; }
        }

        /// <summary>
        /// Get and set the value of the GaldaviaWifi wifi ssid setting.
        /// </summary>
        public string WifiSsid
        {
            get { return ssidTextBox.Text; }
            set { ssidTextBox.Text = value; }
        }

        /// <summary>
        /// Get and set the value of the GaldaviaWifi wifi security mode setting.
        /// </summary>
        public string WifiSecurityMode
        {
            // The mode is fixed: the getter always returns "wpa" and the setter ignores its value,
            // matching the WPA radio button that the designer code creates checked and disabled.
            get { return "wpa"; }
            set { }
        }

        /// <summary>
        /// Get and set the value of the GaldaviaWifi wifi pass phrase setting.
        /// </summary>
        public string WifiPassPhrase
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        /// <summary>
        /// Get and set the value of IP address.
        /// </summary>
        public string Ip
        {
            get { return ipTextBox.Text; }
            set { ipTextBox.Text = value; }
        }

        /// <summary>
        /// Get and set the value of subnet mask.
        /// </summary>
        public string Mask
        {
            get { return maskTextBox.Text; }
            set { maskTextBox.Text = value; }
        }

        /// <summary>
        /// Get and set the status of enabling DHCP server on WiFi.
        /// </summary>
        public bool DhcpEnabled
        {
            get { return dhcpCheckBox.Checked; }
            set { dhcpCheckBox.Checked = value; }
        }

        /// <summary>
        /// Get and set the start DHCP IP.
        /// </summary>
        public string DhcpStartIp
        {
            get { return dhcpStartIpTextBox.Text; }
            set { dhcpStartIpTextBox.Text = value; }
        }

        /// <summary>
        /// Get and set the end DHCP IP.
        /// </summary>
        public string DhcpEndIp
        {
            get { return dhcpEndIpTextBox.Text; }
            set { dhcpEndIpTextBox.Text = value; }
        }

        /// <summary>
        /// Called when DHCP checkbox is clicked.
        /// </summary>
        void OnDhcpCheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            // Wired to CheckedChanged rather than Click, so setting Checked in code also enables
            // or disables the range boxes.
            dhcpPanel.Enabled = dhcpCheckBox.Checked;
        }

        /// <summary>
        /// Called when WiFi checkbox is clicked.
        /// </summary>
        void OnWifiEnabledCheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling settingsPanel disables every control inside it, including the nested
            // dhcpPanel, whatever the DHCP box holds.
            settingsPanel.Enabled = wifiEnabledCheckBox.Checked;
        }

        /// <summary>
        /// Called when this page is displayed.
        /// </summary>
        public override void OnWizardPageShow()
        {
            base.OnWizardPageShow();
            // UsbZalnoFen comes from the base page and may be null, in which case the page keeps
            // its designer defaults.
            ZalnoFen gate = this.UsbZalnoFen;
            if (gate!=null && gate.IsWifiBridgedWithLan()==true)
            {
                wifiEnabledCheckBox.Text = "Enable Guest WiFi";
                // Setting Checked in code raises CheckedChanged, which enables dhcpPanel, but not
                // Click, so no default range is filled here; disabling the box then keeps DHCP on.
                dhcpCheckBox.Checked = true;
                dhcpCheckBox.Enabled = false;
            }
            // CheckedChanged fires only when the value changes, so if the enable box still holds
            // its initial state no event has run yet; calling the handler directly brings
            // settingsPanel into line. It ignores both arguments, so nulls are safe.
            OnWifiEnabledCheckBoxCheckedChanged(null, null);
        }

        /// <summary>
        /// Called when Next button is clicked.
        /// </summary>
        public override bool DoValidating()
        {
            // With WiFi off, none of the fields are checked and the page always passes.
            if (wifiEnabledCheckBox.Checked == false)
            {
                // If wifi is not enabled, then no need to coninue any further validation
                return(true);
            }

            // Validate IP address.
            uint ip = 0;
            uint mask = 0;

            ip = AppHelper.IPv4AddressToUint32(this.Ip);
            if (ip == 0 || ip == 0xFFFFFFFF || (ip & 0xFF000000) == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "WiFi IP address is invalid.",
                    "Invalid IP Address",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return (false);
            }

            // Validate mask.
            mask = AppHelper.IPv4AddressToUint32(this.Mask);
            if (mask == 0 || mask == 0xFFFFFFFF || (mask & 0x80000000) == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "LAN subnet mask is invalid.",
                    "Invalid Subnet Mask",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return (false);
            }

            // Make sure IP address input box contains a valid IP.
            if (DoIpAddressValidating(this.Ip) == false)
            {
                return (false);
            }

            // Make sure mask input box contains a valid net mask.
            if (DoNetMaskValidating(this.Mask) == false)
            {
                return (false);
            }

            if (this.DhcpEnabled == true)
            {
                // Make sure DHCP start ip input box contains a valid IP.
                if (DoIpAddressValidating(this.DhcpStartIp) == false)
                {
                    return (false);
                }

                // Make sure DHCP end ip input box contains a valid IP.
                if (DoIpAddressValidating(this.DhcpEndIp) == false)
                {
                    return (false);
                }

                // Validate DHCP IP range.
                bool okay = false;
                // IPAddress.Parse throws on text it cannot read; the catch leaves okay false, so a
                // bad range still ends in the error box below.
                try
                {
                    IPAddress start = IPAddress.Parse(this.DhcpStartIp);
                    IPAddress end = IPAddress.Parse(this.DhcpEndIp);

                    uint startIp = AppHelper.IPv4AddressToUint32(start);
                    uint endIp = AppHelper.IPv4AddressToUint32(end);

                    // Verify start and end ip's
                    if (startIp != 0 &&
                        endIp != 0 &&
                        startIp <= endIp &&
                        (startIp & 0xFF000000) != 0 &&
                        (endIp & 0xFF000000) != 0 &&
                        (startIp & mask) == (endIp & mask) &&
                        (startIp & mask) == (ip & mask))
                    {
                        okay = true;
                    }

                }
                catch (Exception)
                {
                }
                if (okay == false)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "DHCP IP range is invalid.",
                        "Invalid IP Range",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return (false);
                }
            }

            // Ensure password is valid.
            if (DoPasswordValidating(this.WifiPassPhrase) == false)
            {
                return(false);
            }

            // An empty SSID fails; the text box's MaxLength of 32 limits the other end. Focus
            // failures are swallowed so that the method still returns false.
            if (this.WifiEnabled == true && this.WifiSsid.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Wireless network name (SSID) is invalid. The SSID can not be blank.",
                    "Invalid SSID",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                try
                {
                    ssidTextBox.Focus();
                }
                catch (Exception)
                {
                }
                return (false);
            }

            // Make sure wifi passphrase is valid; must be between 8 to 63 characters long.
            if (this.WifiEnabled == true && this.WifiPassPhrase.Length < 8)
            {
                // Only the lower bound of 8 is checked here; the text box's MaxLength of 63
                // enforces the upper bound.
                System.Windows.Forms.MessageBox.Show(
                    "Security passphrase is invalid. The passphrase must be 8 to 63 characters long.",
                    "Invalid Passphrase",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                try
                {
                    passwordTextBox.Focus();
                }
                catch (Exception)
                {
                }
                return (false);
            }

            return(true);
        }

        /// <summary>
        /// Called when enable DHCP server on WiFi is checked.
        /// </summary>
        void OnDhcpCheckBoxClick(object sender, System.EventArgs e)
        {
            // For a check box, Click is raised after Checked has toggled, so this sees the new
            // state, and unticking does nothing.
            if (dhcpCheckBox.Checked == false)
            {
                return;
            }

            // If already previous settings, do not change them.
            if (dhcpStartIpTextBox.Text != "0.0.0.0" && dhcpEndIpTextBox.Text != "0.0.0.0")
            {
                return;
            }
            uint ip = AppHelper.IPv4AddressToUint32(this.Ip);
            if (ip == 0 || ip == 0xFFFFFFFF || (ip & 0xFF000000) == 0)
            {
                return;
            }

            // Validate mask.
            uint mask = AppHelper.IPv4AddressToUint32(this.Mask);
            if (mask == 0 || mask == 0xFFFFFFFF || (mask & 0x80000000) == 0)
            {
                return;
            }

            // Based on the IP address set the DHCP start and end ips.
            if ((mask & 0x000000FF) != 0)
            {
                // The mask's last octet must be 0, so the generated range, which changes only the
                // last octet, stays in the page's subnet.
                return;
            }

            // Determine the best range for the IP address...
            uint start = (uint)((ip & 0xFF) > 199 ? 100 : 200);
            uint end = start + 20;

            // Convert to network order...
            start = (uint)System.Net.IPAddress.HostToNetworkOrder(((int)ip & ~0xFF) + (int)start);
            // Clearing the low byte and adding the host octet gives 0xC0A801C8 for 192.168.1.200.
            // The IPAddress(long) constructor expects network byte order, so the host-order value
            // is swapped first; the int casts keep the bit pattern unchanged.
            end = (uint)System.Net.IPAddress.HostToNetworkOrder(((int)ip & ~0xFF) + (int)end);

            // Convert uint to IPAddress and back to string. This is the service
            // provided by IPAddress.
            System.Net.IPAddress ipStart = new System.Net.IPAddress(start);
            // IPAddress.ToString gives dotted form, so the boxes hold text that DoValidating can
            // parse later.
            dhcpStartIpTextBox.Text = ipStart.ToString();
            System.Net.IPAddress ipEnd = new System.Net.IPAddress(end);
            dhcpEndIpTextBox.Text = ipEnd.ToString();

        }

        #region Code generated by designer

        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets the
        /// base page release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates and lays out the controls. dhcpPanel starts disabled, the DHCP box is wired to
		/// both Click (default range) and CheckedChanged (panel state), and MaxLength caps the SSID
		/// at 32 characters and the passphrase at 63. helpLabel and helpPictureBox are inherited
		/// from the base page.
		/// </summary>
		private void InitializeComponent()
		{
            this.wifiEnabledCheckBox = new EvleLix.WizardCheckBox();
            this.ssidLabel = new EvleLix.WizardLabel();
            this.ssidTextBox = new EvleLix.WizardTextBox();
            this.securityModeLabel = new EvleLix.WizardLabel();
            this.wpaRadioButton = new EvleLix.WizardRadioButton();
            this.passwordLabel = new EvleLix.WizardLabel();
            this.passwordTextBox = new EvleLix.WizardTextBox();
            this.passwordLengthLabel = new EvleLix.WizardLabel();
            this.dhcpEndIpTextBox = new EvleLix.WizardTextBox();
            this.dhcpToLabel = new EvleLix.WizardLabel();
            this.dhcpStartIpTextBox = new EvleLix.WizardTextBox();
            this.dhcpIpRangeLabel = new EvleLix.WizardLabel();
            this.dhcpCheckBox = new EvleLix.WizardCheckBox();
            this.maskTextBox = new EvleLix.WizardTextBox();
            this.maskLabel = new EvleLix.WizardLabel();
            this.ipTextBox = new EvleLix.WizardTextBox();
            this.ipLabel = new EvleLix.WizardLabel();
            this.settingsPanel = new FsguiPanel();
            this.dhcpPanel = new FsguiPanel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.settingsPanel.SuspendLayout();
            this.dhcpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "It is strongly recommended that you change the wireless network name and enter a PassPhrase for your wireless network.";
            // 
            // wifiEnabledCheckBox
            // 
            this.wifiEnabledCheckBox.AutoSize = true;
            this.wifiEnabledCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wifiEnabledCheckBox.Location = new System.Drawing.Point(22, 41);
            this.wifiEnabledCheckBox.Name = "wifiEnabledCheckBox";
            this.wifiEnabledCheckBox.Size = new System.Drawing.Size(165, 19);
            this.wifiEnabledCheckBox.TabIndex = 0;
            this.wifiEnabledCheckBox.Text = "Enable Wireless Network";
            this.wifiEnabledCheckBox.UseVisualStyleBackColor = true;
            this.wifiEnabledCheckBox.CheckedChanged += new System.EventHandler(this.OnWifiEnabledCheckBoxCheckedChanged);
            // 
            // ssidLabel
            // 
            this.ssidLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssidLabel.Location = new System.Drawing.Point(10, 180);
            this.ssidLabel.Name = "ssidLabel";
            this.ssidLabel.Size = new System.Drawing.Size(252, 20);
            this.ssidLabel.TabIndex = 6;
            this.ssidLabel.Text = "Wireless Network Name (SSID):";
            this.ssidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ssidTextBox
            // 
            this.ssidTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssidTextBox.Location = new System.Drawing.Point(268, 180);
            this.ssidTextBox.MaxLength = 32;
            this.ssidTextBox.Name = "ssidTextBox";
            this.ssidTextBox.Size = new System.Drawing.Size(234, 21);
            this.ssidTextBox.TabIndex = 7;
            // 
            // securityModeLabel
            // 
            this.securityModeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.securityModeLabel.Location = new System.Drawing.Point(10, 212);
            this.securityModeLabel.Name = "securityModeLabel";
            this.securityModeLabel.Size = new System.Drawing.Size(252, 20);
            this.securityModeLabel.TabIndex = 8;
            this.securityModeLabel.Text = "Security Mode:";
            this.securityModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wpaRadioButton
            // 
            this.wpaRadioButton.AutoSize = true;
            this.wpaRadioButton.Checked = true;
            this.wpaRadioButton.Enabled = false;
            this.wpaRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wpaRadioButton.Location = new System.Drawing.Point(268, 214);
            this.wpaRadioButton.Name = "wpaRadioButton";
            this.wpaRadioButton.Size = new System.Drawing.Size(102, 19);
            this.wpaRadioButton.TabIndex = 9;
            this.wpaRadioButton.TabStop = true;
            this.wpaRadioButton.Text = "WPA Personal";
            this.wpaRadioButton.UseVisualStyleBackColor = true;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.Location = new System.Drawing.Point(10, 246);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(252, 20);
            this.passwordLabel.TabIndex = 10;
            this.passwordLabel.Text = "Security PassPhrase:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordTextBox.Location = new System.Drawing.Point(268, 246);
            this.passwordTextBox.MaxLength = 63;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(234, 21);
            this.passwordTextBox.TabIndex = 11;
            // 
            // passwordLengthLabel
            // 
            this.passwordLengthLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLengthLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.passwordLengthLabel.Location = new System.Drawing.Point(265, 269);
            this.passwordLengthLabel.Name = "passwordLengthLabel";
            this.passwordLengthLabel.Size = new System.Drawing.Size(234, 20);
            this.passwordLengthLabel.TabIndex = 12;
            this.passwordLengthLabel.Text = "(8-63 characters)";
            this.passwordLengthLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dhcpEndIpTextBox
            // 
            this.dhcpEndIpTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpEndIpTextBox.Location = new System.Drawing.Point(341, 11);
            this.dhcpEndIpTextBox.Name = "dhcpEndIpTextBox";
            this.dhcpEndIpTextBox.Size = new System.Drawing.Size(145, 21);
            this.dhcpEndIpTextBox.TabIndex = 3;
            // 
            // dhcpToLabel
            // 
            this.dhcpToLabel.AutoSize = true;
            this.dhcpToLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpToLabel.Location = new System.Drawing.Point(315, 14);
            this.dhcpToLabel.Name = "dhcpToLabel";
            this.dhcpToLabel.Size = new System.Drawing.Size(19, 15);
            this.dhcpToLabel.TabIndex = 2;
            this.dhcpToLabel.Text = "---";
            // 
            // dhcpStartIpTextBox
            // 
            this.dhcpStartIpTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpStartIpTextBox.Location = new System.Drawing.Point(162, 10);
            this.dhcpStartIpTextBox.Name = "dhcpStartIpTextBox";
            this.dhcpStartIpTextBox.Size = new System.Drawing.Size(145, 21);
            this.dhcpStartIpTextBox.TabIndex = 1;
            // 
            // dhcpIpRangeLabel
            // 
            this.dhcpIpRangeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpIpRangeLabel.Location = new System.Drawing.Point(3, 10);
            this.dhcpIpRangeLabel.Name = "dhcpIpRangeLabel";
            this.dhcpIpRangeLabel.Size = new System.Drawing.Size(153, 20);
            this.dhcpIpRangeLabel.TabIndex = 0;
            this.dhcpIpRangeLabel.Text = "DHCP IP Range:";
            this.dhcpIpRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dhcpCheckBox
            // 
            this.dhcpCheckBox.AutoSize = true;
            this.dhcpCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpCheckBox.Location = new System.Drawing.Point(178, 84);
            this.dhcpCheckBox.Name = "dhcpCheckBox";
            this.dhcpCheckBox.Size = new System.Drawing.Size(184, 19);
            this.dhcpCheckBox.TabIndex = 4;
            this.dhcpCheckBox.Text = "Enable DHCP server on WiFi";
            this.dhcpCheckBox.UseVisualStyleBackColor = true;
            this.dhcpCheckBox.Click += new System.EventHandler(this.OnDhcpCheckBoxClick);
            this.dhcpCheckBox.CheckedChanged += new System.EventHandler(this.OnDhcpCheckBoxCheckedChanged);
            // 
            // maskTextBox
            // 
            this.maskTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskTextBox.Location = new System.Drawing.Point(178, 43);
            this.maskTextBox.Name = "maskTextBox";
            this.maskTextBox.Size = new System.Drawing.Size(324, 21);
            this.maskTextBox.TabIndex = 3;
            // 
            // maskLabel
            // 
            this.maskLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskLabel.Location = new System.Drawing.Point(13, 43);
            this.maskLabel.Name = "maskLabel";
            this.maskLabel.Size = new System.Drawing.Size(159, 20);
            this.maskLabel.TabIndex = 2;
            this.maskLabel.Text = "Netmask:";
            this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ipTextBox
            // 
            this.ipTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipTextBox.Location = new System.Drawing.Point(178, 11);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(324, 21);
            this.ipTextBox.TabIndex = 1;
            // 
            // ipLabel
            // 
            this.ipLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipLabel.Location = new System.Drawing.Point(13, 11);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(159, 20);
            this.ipLabel.TabIndex = 0;
            this.ipLabel.Text = "IP Address:";
            this.ipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.dhcpPanel);
            this.settingsPanel.Controls.Add(this.ssidLabel);
            this.settingsPanel.Controls.Add(this.ssidTextBox);
            this.settingsPanel.Controls.Add(this.securityModeLabel);
            this.settingsPanel.Controls.Add(this.wpaRadioButton);
            this.settingsPanel.Controls.Add(this.dhcpCheckBox);
            this.settingsPanel.Controls.Add(this.passwordLabel);
            this.settingsPanel.Controls.Add(this.maskTextBox);
            this.settingsPanel.Controls.Add(this.passwordTextBox);
            this.settingsPanel.Controls.Add(this.maskLabel);
            this.settingsPanel.Controls.Add(this.passwordLengthLabel);
            this.settingsPanel.Controls.Add(this.ipTextBox);
            this.settingsPanel.Controls.Add(this.ipLabel);
            this.settingsPanel.Location = new System.Drawing.Point(6, 76);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(523, 301);
            this.settingsPanel.TabIndex = 1;
            // 
            // dhcpPanel
            // 
            this.dhcpPanel.Controls.Add(this.dhcpIpRangeLabel);
            this.dhcpPanel.Controls.Add(this.dhcpEndIpTextBox);
            this.dhcpPanel.Controls.Add(this.dhcpStartIpTextBox);
            this.dhcpPanel.Controls.Add(this.dhcpToLabel);
            this.dhcpPanel.Enabled = false;
            this.dhcpPanel.Location = new System.Drawing.Point(16, 108);
            this.dhcpPanel.Name = "dhcpPanel";
            this.dhcpPanel.Size = new System.Drawing.Size(496, 39);
            this.dhcpPanel.TabIndex = 5;
            // 
            // FgtSetupWizardPageWifi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wifiEnabledCheckBox);
            this.Controls.Add(this.settingsPanel);
            this.Name = "FgtSetupWizardPageWifi";
            this.WizCaption = "WiFi Settings";
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            this.Controls.SetChildIndex(this.settingsPanel, 0);
            this.Controls.SetChildIndex(this.wifiEnabledCheckBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            this.dhcpPanel.ResumeLayout(false);
            this.dhcpPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        System.ComponentModel.IContainer components;
        WizardCheckBox wifiEnabledCheckBox;
        WizardLabel ssidLabel;
        WizardTextBox ssidTextBox;
        WizardLabel securityModeLabel;
        WizardRadioButton wpaRadioButton;
        WizardLabel passwordLabel;
        WizardTextBox passwordTextBox;
        WizardLabel passwordLengthLabel;
        WizardTextBox dhcpEndIpTextBox;
        WizardLabel dhcpToLabel;
        WizardTextBox dhcpStartIpTextBox;
        WizardLabel dhcpIpRangeLabel;
        WizardCheckBox dhcpCheckBox;
        WizardTextBox maskTextBox;
        WizardLabel maskLabel;
        WizardTextBox ipTextBox;
        WizardLabel ipLabel;
        /// <summary>
        /// Holds every setting control, including dhcpPanel, so the enable box can switch them all
        /// at once.
        /// </summary>
        FsguiPanel settingsPanel;
        FsguiPanel dhcpPanel;

    }
}
