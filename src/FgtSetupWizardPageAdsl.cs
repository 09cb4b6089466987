/*
 * Builds a wizard page for an ADSL WAN link, with the virtual circuit numbers (VPI/VCI), the MUX
 * encapsulation and one of four addressing modes: DHCP, static, PPPoE or PPPoA. Overridden
 * properties turn the radio buttons and text boxes into the strings and integers the base page
 * works with. Changing the mode shows only that mode's group box and restacks the radio buttons
 * under it. DoValidating checks VPI and VCI first, then hands off to the check for the current
 * mode. Each check shows a message box and returns false at its first failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EvleLix
{
    public class FgtSetupWizardPageAdsl : FgtSetupWizardPageWanBase
    {
        /// <summary>
        /// Holds designer-created components; Dispose frees it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WizardPictureBox adslPictureBox;
        private WizardLabel selectLabel;
        private WizardRadioButton dhcpRadioButton;
        private WizardRadioButton staticRadioButton;
        private WizardRadioButton pppoeRadioButton;
        private FsguiGroupBox staticGroupBox;
        private WizardTextBox dns1TextBox;
        private WizardLabel dns1Label;
        private WizardTextBox gatewayTextBox;
        private WizardLabel gatewayLabel;
        private WizardTextBox maskTextBox;
        private WizardLabel maskLabel;
        private WizardTextBox ipTextBox;
        private WizardLabel ipLabel;
        private FsguiGroupBox userinfoGroupBox;
        private WizardTextBox passwordTextBox;
        private WizardLabel passwordLabel;
        private WizardTextBox usernameTextBox;
        private WizardLabel usernameLabel;
        private WizardLabel adslVpiVciLabel;
        private WizardLabel adslVpiLabel;
        private WizardLabel adslVciLabel;
        private WizardLabel adslMuxTypeLabel;
        private WizardRadioButton adslMuxLlcRadioButton;
        private WizardRadioButton adslMuxVcRadioButton;
        private FsguiGroupBox adslGroupBox;
        private WizardTextBox adslVciTextBox;
        private WizardTextBox adslVpiTextBox;
        private WizardRadioButton pppoaRadioButton;
        private WizardLabel adslVpiHintLabel;
        private WizardLabel adslVciHintLabel;

        public FgtSetupWizardPageAdsl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; replaces the image the designer put into adslPictureBox.
        /// </summary>
        public override Image WanPictureBoxImage
        {
            set { adslPictureBox.Image = value; }
        }

        /// <summary>
        /// The getter checks DHCP, PPPoE and PPPoA in turn and falls back to "static", so it also
        /// reads "static" before any button is checked. The setter likewise checks the static
        /// button for any unknown value, including null.
        /// </summary>
        public override string AddressMode
        {
            get
            {
                if (dhcpRadioButton.Checked)
                {
                    return "dhcp";
                }
                if (pppoeRadioButton.Checked)
                {
                    return "pppoe";
                }
                if (pppoaRadioButton.Checked)
                {
                    return "pppoa";
                }
                return "static";
            }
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
                else if (value == "pppoa")
                {
                    pppoaRadioButton.Checked = true;
                }
                else
                {
                    staticRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// The getter reads the box through NormalizeIpTextBox, while the setter writes the text
        /// unchanged. Mask, Gateway and Dns1 follow the same pattern.
        /// </summary>
        public override string Ip
        {
            get { return NormalizeIpTextBox(ipTextBox); }
            set { ipTextBox.Text = value; }
        }

        public override string Mask
        {
            get { return NormalizeIpTextBox(maskTextBox); }
            set { maskTextBox.Text = value; }
        }

        public override string Gateway
        {
            get { return NormalizeIpTextBox(gatewayTextBox); }
            set { gatewayTextBox.Text = value; }
        }

        public override string Dns1
        {
            get { return NormalizeIpTextBox(dns1TextBox); }
            set { dns1TextBox.Text = value; }
        }

        public override string Dns2
        {
            get { return "0.0.0.0"; }
            set { }
        }

        /// <summary>
        /// Returns the raw text, so the blank-username checks compare against "" directly.
        /// </summary>
        public override string Username
        {
            get { return usernameTextBox.Text; }
            set { usernameTextBox.Text = value; }
        }

        public override string Password
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        /// <summary>
        /// The getter returns "llc-encaps" whenever the VC button is unchecked, including when
        /// neither button is checked. The setter checks LLC for any value other than "vc-encaps".
        /// </summary>
        public override string AdslMuxType
        {
            get 
            {
                if (adslMuxVcRadioButton.Checked)
                {
                    return "vc-encaps";
                }
                return "llc-encaps";
            }
            set 
            {
                if (value == "vc-encaps")
                {
                    adslMuxVcRadioButton.Checked = true;
                }
                else
                {
                    adslMuxLlcRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// DoValidating reads this box again with TryParseIntFromTextBox and -1 instead of going
        /// through this getter, so its range check, not the 0 passed here, decides whether the
        /// entry is accepted.
        /// </summary>
        public override int AdslVpi
        {
            get { return ParseIntFromTextBox(adslVpiTextBox, 0); }
            set { adslVpiTextBox.Text = value.ToString(); }
        }

        public override int AdslVci
        {
            get { return ParseIntFromTextBox(adslVciTextBox, 0); }
            set { adslVciTextBox.Text = value.ToString(); }
        }

        /// <summary>
        /// Wired to CheckedChanged on all four mode buttons, so one switch runs it twice: once for
        /// the button losing its check and once for the one gaining it. Each run rebuilds the
        /// layout from whichever button is checked now. The row pitch is staticRadioButton.Top
        /// minus dhcpRadioButton.Top, which is 203 − 181 = 22 with the designer positions. With
        /// DHCP checked, PPPoE therefore moves to 225 and PPPoA to 247.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (dhcpRadioButton.Checked)
            {
                staticGroupBox.Visible = false;

                pppoeRadioButton.Top = staticRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;
                pppoaRadioButton.Top = pppoeRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;

                userinfoGroupBox.Visible = false;
                return;
            }
            else if (staticRadioButton.Checked)
            {
                // Puts the box right under the static button, at 203 + 19 = 222. PPPoE then sits 6
                // pixels below the box bottom: 222 + 113 + 6 = 341, and PPPoA one pitch lower at
                // 363.
                staticGroupBox.Top = staticRadioButton.Top + staticRadioButton.Height;
                staticGroupBox.Visible = true;

                pppoeRadioButton.Top = staticGroupBox.Bottom + 6;
                pppoaRadioButton.Top = pppoeRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;

                userinfoGroupBox.Visible = false;

                // Any exception from Focus is swallowed so that it cannot stop the layout change.
                try
                {
                    ipTextBox.Focus();
                }
                catch (Exception)
                {
                }
            }

            // The static branch does not return and so reaches this test, but it finds nothing
            // more to do because only one mode button is checked.
            if (pppoeRadioButton.Checked)
            {
                staticGroupBox.Visible = false;

                // PPPoE goes back to the third row (225), and the credentials box goes under it at
                // 244. PPPoA moves below the box: 244 + 62 + 6 = 312.
                pppoeRadioButton.Top = staticRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;
                userinfoGroupBox.Top = pppoeRadioButton.Top + pppoeRadioButton.Height;
                userinfoGroupBox.Visible = true;

                try
                {
                    usernameTextBox.Focus();
                }
                catch (Exception)
                {
                }

                pppoaRadioButton.Top = userinfoGroupBox.Bottom + 6;

            }
            else if (pppoaRadioButton.Checked)
            {
                staticGroupBox.Visible = false;

                // PPPoA keeps the fourth row (247), and the credentials box goes directly beneath
                // it at 266.
                pppoeRadioButton.Top = staticRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;
                pppoaRadioButton.Top = pppoeRadioButton.Top + staticRadioButton.Top - dhcpRadioButton.Top;
                userinfoGroupBox.Top = pppoaRadioButton.Top + pppoaRadioButton.Height;
                userinfoGroupBox.Visible = true;

                try
                {
                    usernameTextBox.Focus();
                }
                catch (Exception)
                {
                }
            }
        }

        private bool DoValidatingDhcp()
        {
            return true;
        }

        /// <summary>
        /// Runs the base-class field checks in a fixed order, then its own numeric checks on the
        /// address and mask.
        /// </summary>
        private bool DoValidatingStatic()
        {
            if (!DoIpAddressValidating(Ip))
            {
                return false;
            }

            if (!DoNetMaskValidating(Mask))
            {
                return false;
            }

            if (!DoGatewayValidating(Gateway))
            {
                return false;
            }

            if (!DoDnsValidating(Dns1))
            {
                return false;
            }

            if (!DoDnsValidating(Dns2))
            {
                return false;
            }

            uint ip = 0;
            ip = AppHelper.IPv4AddressToUint32(Ip);
            if (ip == 0 || ip == 0xffffffff || (ip & 0xff000000) == 0)
            {
                MessageBox.Show("IP address is invalid.", "Invalid IP Address", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            uint mask = 0;
            mask = AppHelper.IPv4AddressToUint32(Mask);
            if (mask == 0 || mask == 0xffffffff || (mask & 0x80000000) == 0)
            {
                MessageBox.Show("Subnet mask is invalid.", "Invalid Subnet Mask", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// After the base-class checks, a password with a blank username fails. A blank username
        /// with a blank password passes.
        /// </summary>
        private bool DoValidatingPppoe()
        {
            if (!DoUsernameValidating(Username))
            {
                return false;
            }

            if(!DoPasswordValidating(Password))
            {
                return false;
            }

            if (Password != "" && Username == "")
            {
                 MessageBox.Show("Username cannot be blank.", "Invalid Username",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same rules as the PPPoE check, since both modes share the credentials box.
        /// </summary>
        private bool DoValidatingPppoa()
        {
            if (!DoUsernameValidating(Username))
            {
                return false;
            }

            if (!DoPasswordValidating(Password))
            {
                return false;
            }

            if (Password != "" && Username == "")
            {
                MessageBox.Show("Username cannot be blank.", "Invalid Username",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// VPI and VCI are checked whatever the mode is. Their ranges, 0–255 and 0–65535, match the
        /// hint labels, and the text boxes are limited to 3 and 5 characters. Returns false when no
        /// mode button is checked.
        /// </summary>
        public override bool DoValidating()
        {
            int vpi = TryParseIntFromTextBox(adslVpiTextBox, -1);
            if (vpi < 0 || vpi > 255)
            {
                MessageBox.Show("Invalid VPI value.", "Invalid VPI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            int vci = TryParseIntFromTextBox(adslVciTextBox, -1);
            if (vci < 0 || vci > 65535)
            {
                MessageBox.Show("Invalid VCI value.", "Invalid VCI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (dhcpRadioButton.Checked)
            {
                return DoValidatingDhcp();
            }

            if (staticRadioButton.Checked)
            {
                return DoValidatingStatic();
            }

            if (pppoeRadioButton.Checked)
            {
                return DoValidatingPppoe();
            }

            if (pppoaRadioButton.Checked)
            {
                return DoValidatingPppoa();
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The starting positions match the static-mode arrangement (PPPoE at 333,
        /// credentials at 349, PPPoA at 415) until the first CheckedChanged restacks them. Only the
        /// four mode buttons are wired to the handler; the MUX buttons are not.
        /// </summary>
        private void InitializeComponent()
        {
            this.adslPictureBox = new EvleLix.WizardPictureBox();
            this.selectLabel = new EvleLix.WizardLabel();
            this.dhcpRadioButton = new EvleLix.WizardRadioButton();
            this.staticRadioButton = new EvleLix.WizardRadioButton();
            this.pppoeRadioButton = new EvleLix.WizardRadioButton();
            this.staticGroupBox = new EvleLix.FsguiGroupBox();
            this.dns1TextBox = new EvleLix.WizardTextBox();
            this.dns1Label = new EvleLix.WizardLabel();
            this.gatewayTextBox = new EvleLix.WizardTextBox();
            this.gatewayLabel = new EvleLix.WizardLabel();
            this.maskTextBox = new EvleLix.WizardTextBox();
            this.maskLabel = new EvleLix.WizardLabel();
            this.ipTextBox = new EvleLix.WizardTextBox();
            this.ipLabel = new EvleLix.WizardLabel();
            this.userinfoGroupBox = new EvleLix.FsguiGroupBox();
            this.passwordTextBox = new EvleLix.WizardTextBox();
            this.passwordLabel = new EvleLix.WizardLabel();
            this.usernameTextBox = new EvleLix.WizardTextBox();
            this.usernameLabel = new EvleLix.WizardLabel();
            this.adslVpiVciLabel = new EvleLix.WizardLabel();
            this.adslVpiLabel = new EvleLix.WizardLabel();
            this.adslVciLabel = new EvleLix.WizardLabel();
            this.adslMuxTypeLabel = new EvleLix.WizardLabel();
            this.adslMuxLlcRadioButton = new EvleLix.WizardRadioButton();
            this.adslMuxVcRadioButton = new EvleLix.WizardRadioButton();
            this.adslGroupBox = new EvleLix.FsguiGroupBox();
            this.adslVciTextBox = new EvleLix.WizardTextBox();
            this.adslVpiTextBox = new EvleLix.WizardTextBox();
            this.adslVciHintLabel = new EvleLix.WizardLabel();
            this.adslVpiHintLabel = new EvleLix.WizardLabel();
            this.pppoaRadioButton = new EvleLix.WizardRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adslPictureBox)).BeginInit();
            this.staticGroupBox.SuspendLayout();
            this.userinfoGroupBox.SuspendLayout();
            this.adslGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "Contact your ISP (Internet Service Provider) if you are unsure of your internet connection type.";
            // 
            // adslPictureBox
            // 
            this.adslPictureBox.Image = global::EvleLix.Properties.Resources.ZalnoFenAdsl;
            this.adslPictureBox.Location = new System.Drawing.Point(24, 8);
            this.adslPictureBox.Name = "adslPictureBox";
            this.adslPictureBox.Size = new System.Drawing.Size(488, 88);
            this.adslPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.adslPictureBox.TabIndex = 0;
            this.adslPictureBox.TabStop = false;
            // 
            // selectLabel
            // 
            this.selectLabel.AutoSize = true;
            this.selectLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLabel.Location = new System.Drawing.Point(24, 163);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(364, 15);
            this.selectLabel.TabIndex = 1;
            this.selectLabel.Text = "Please select the type of internet connection your ISP provides:";
            // 
            // dhcpRadioButton
            // 
            this.dhcpRadioButton.AutoSize = true;
            this.dhcpRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpRadioButton.Location = new System.Drawing.Point(47, 181);
            this.dhcpRadioButton.Name = "dhcpRadioButton";
            this.dhcpRadioButton.Size = new System.Drawing.Size(378, 19);
            this.dhcpRadioButton.TabIndex = 2;
            this.dhcpRadioButton.TabStop = true;
            this.dhcpRadioButton.Text = "DHCP, if your ISP automatically assign you a dynamic IP address";
            this.dhcpRadioButton.UseVisualStyleBackColor = true;
            this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // staticRadioButton
            // 
            this.staticRadioButton.AutoSize = true;
            this.staticRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticRadioButton.Location = new System.Drawing.Point(47, 203);
            this.staticRadioButton.Name = "staticRadioButton";
            this.staticRadioButton.Size = new System.Drawing.Size(443, 19);
            this.staticRadioButton.TabIndex = 3;
            this.staticRadioButton.TabStop = true;
            this.staticRadioButton.Text = "Static IP, if your ISP assign you a specific IP address or a group of addresses";
            this.staticRadioButton.UseVisualStyleBackColor = true;
            this.staticRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // pppoeRadioButton
            // 
            this.pppoeRadioButton.AutoSize = true;
            this.pppoeRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pppoeRadioButton.Location = new System.Drawing.Point(47, 333);
            this.pppoeRadioButton.Name = "pppoeRadioButton";
            this.pppoeRadioButton.Size = new System.Drawing.Size(468, 19);
            this.pppoeRadioButton.TabIndex = 5;
            this.pppoeRadioButton.TabStop = true;
            this.pppoeRadioButton.Text = "PPPoE, if your ISP provided you with client software, a username and a password";
            this.pppoeRadioButton.UseVisualStyleBackColor = true;
            this.pppoeRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // staticGroupBox
            // 
            this.staticGroupBox.Controls.Add(this.dns1TextBox);
            this.staticGroupBox.Controls.Add(this.dns1Label);
            this.staticGroupBox.Controls.Add(this.gatewayTextBox);
            this.staticGroupBox.Controls.Add(this.gatewayLabel);
            this.staticGroupBox.Controls.Add(this.maskTextBox);
            this.staticGroupBox.Controls.Add(this.maskLabel);
            this.staticGroupBox.Controls.Add(this.ipTextBox);
            this.staticGroupBox.Controls.Add(this.ipLabel);
            this.staticGroupBox.Location = new System.Drawing.Point(66, 218);
            this.staticGroupBox.Name = "staticGroupBox";
            this.staticGroupBox.Size = new System.Drawing.Size(393, 113);
            this.staticGroupBox.TabIndex = 4;
            this.staticGroupBox.TabStop = false;
            // 
            // dns1TextBox
            // 
            this.dns1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dns1TextBox.Location = new System.Drawing.Point(161, 85);
            this.dns1TextBox.MaxLength = 39;
            this.dns1TextBox.Name = "dns1TextBox";
            this.dns1TextBox.Size = new System.Drawing.Size(199, 21);
            this.dns1TextBox.TabIndex = 7;
            // 
            // dns1Label
            // 
            this.dns1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dns1Label.Location = new System.Drawing.Point(6, 84);
            this.dns1Label.Name = "dns1Label";
            this.dns1Label.Size = new System.Drawing.Size(149, 23);
            this.dns1Label.TabIndex = 6;
            this.dns1Label.Text = "DNS Server:";
            this.dns1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gatewayTextBox.Location = new System.Drawing.Point(161, 61);
            this.gatewayTextBox.MaxLength = 39;
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.Size = new System.Drawing.Size(199, 21);
            this.gatewayTextBox.TabIndex = 5;
            // 
            // gatewayLabel
            // 
            this.gatewayLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gatewayLabel.Location = new System.Drawing.Point(6, 60);
            this.gatewayLabel.Name = "gatewayLabel";
            this.gatewayLabel.Size = new System.Drawing.Size(149, 23);
            this.gatewayLabel.TabIndex = 4;
            this.gatewayLabel.Text = "Default Gateway:";
            this.gatewayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maskTextBox
            // 
            this.maskTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskTextBox.Location = new System.Drawing.Point(161, 37);
            this.maskTextBox.MaxLength = 39;
            this.maskTextBox.Name = "maskTextBox";
            this.maskTextBox.Size = new System.Drawing.Size(199, 21);
            this.maskTextBox.TabIndex = 3;
            // 
            // maskLabel
            // 
            this.maskLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskLabel.Location = new System.Drawing.Point(6, 36);
            this.maskLabel.Name = "maskLabel";
            this.maskLabel.Size = new System.Drawing.Size(149, 23);
            this.maskLabel.TabIndex = 2;
            this.maskLabel.Text = "Netmask:";
            this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ipTextBox
            // 
            this.ipTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipTextBox.Location = new System.Drawing.Point(161, 13);
            this.ipTextBox.MaxLength = 39;
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(199, 21);
            this.ipTextBox.TabIndex = 1;
            // 
            // ipLabel
            // 
            this.ipLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipLabel.Location = new System.Drawing.Point(6, 12);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(149, 23);
            this.ipLabel.TabIndex = 0;
            this.ipLabel.Text = "IP Address:";
            this.ipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // userinfoGroupBox
            // 
            this.userinfoGroupBox.Controls.Add(this.passwordTextBox);
            this.userinfoGroupBox.Controls.Add(this.passwordLabel);
            this.userinfoGroupBox.Controls.Add(this.usernameTextBox);
            this.userinfoGroupBox.Controls.Add(this.usernameLabel);
            this.userinfoGroupBox.Location = new System.Drawing.Point(66, 349);
            this.userinfoGroupBox.Name = "userinfoGroupBox";
            this.userinfoGroupBox.Size = new System.Drawing.Size(393, 62);
            this.userinfoGroupBox.TabIndex = 7;
            this.userinfoGroupBox.TabStop = false;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordTextBox.Location = new System.Drawing.Point(161, 35);
            this.passwordTextBox.MaxLength = 31;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(199, 21);
            this.passwordTextBox.TabIndex = 3;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.Location = new System.Drawing.Point(6, 34);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(149, 22);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernameTextBox.Location = new System.Drawing.Point(161, 11);
            this.usernameTextBox.MaxLength = 63;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(199, 21);
            this.usernameTextBox.TabIndex = 1;
            // 
            // usernameLabel
            // 
            this.usernameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernameLabel.Location = new System.Drawing.Point(6, 8);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(149, 22);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "Username:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adslVpiVciLabel
            // 
            this.adslVpiVciLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVpiVciLabel.Location = new System.Drawing.Point(6, 10);
            this.adslVpiVciLabel.Name = "adslVpiVciLabel";
            this.adslVpiVciLabel.Size = new System.Drawing.Size(171, 22);
            this.adslVpiVciLabel.TabIndex = 0;
            this.adslVpiVciLabel.Text = "Virtual Circuit Identification:";
            this.adslVpiVciLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adslVpiLabel
            // 
            this.adslVpiLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVpiLabel.Location = new System.Drawing.Point(185, 10);
            this.adslVpiLabel.Name = "adslVpiLabel";
            this.adslVpiLabel.Size = new System.Drawing.Size(39, 23);
            this.adslVpiLabel.TabIndex = 1;
            this.adslVpiLabel.Text = "VPI:";
            this.adslVpiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adslVciLabel
            // 
            this.adslVciLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVciLabel.Location = new System.Drawing.Point(324, 10);
            this.adslVciLabel.Name = "adslVciLabel";
            this.adslVciLabel.Size = new System.Drawing.Size(38, 23);
            this.adslVciLabel.TabIndex = 4;
            this.adslVciLabel.Text = "VCI:";
            this.adslVciLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adslMuxTypeLabel
            // 
            this.adslMuxTypeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslMuxTypeLabel.Location = new System.Drawing.Point(6, 34);
            this.adslMuxTypeLabel.Name = "adslMuxTypeLabel";
            this.adslMuxTypeLabel.Size = new System.Drawing.Size(171, 22);
            this.adslMuxTypeLabel.TabIndex = 7;
            this.adslMuxTypeLabel.Text = "MUX Type:";
            this.adslMuxTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adslMuxLlcRadioButton
            // 
            this.adslMuxLlcRadioButton.AutoSize = true;
            this.adslMuxLlcRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslMuxLlcRadioButton.Location = new System.Drawing.Point(194, 36);
            this.adslMuxLlcRadioButton.Name = "adslMuxLlcRadioButton";
            this.adslMuxLlcRadioButton.Size = new System.Drawing.Size(86, 19);
            this.adslMuxLlcRadioButton.TabIndex = 8;
            this.adslMuxLlcRadioButton.TabStop = true;
            this.adslMuxLlcRadioButton.Text = "LLC Encap";
            this.adslMuxLlcRadioButton.UseVisualStyleBackColor = true;
            // 
            // adslMuxVcRadioButton
            // 
            this.adslMuxVcRadioButton.AutoSize = true;
            this.adslMuxVcRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslMuxVcRadioButton.Location = new System.Drawing.Point(312, 36);
            this.adslMuxVcRadioButton.Name = "adslMuxVcRadioButton";
            this.adslMuxVcRadioButton.Size = new System.Drawing.Size(79, 19);
            this.adslMuxVcRadioButton.TabIndex = 9;
            this.adslMuxVcRadioButton.TabStop = true;
            this.adslMuxVcRadioButton.Text = "VC Encap";
            this.adslMuxVcRadioButton.UseVisualStyleBackColor = true;
            // 
            // adslGroupBox
            // 
            this.adslGroupBox.Controls.Add(this.adslVciTextBox);
            this.adslGroupBox.Controls.Add(this.adslVpiTextBox);
            this.adslGroupBox.Controls.Add(this.adslVciHintLabel);
            this.adslGroupBox.Controls.Add(this.adslVpiHintLabel);
            this.adslGroupBox.Controls.Add(this.adslVpiVciLabel);
            this.adslGroupBox.Controls.Add(this.adslMuxVcRadioButton);
            this.adslGroupBox.Controls.Add(this.adslVpiLabel);
            this.adslGroupBox.Controls.Add(this.adslMuxLlcRadioButton);
            this.adslGroupBox.Controls.Add(this.adslVciLabel);
            this.adslGroupBox.Controls.Add(this.adslMuxTypeLabel);
            this.adslGroupBox.Location = new System.Drawing.Point(24, 97);
            this.adslGroupBox.Name = "adslGroupBox";
            this.adslGroupBox.Size = new System.Drawing.Size(488, 60);
            this.adslGroupBox.TabIndex = 0;
            this.adslGroupBox.TabStop = false;
            // 
            // adslVciTextBox
            // 
            this.adslVciTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVciTextBox.Location = new System.Drawing.Point(361, 10);
            this.adslVciTextBox.MaxLength = 5;
            this.adslVciTextBox.Name = "adslVciTextBox";
            this.adslVciTextBox.Size = new System.Drawing.Size(59, 21);
            this.adslVciTextBox.TabIndex = 5;
            // 
            // adslVpiTextBox
            // 
            this.adslVpiTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVpiTextBox.Location = new System.Drawing.Point(224, 10);
            this.adslVpiTextBox.MaxLength = 3;
            this.adslVpiTextBox.Name = "adslVpiTextBox";
            this.adslVpiTextBox.Size = new System.Drawing.Size(40, 21);
            this.adslVpiTextBox.TabIndex = 2;
            // 
            // adslVciHintLabel
            // 
            this.adslVciHintLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVciHintLabel.Location = new System.Drawing.Point(420, 9);
            this.adslVciHintLabel.Name = "adslVciHintLabel";
            this.adslVciHintLabel.Size = new System.Drawing.Size(61, 23);
            this.adslVciHintLabel.TabIndex = 6;
            this.adslVciHintLabel.Text = "(0 - 65535)";
            this.adslVciHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adslVpiHintLabel
            // 
            this.adslVpiHintLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adslVpiHintLabel.Location = new System.Drawing.Point(265, 10);
            this.adslVpiHintLabel.Name = "adslVpiHintLabel";
            this.adslVpiHintLabel.Size = new System.Drawing.Size(48, 23);
            this.adslVpiHintLabel.TabIndex = 3;
            this.adslVpiHintLabel.Text = "(0 - 255)";
            this.adslVpiHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pppoaRadioButton
            // 
            this.pppoaRadioButton.AutoSize = true;
            this.pppoaRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pppoaRadioButton.Location = new System.Drawing.Point(47, 415);
            this.pppoaRadioButton.Name = "pppoaRadioButton";
            this.pppoaRadioButton.Size = new System.Drawing.Size(467, 19);
            this.pppoaRadioButton.TabIndex = 6;
            this.pppoaRadioButton.TabStop = true;
            this.pppoaRadioButton.Text = "PPPoA, if your ISP provided you with client software, a username and a password";
            this.pppoaRadioButton.UseVisualStyleBackColor = true;
            this.pppoaRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // FgtSetupWizardPageAdsl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pppoaRadioButton);
            this.Controls.Add(this.adslGroupBox);
            this.Controls.Add(this.userinfoGroupBox);
            this.Controls.Add(this.staticGroupBox);
            this.Controls.Add(this.pppoeRadioButton);
            this.Controls.Add(this.staticRadioButton);
            this.Controls.Add(this.dhcpRadioButton);
            this.Controls.Add(this.selectLabel);
            this.Controls.Add(this.adslPictureBox);
            this.Name = "FgtSetupWizardPageAdsl";
            this.WizCaption = "Internet Primary WAN Connection";
            this.Controls.SetChildIndex(this.adslPictureBox, 0);
            this.Controls.SetChildIndex(this.selectLabel, 0);
            this.Controls.SetChildIndex(this.dhcpRadioButton, 0);
            this.Controls.SetChildIndex(this.staticRadioButton, 0);
            this.Controls.SetChildIndex(this.pppoeRadioButton, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            this.Controls.SetChildIndex(this.staticGroupBox, 0);
            this.Controls.SetChildIndex(this.userinfoGroupBox, 0);
            this.Controls.SetChildIndex(this.adslGroupBox, 0);
            this.Controls.SetChildIndex(this.pppoaRadioButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adslPictureBox)).EndInit();
            this.staticGroupBox.ResumeLayout(false);
            this.staticGroupBox.PerformLayout();
            this.userinfoGroupBox.ResumeLayout(false);
            this.userinfoGroupBox.PerformLayout();
            this.adslGroupBox.ResumeLayout(false);
            this.adslGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
