/*
 * Page of the setup wizard for the secondary WAN link: the user picks DHCP, static or PPPoE
 * addressing with three radio buttons, and the choice and entries are exposed through the
 * overridden base properties. All three buttons share one CheckedChanged handler, which shows the
 * matching group box and moves the controls below it. DoValidating hands off to a check for the
 * selected mode, and that check stops at the first field that fails. Both DNS values are fixed and
 * cannot be edited on this page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvleLix.Properties;

namespace EvleLix
{
    public class FgtSetupWizardPageWan2 : FgtSetupWizardPageWanBase
    {
        /// <summary>
        /// Designer container; nothing in this class adds to it, so Dispose checks it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private WizardPictureBox wan2PictureBox;
        private FsguiGroupBox pppoeGroupBox;
        private WizardTextBox passwordTextBox;
        private WizardLabel passwordLabel;
        private WizardTextBox usernameTextBox;
        private WizardLabel usernameLabel;
        private FsguiGroupBox staticGroupBox;
        private WizardTextBox gatewayTextBox;
        private WizardLabel gatewayLabel;
        private WizardTextBox maskTextBox;
        private WizardLabel maskLabel;
        private WizardTextBox ipTextBox;
        private WizardLabel ipLabel;
        private WizardRadioButton pppoeRadioButton;
        private WizardRadioButton staticRadioButton;
        private WizardRadioButton dhcpRadioButton;
        private WizardLabel selectLabel;

        public FgtSetupWizardPageWan2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only override that replaces the banner picture set at design time.
        /// </summary>
        public override System.Drawing.Image WanPictureBoxImage
        {
            set
            {
                wan2PictureBox.Image = value;
            }
        }

        public override string AddressMode
        {
            get
            {
                // With no button checked, as before any value is set, this reports "static".
                if (dhcpRadioButton.Checked)
                {
                    return "dhcp";
                }
                else if (pppoeRadioButton.Checked)
                {
                    return "pppoe";
                }
                else
                {
                    return "static";
                }
            }
            // Any string other than the two exact, case-sensitive matches, null included, selects
            // static; setting Checked raises CheckedChanged, so the layout follows the new mode.
            set
            {
                if (value == "dhcp")
                {
                    dhcpRadioButton.Checked = true;
                }
                else if (value == "pppoe")
                {
                    pppoeRadioButton.Checked = true;
                }
                else
                {
                    staticRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// The address getters return the text passed through the base NormalizeIpTextBox helper,
        /// while the setters store the raw value unchanged.
        /// </summary>
        public override string Ip
        {
            get
            {
                return NormalizeIpTextBox(ipTextBox);
            }
            set
            {
                ipTextBox.Text = value;
            }
        }
        
        public override string Mask
        {
            get
            {
                return NormalizeIpTextBox(maskTextBox);
            }
            set
            {
                maskTextBox.Text = value;
            }
        }

        public override string Gateway
        {
            get
            {
                return NormalizeIpTextBox(gatewayTextBox);
            }
            set
            {
                gatewayTextBox.Text = value;
            }
        }

        public override string Dns1
        {
            get
            {
                return "0.0.0.0";
            }
            set
            {
                // ignore
            }
        }

        public override string Dns2
        {
            get
            {
                return "0.0.0.0";
            }
            set
            {
                // ignore
            }
        }

        public override string Username
        {
            get
            {
                return usernameTextBox.Text;
            }
            set
            {
                usernameTextBox.Text = value;
            }
        }

        public override string Password
        {
            get
            {
                return passwordTextBox.Text;
            }
            set
            {
                passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked, so one switch
        /// triggers it twice; the layout depends only on the current Checked states, so the second
        /// run gives the same result.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object sender, System.EventArgs e)
        {
            if (dhcpRadioButton.Checked)
            {
                staticGroupBox.Visible = false;

                // Puts the PPPoE button one row step below the static button; with the designer
                // positions this is 177 + (177 - 148) = 206.
                pppoeRadioButton.Top = staticRadioButton.Top +
                    staticRadioButton.Top - dhcpRadioButton.Top;

                pppoeGroupBox.Visible = false;
                return;
            }

            if (staticRadioButton.Checked)
            {
                // The group box sits directly under the static button (177 + 19 = 196), and the
                // PPPoE button then goes to 196 + 107 + 6 = 309.
                staticGroupBox.Top = staticRadioButton.Top +
                    staticRadioButton.Height;

                staticGroupBox.Visible = true;

                pppoeRadioButton.Top = staticGroupBox.Bottom + 6;
                pppoeGroupBox.Visible = false;

                // Any exception from Focus is swallowed, so the handler always finishes.
                try
                {
                    ipTextBox.Focus();
                }
                catch (Exception)
                {
                }
            }

            // The static branch does not return, but radio buttons in one container are exclusive,
            // so this test is false after it.
            if (pppoeRadioButton.Checked)
            {
                staticGroupBox.Visible = false;

                pppoeRadioButton.Top = staticRadioButton.Top +
                    staticRadioButton.Top - dhcpRadioButton.Top;

                // With the button at 206, the group box lands at 206 + 19 = 225.
                pppoeGroupBox.Top = pppoeRadioButton.Top +
                    pppoeRadioButton.Height;

                pppoeGroupBox.Visible = true;

                try
                {
                    usernameTextBox.Focus();
                }
                catch (Exception)
                {
                }
            }
        }

        private Boolean DoValidatingDhcp()
        {
            return true;
        }

        /// <summary>
        /// Runs the base field checks in order, stopping at the first false, then applies its own
        /// range checks to the converted values.
        /// </summary>
        private Boolean DoValidatingStatic()
        {
            if (!DoIpAddressValidating(Ip))
                return false;

            if (!DoNetMaskValidating(Mask))
                return false;

            if (!DoGatewayValidating(Gateway))
                return false;

            if (!DoDnsValidating(Dns1))
                return false;

            if (!DoDnsValidating(Dns2))
                return false;

            UInt32 ip32 = 0;

            ip32 = AppHelper.IPv4AddressToUint32(Ip);

            // Rejects 0, the all-ones value and any value whose top byte is zero, such as
            // 0x00000005.
            if (ip32 == 0 || ip32 == UInt32.MaxValue ||
                (ip32 & 0xff000000 ) == 0)
            {
                MessageBox.Show("IP address is invalid.",
                    "Invalid IP Address",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            UInt32 mask32 = 0;

            mask32 = AppHelper.IPv4AddressToUint32(Mask);

            // The mask must be neither 0 nor all ones and must have its top bit set: 0xFFFFFF00
            // passes, 0x7F000000 fails.
            if (mask32 == 0 || mask32 == UInt32.MaxValue ||
                (mask32 & 0x80000000) == 0)
            {
                MessageBox.Show("Subnet mask is invalid.",
                    "Invalid Subnet Mask",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        private Boolean DoValidatingPppoe()
        {
            if (!DoUsernameValidating(Username))
                return false;

            if (!DoPasswordValidating(Password))
                return false;

            // A password without a username is refused, while leaving both blank passes this step.
            if ((Password != "") && (Username == ""))
            {
                MessageBox.Show("Username cannot be blank.",
                    "Invalid Username",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Validates only the selected mode; with no button checked it returns false, while
        /// AddressMode falls back to static.
        /// </summary>
        public override bool DoValidating()
        {
            if (dhcpRadioButton.Checked)
            {
                return DoValidatingDhcp();
            }
            else if (staticRadioButton.Checked)
            {
                return DoValidatingStatic();
            }
            else if (pppoeRadioButton.Checked)
            {
                return DoValidatingPppoe();
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The designer positions of the static group box, the PPPoE button and the PPPoE group box
        /// are replaced by the CheckedChanged handler once a mode is checked. Each SetChildIndex(…,
        /// 0) moves a control to the front, so the PPPoE group box ends up frontmost. Text limits
        /// are 63 for the username, 31 for the password and 39 for each address box.
        /// </summary>
        private void InitializeComponent()
        {
            this.wan2PictureBox = new EvleLix.WizardPictureBox();
            this.pppoeGroupBox = new FsguiGroupBox();
            this.passwordTextBox = new EvleLix.WizardTextBox();
            this.passwordLabel = new EvleLix.WizardLabel();
            this.usernameTextBox = new EvleLix.WizardTextBox();
            this.usernameLabel = new EvleLix.WizardLabel();
            this.staticGroupBox = new FsguiGroupBox();
            this.gatewayTextBox = new EvleLix.WizardTextBox();
            this.gatewayLabel = new EvleLix.WizardLabel();
            this.maskTextBox = new EvleLix.WizardTextBox();
            this.maskLabel = new EvleLix.WizardLabel();
            this.ipTextBox = new EvleLix.WizardTextBox();
            this.ipLabel = new EvleLix.WizardLabel();
            this.pppoeRadioButton = new EvleLix.WizardRadioButton();
            this.staticRadioButton = new EvleLix.WizardRadioButton();
            this.dhcpRadioButton = new EvleLix.WizardRadioButton();
            this.selectLabel = new EvleLix.WizardLabel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wan2PictureBox)).BeginInit();
            this.pppoeGroupBox.SuspendLayout();
            this.staticGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "Contact your ISP (Internet Service Provider) if your are unsure of your Internet connection type.";
            // 
            // wan2PictureBox
            // 
            this.wan2PictureBox.Image = Resources.ZalnoFenWan2;
            this.wan2PictureBox.Location = new System.Drawing.Point(24, 18);
            this.wan2PictureBox.Name = "wan2PictureBox";
            this.wan2PictureBox.Size = new System.Drawing.Size(488, 88);
            this.wan2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.wan2PictureBox.TabIndex = 0;
            this.wan2PictureBox.TabStop = false;
            // 
            // pppoeGroupBox
            // 
            this.pppoeGroupBox.Controls.Add(this.passwordTextBox);
            this.pppoeGroupBox.Controls.Add(this.passwordLabel);
            this.pppoeGroupBox.Controls.Add(this.usernameTextBox);
            this.pppoeGroupBox.Controls.Add(this.usernameLabel);
            this.pppoeGroupBox.Location = new System.Drawing.Point(57, 336);
            this.pppoeGroupBox.Name = "pppoeGroupBox";
            this.pppoeGroupBox.Size = new System.Drawing.Size(393, 79);
            this.pppoeGroupBox.TabIndex = 5;
            this.pppoeGroupBox.TabStop = false;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordTextBox.Location = new System.Drawing.Point(161, 45);
            this.passwordTextBox.MaxLength = 31;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(199, 21);
            this.passwordTextBox.TabIndex = 3;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.Location = new System.Drawing.Point(6, 44);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(149, 22);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "PPPoE Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernameTextBox.Location = new System.Drawing.Point(161, 17);
            this.usernameTextBox.MaxLength = 63;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(199, 21);
            this.usernameTextBox.TabIndex = 1;
            // 
            // usernameLabel
            // 
            this.usernameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernameLabel.Location = new System.Drawing.Point(6, 16);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(149, 22);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "PPPoE Username:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // staticGroupBox
            // 
            this.staticGroupBox.Controls.Add(this.gatewayTextBox);
            this.staticGroupBox.Controls.Add(this.gatewayLabel);
            this.staticGroupBox.Controls.Add(this.maskTextBox);
            this.staticGroupBox.Controls.Add(this.maskLabel);
            this.staticGroupBox.Controls.Add(this.ipTextBox);
            this.staticGroupBox.Controls.Add(this.ipLabel);
            this.staticGroupBox.Location = new System.Drawing.Point(57, 197);
            this.staticGroupBox.Name = "staticGroupBox";
            this.staticGroupBox.Size = new System.Drawing.Size(393, 107);
            this.staticGroupBox.TabIndex = 3;
            this.staticGroupBox.TabStop = false;
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gatewayTextBox.Location = new System.Drawing.Point(161, 73);
            this.gatewayTextBox.MaxLength = 39;
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.Size = new System.Drawing.Size(199, 21);
            this.gatewayTextBox.TabIndex = 5;
            // 
            // gatewayLabel
            // 
            this.gatewayLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gatewayLabel.Location = new System.Drawing.Point(6, 72);
            this.gatewayLabel.Name = "gatewayLabel";
            this.gatewayLabel.Size = new System.Drawing.Size(149, 23);
            this.gatewayLabel.TabIndex = 4;
            this.gatewayLabel.Text = "Default Gateway:";
            this.gatewayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maskTextBox
            // 
            this.maskTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskTextBox.Location = new System.Drawing.Point(161, 45);
            this.maskTextBox.MaxLength = 39;
            this.maskTextBox.Name = "maskTextBox";
            this.maskTextBox.Size = new System.Drawing.Size(199, 21);
            this.maskTextBox.TabIndex = 3;
            // 
            // maskLabel
            // 
            this.maskLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskLabel.Location = new System.Drawing.Point(6, 44);
            this.maskLabel.Name = "maskLabel";
            this.maskLabel.Size = new System.Drawing.Size(149, 23);
            this.maskLabel.TabIndex = 2;
            this.maskLabel.Text = "Netmask:";
            this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ipTextBox
            // 
            this.ipTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipTextBox.Location = new System.Drawing.Point(161, 17);
            this.ipTextBox.MaxLength = 39;
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(199, 21);
            this.ipTextBox.TabIndex = 1;
            // 
            // ipLabel
            // 
            this.ipLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipLabel.Location = new System.Drawing.Point(6, 16);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(149, 23);
            this.ipLabel.TabIndex = 0;
            this.ipLabel.Text = "IP Address:";
            this.ipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pppoeRadioButton
            // 
            this.pppoeRadioButton.AutoSize = true;
            this.pppoeRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pppoeRadioButton.Location = new System.Drawing.Point(38, 312);
            this.pppoeRadioButton.Name = "pppoeRadioButton";
            this.pppoeRadioButton.Size = new System.Drawing.Size(468, 19);
            this.pppoeRadioButton.TabIndex = 4;
            this.pppoeRadioButton.TabStop = true;
            this.pppoeRadioButton.Text = "PPPoE, if your ISP provided you with client software, a username and a password";
            this.pppoeRadioButton.UseVisualStyleBackColor = true;
            this.pppoeRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // staticRadioButton
            // 
            this.staticRadioButton.AutoSize = true;
            this.staticRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticRadioButton.Location = new System.Drawing.Point(38, 177);
            this.staticRadioButton.Name = "staticRadioButton";
            this.staticRadioButton.Size = new System.Drawing.Size(443, 19);
            this.staticRadioButton.TabIndex = 2;
            this.staticRadioButton.TabStop = true;
            this.staticRadioButton.Text = "Static IP, if your ISP assign you a specific IP address or a group of addresses";
            this.staticRadioButton.UseVisualStyleBackColor = true;
            this.staticRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // dhcpRadioButton
            // 
            this.dhcpRadioButton.AutoSize = true;
            this.dhcpRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpRadioButton.Location = new System.Drawing.Point(38, 148);
            this.dhcpRadioButton.Name = "dhcpRadioButton";
            this.dhcpRadioButton.Size = new System.Drawing.Size(378, 19);
            this.dhcpRadioButton.TabIndex = 1;
            this.dhcpRadioButton.TabStop = true;
            this.dhcpRadioButton.Text = "DHCP, if your ISP automatically assign you a dynamic IP address";
            this.dhcpRadioButton.UseVisualStyleBackColor = true;
            this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // selectLabel
            // 
            this.selectLabel.AutoSize = true;
            this.selectLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLabel.Location = new System.Drawing.Point(24, 121);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(364, 15);
            this.selectLabel.TabIndex = 0;
            this.selectLabel.Text = "Please select the type of internet connection your ISP provides:";
            // 
            // FgtSetupWizardPageWan2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pppoeGroupBox);
            this.Controls.Add(this.staticGroupBox);
            this.Controls.Add(this.pppoeRadioButton);
            this.Controls.Add(this.staticRadioButton);
            this.Controls.Add(this.dhcpRadioButton);
            this.Controls.Add(this.selectLabel);
            this.Controls.Add(this.wan2PictureBox);
            this.Name = "FgtSetupWizardPageWan2";
            this.WizCaption = "Internet Secondary WAN Connection";
            this.Controls.SetChildIndex(this.wan2PictureBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            this.Controls.SetChildIndex(this.selectLabel, 0);
            this.Controls.SetChildIndex(this.dhcpRadioButton, 0);
            this.Controls.SetChildIndex(this.staticRadioButton, 0);
            this.Controls.SetChildIndex(this.pppoeRadioButton, 0);
            this.Controls.SetChildIndex(this.staticGroupBox, 0);
            this.Controls.SetChildIndex(this.pppoeGroupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wan2PictureBox)).EndInit();
            this.pppoeGroupBox.ResumeLayout(false);
            this.pppoeGroupBox.PerformLayout();
            this.staticGroupBox.ResumeLayout(false);
            this.staticGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
