/*
 * A wizard page that collects the primary WAN connection type (DHCP, static IP or PPPoE) and its
 * settings. The three radio buttons share one CheckedChanged handler, which shows the matching
 * group box and moves the PPPoE button below whatever is visible. Properties expose the chosen
 * mode and field values; the IP-style getters pass the text through NormalizeIpTextBox, while Dns2
 * is fixed. DoValidating picks a per-mode check from the checked button, and each check stops at
 * its first failure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLix
{
    public class FgtSetupWizardPageWan1 : FgtSetupWizardPageWanBase
    {
        private IContainer components;
        private WizardPictureBox wan1PictureBox;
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
        private FsguiGroupBox pppoeGroupBox;
        private WizardTextBox passwordTextBox;
        private WizardLabel passwordLabel;
        private WizardTextBox usernameTextBox;
        private WizardLabel usernameLabel;
        public FgtSetupWizardPageWan1()
        {
            // Builds the controls and hooks all three radio buttons to
            // OnRadioButtonCheckedChanged, so this must run before any property is used.
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: it replaces the picture that InitializeComponent loads from resources.
        /// </summary>
        public override Image WanPictureBoxImage
        {
            set { this.wan1PictureBox.Image = value; }
        }

        public override string AddressMode
        {
            // If no button is checked, the getter still reports "static".
            get
            {
                if (this.dhcpRadioButton.Checked)
                {
                    return "dhcp";
                }

                if (this.pppoeRadioButton.Checked)
                {
                    return "pppoe";
                }

                return "static";
            }
            // Any unrecognised value, including null, selects static. Setting Checked raises
            // CheckedChanged, so the layout updates as well.
            set
            {
                if (value == "dhcp")
                {
                    this.dhcpRadioButton.Checked = true;
                }
                else if (value == "pppoe")
                {
                    this.pppoeRadioButton.Checked = true;
                }
                else
                {
                    this.staticRadioButton.Checked = true;
                }
            }
        }

        public override string Ip
        {
            // The getter returns normalized text but the setter stores raw text, so a read after a
            // write may not match the value written.
            get { return this.NormalizeIpTextBox(this.ipTextBox); }
            set { this.ipTextBox.Text = value; }
        }

        public override string Mask
        {
            get { return this.NormalizeIpTextBox(this.maskTextBox); }
            set { this.maskTextBox.Text = value; }
        }

        public override string Gateway
        {
            get { return this.NormalizeIpTextBox(this.gatewayTextBox); }
            set { this.gatewayTextBox.Text = value; }
        }

        public override string Dns1
        {
            get { return this.NormalizeIpTextBox(this.dns1TextBox); }
            set { this.dns1TextBox.Text = value; }
        }

        public override string Dns2
        {
            // For DNS2 field, we always use '0.0.0.0' for now.
            get
            {
                return "0.0.0.0";
            }
            // Writes are discarded. DoValidatingStatic still passes this fixed value through
            // DoDnsValidating.
            set
            {
                // Not changable
            }
        }

        public override string Username
        {
            get { return this.usernameTextBox.Text; }
            set { this.usernameTextBox.Text = value; }
        }

        public override string Password
        {
            get { return this.passwordTextBox.Text; }
            set { this.passwordTextBox.Text = value; }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged both when checked and when unchecked, so this may run
        /// more than once per switch. It ignores sender and lays out from the current Checked
        /// states only.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object sender, System.EventArgs e)
        {
            // The DNS row is shown only on the page where IsPrimary is true, and this is rechecked
            // on every change.
            this.dns1Label.Visible = this.IsPrimary;
            this.dns1TextBox.Visible = this.IsPrimary;

            if (this.dhcpRadioButton.Checked)
            {
                this.staticGroupBox.Visible = false;
                // This places the PPPoE button one row step below the static button. With the
                // designer positions that is 165 + (165 - 138) = 192.
                this.pppoeRadioButton.Top = this.staticRadioButton.Top + this.staticRadioButton.Top - this.dhcpRadioButton.Top;
                this.pppoeGroupBox.Visible = false;
                return;
            }

            if (this.staticRadioButton.Checked)
            {
                // With the designer sizes, the group box goes to 165 + 19 = 184 and the PPPoE
                // button to 184 + 133 + 6 = 323.
                this.staticGroupBox.Top = this.staticRadioButton.Top + this.staticRadioButton.Height;
                this.staticGroupBox.Visible = true;
                this.pppoeRadioButton.Top = this.staticGroupBox.Bottom + 6;
                this.pppoeGroupBox.Visible = false;

                // Any exception from Focus is ignored, so the layout change already made stands.
                try
                {
                    this.ipTextBox.Focus();
                }
                catch (System.Exception)
                {
                }
            }

            if (this.pppoeRadioButton.Checked)
            {
                this.staticGroupBox.Visible = false;
                this.pppoeRadioButton.Top = this.staticRadioButton.Top + this.staticRadioButton.Top - this.dhcpRadioButton.Top;
                // The group box sits right under the moved button, at 192 + 19 = 211 with designer
                // sizes.
                this.pppoeGroupBox.Top = this.pppoeRadioButton.Top + this.pppoeRadioButton.Height;
                this.pppoeGroupBox.Visible = true;

                try
                {
                    this.usernameTextBox.Focus();
                }
                catch (System.Exception)
                {
                }
            }
        }

        private bool DoValidatingDhcp()
        {
            return true;
        }

        /// <summary>
        /// Fields are checked in screen order: IP, mask, gateway, DNS1, then DNS2. DNS1 is checked
        /// even when its row is hidden.
        /// </summary>
        private bool DoValidatingStatic()
        {
            if (!this.DoIpAddressValidating(this.Ip))
            {
                return false;
            }

            if (!this.DoNetMaskValidating(this.Mask))
            {
                return false;
            }

            if (!this.DoGatewayValidating(this.Gateway))
            {
                return false;
            }

            if (!this.DoDnsValidating(this.Dns1))
            {
                return false;
            }
            if (!this.DoDnsValidating(this.Dns2))
            {
                return false;
            }

            // IP address must not be:
            // 0.0.0.0
            // 255.255.255.255
            // any 0.x.x.x address
            uint ip = 0;
            ip = AppHelper.IPv4AddressToUint32(this.Ip);

            // This rejects zero, all ones, and any value whose top byte is zero.
            if (ip == 0 || ip == 0xffffffff || (ip & 0xff000000) == 0)
            {
                MessageBox.Show("IP address is invalid.", "Invalid IP Address", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Normalized netmask must not be 0.

            uint mask = 0;
            mask = AppHelper.IPv4AddressToUint32(this.Mask);
            // This rejects zero and all ones, and requires the highest bit to be set. For example
            // 0xFFFFFF00 passes and 0x7FFFFFFF fails.
            if (mask == 0 || mask == 0xffffffff || (mask & 0x80000000) == 0)
            {
                MessageBox.Show("Subnet mask is invalid.", "Invalid Subnet Mask", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        private bool DoValidatingPppoe()
        {
            if (!this.DoUsernameValidating(this.Username))
            {
                return false;
            }

            if (!this.DoPasswordValidating(this.Password))
            {
                return false;
            }

            // A password with a blank username fails here, but both fields blank passes.
            if (this.Password != "" && this.Username == "")
            {
                MessageBox.Show("Username cannot be blank.", "Invalid Username", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;

            }

            return true;
        }

        public override bool DoValidating()
        {
            if (this.dhcpRadioButton.Checked)
            {
                return this.DoValidatingDhcp();
            }
            else if (this.staticRadioButton.Checked)
            {
                return this.DoValidatingStatic();
            }
            else
            {
                // If no button is checked, this returns false without showing a message.
                return this.pppoeRadioButton.Checked && this.DoValidatingPppoe();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wan1PictureBox = new WizardPictureBox();
            this.selectLabel = new WizardLabel();
            this.dhcpRadioButton = new WizardRadioButton();
            this.staticRadioButton = new WizardRadioButton();
            this.pppoeRadioButton = new WizardRadioButton();
            this.staticGroupBox = new FsguiGroupBox();
            this.dns1TextBox = new WizardTextBox();
            this.dns1Label = new WizardLabel();
            this.gatewayTextBox = new WizardTextBox();
            this.gatewayLabel = new WizardLabel();
            this.maskTextBox = new WizardTextBox();
            this.maskLabel = new WizardLabel();
            this.ipTextBox = new WizardTextBox();
            this.ipLabel = new WizardLabel();
            this.pppoeGroupBox = new FsguiGroupBox();
            this.passwordTextBox = new WizardTextBox();
            this.passwordLabel = new WizardLabel();
            this.usernameTextBox = new WizardTextBox();
            this.usernameLabel = new WizardLabel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wan1PictureBox)).BeginInit();
            this.staticGroupBox.SuspendLayout();
            this.pppoeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "Contact your ISP (Internet Service Provider) if you are unsure of your internet connection type.";
            // 
            // wan1PictureBox
            // 
            this.wan1PictureBox.Image = ((System.Drawing.Image)(Properties.Resources.ZalnoFenWan1));
            this.wan1PictureBox.Location = new System.Drawing.Point(24, 11);
            this.wan1PictureBox.Name = "wan1PictureBox";
            this.wan1PictureBox.Size = new System.Drawing.Size(488, 88);
            this.wan1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.wan1PictureBox.TabIndex = 0;
            this.wan1PictureBox.TabStop = false;
            // 
            // selectLabel
            // 
            this.selectLabel.AutoSize = true;
            this.selectLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLabel.Location = new System.Drawing.Point(24, 114);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(364, 15);
            this.selectLabel.TabIndex = 0;
            this.selectLabel.Text = "Please select the type of internet connection your ISP provides:";
            // 
            // dhcpRadioButton
            // 
            this.dhcpRadioButton.AutoSize = true;
            this.dhcpRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dhcpRadioButton.Location = new System.Drawing.Point(38, 138);
            this.dhcpRadioButton.Name = "dhcpRadioButton";
            this.dhcpRadioButton.Size = new System.Drawing.Size(378, 19);
            this.dhcpRadioButton.TabIndex = 1;
            this.dhcpRadioButton.TabStop = true;
            this.dhcpRadioButton.Text = "DHCP, if your ISP automatically assign you a dynamic IP address";
            this.dhcpRadioButton.UseVisualStyleBackColor = true;
            this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // staticRadioButton
            // 
            this.staticRadioButton.AutoSize = true;
            this.staticRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticRadioButton.Location = new System.Drawing.Point(38, 165);
            this.staticRadioButton.Name = "staticRadioButton";
            this.staticRadioButton.Size = new System.Drawing.Size(443, 19);
            this.staticRadioButton.TabIndex = 2;
            this.staticRadioButton.TabStop = true;
            this.staticRadioButton.Text = "Static IP, if your ISP assign you a specific IP address or a group of addresses";
            this.staticRadioButton.UseVisualStyleBackColor = true;
            this.staticRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            // 
            // pppoeRadioButton
            // 
            this.pppoeRadioButton.AutoSize = true;
            this.pppoeRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pppoeRadioButton.Location = new System.Drawing.Point(38, 326);
            this.pppoeRadioButton.Name = "pppoeRadioButton";
            this.pppoeRadioButton.Size = new System.Drawing.Size(468, 19);
            this.pppoeRadioButton.TabIndex = 4;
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
            this.staticGroupBox.Location = new System.Drawing.Point(57, 185);
            this.staticGroupBox.Name = "staticGroupBox";
            this.staticGroupBox.Size = new System.Drawing.Size(393, 133);
            this.staticGroupBox.TabIndex = 3;
            this.staticGroupBox.TabStop = false;
            // 
            // dns1TextBox
            // 
            this.dns1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dns1TextBox.Location = new System.Drawing.Point(161, 101);
            this.dns1TextBox.MaxLength = 39;
            this.dns1TextBox.Name = "dns1TextBox";
            this.dns1TextBox.Size = new System.Drawing.Size(199, 21);
            this.dns1TextBox.TabIndex = 7;
            // 
            // dns1Label
            // 
            this.dns1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dns1Label.Location = new System.Drawing.Point(6, 100);
            this.dns1Label.Name = "dns1Label";
            this.dns1Label.Size = new System.Drawing.Size(149, 23);
            this.dns1Label.TabIndex = 6;
            this.dns1Label.Text = "DNS Server:";
            this.dns1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // pppoeGroupBox
            // 
            this.pppoeGroupBox.Controls.Add(this.passwordTextBox);
            this.pppoeGroupBox.Controls.Add(this.passwordLabel);
            this.pppoeGroupBox.Controls.Add(this.usernameTextBox);
            this.pppoeGroupBox.Controls.Add(this.usernameLabel);
            this.pppoeGroupBox.Location = new System.Drawing.Point(57, 350);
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
            // FgtSetupWizardPageWan1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pppoeGroupBox);
            this.Controls.Add(this.staticGroupBox);
            this.Controls.Add(this.pppoeRadioButton);
            this.Controls.Add(this.staticRadioButton);
            this.Controls.Add(this.dhcpRadioButton);
            this.Controls.Add(this.selectLabel);
            this.Controls.Add(this.wan1PictureBox);
            this.Name = "FgtSetupWizardPageWan1";
            this.WizCaption = "Internet Primary WAN Connection";
            this.Controls.SetChildIndex(this.wan1PictureBox, 0);
            this.Controls.SetChildIndex(this.selectLabel, 0);
            this.Controls.SetChildIndex(this.dhcpRadioButton, 0);
            this.Controls.SetChildIndex(this.staticRadioButton, 0);
            this.Controls.SetChildIndex(this.pppoeRadioButton, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            this.Controls.SetChildIndex(this.staticGroupBox, 0);
            this.Controls.SetChildIndex(this.pppoeGroupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wan1PictureBox)).EndInit();
            this.staticGroupBox.ResumeLayout(false);
            this.staticGroupBox.PerformLayout();
            this.pppoeGroupBox.ResumeLayout(false);
            this.pppoeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
