/*
 * Fills a fixed dialog from a UpnpNetworkSettings, lets the user change the mode and the fields
 * that mode uses, and writes the result back into a caller's object. The caller calls
 * SetNetworkSettings before showing the dialog and GetNetworkSettings after it closes with OK. OK
 * closes it only once a static setup passes the address check. One handler on the radio buttons
 * enables the field groups, and the HTTP and HTTPS controls are built disabled, so they only
 * display what was set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix.UPnP.GUI
{
    /// <summary>
    /// Edits a camera's network settings: the addressing mode, the static addresses, the PPPoE
    /// account, and shows its HTTP and HTTPS ports.
    /// </summary>
    public class GuiDialogNetworkSettings : FsguiForm
    {
        private FsguiRadioButton staticRadioButton;
        private FsguiRadioButton dhcpRadioButton;
        private FsguiRadioButton pppoeRadioButton;
        private FsguiTextBox ipTextBox;
        private FsguiTextBox maskTextBox;
        private FsguiTextBox gatewayTextBox;
        private FsguiTextBox dns1TextBox;
        private FsguiTextBox dns2TextBox;
        private FsguiTextBox pppoeUsernameTextBox;
        private FsguiTextBox pppoePasswordTextBox;
        private FsguiCheckBox httpCheckBox;
        private FsguiTextBox httpPortTextBox;
        private FsguiCheckBox httpsCheckBox;
        private FsguiTextBox httpsPortTextBox;
        private FsguiButton okButton;
        private FsguiButton cancelButton;

        public GuiDialogNetworkSettings()
        {
            InitializeComponent();
        }

        public void SetNetworkSettings(UpnpDevice device, UpnpNetworkSettings settings)
        {
            Text = "Network Settings - " + device.DeviceName;
            staticRadioButton.Checked = settings.IPv4IpMode == UpnpNetworkSettings.IpMode.Static;
            pppoeRadioButton.Checked = settings.IPv4IpMode == UpnpNetworkSettings.IpMode.PPPoE;
            // Any mode other than Static or PPPoE shows as DHCP. On a fresh dialog no button is
            // checked, so whichever of these three assignments checks one raises CheckedChanged,
            // and OnModeCheckedChanged then sets which boxes are enabled.
            dhcpRadioButton.Checked = !staticRadioButton.Checked && !pppoeRadioButton.Checked;
            ipTextBox.Text = settings.IPv4Address;
            maskTextBox.Text = settings.IPv4Netmask;
            gatewayTextBox.Text = settings.IPv4Gateway;
            dns1TextBox.Text = settings.IPv4Dns1;
            dns2TextBox.Text = settings.IPv4Dns2;
            pppoeUsernameTextBox.Text = settings.PppoeUsername;
            pppoePasswordTextBox.Text = settings.PppoePassword;
            httpCheckBox.Checked = settings.IPv4HttpEnabled;
            httpPortTextBox.Text = settings.IPv4HttpPort.ToString();
            httpsCheckBox.Checked = settings.IPv4HttpsEnabled;
            httpsPortTextBox.Text = settings.IPv4HttpsPort.ToString();
        }

        /// <summary>
        /// Writes into the given object rather than returning a new one. Addresses are trimmed, but
        /// the PPPoE name and password are kept exactly as typed.
        /// </summary>
        public void GetNetworkSettings(UpnpNetworkSettings settings)
        {
            settings.IPv4IpMode = staticRadioButton.Checked ? UpnpNetworkSettings.IpMode.Static
                : pppoeRadioButton.Checked ? UpnpNetworkSettings.IpMode.PPPoE : UpnpNetworkSettings.IpMode.DHCP;
            settings.IPv4Address = ipTextBox.Text.Trim();
            settings.IPv4Netmask = maskTextBox.Text.Trim();
            settings.IPv4Gateway = gatewayTextBox.Text.Trim();
            settings.IPv4Dns1 = dns1TextBox.Text.Trim();
            settings.IPv4Dns2 = dns2TextBox.Text.Trim();
            settings.PppoeUsername = pppoeUsernameTextBox.Text;
            settings.PppoePassword = pppoePasswordTextBox.Text;
            settings.IPv4HttpEnabled = httpCheckBox.Checked;
            // UInt16.Parse throws on text that is not a whole number from 0 to 65535. The port
            // boxes are disabled, so they hold the values SetNetworkSettings wrote.
            settings.IPv4HttpPort = UInt16.Parse(httpPortTextBox.Text);
            settings.IPv4HttpsEnabled = httpsCheckBox.Checked;
            settings.IPv4HttpsPort = UInt16.Parse(httpsPortTextBox.Text);
        }

        /// <summary>
        /// Runs for every radio button whose Checked changes, including the one being cleared. It
        /// derives both groups from the current state, so the order of those events does not
        /// matter.
        /// </summary>
        private void OnModeCheckedChanged(object sender, EventArgs e)
        {
            foreach (TextBox textBox in new TextBox[] { ipTextBox, maskTextBox, gatewayTextBox, dns1TextBox, dns2TextBox })
                textBox.Enabled = staticRadioButton.Checked;
            pppoeUsernameTextBox.Enabled = pppoeRadioButton.Checked;
            pppoePasswordTextBox.Enabled = pppoeRadioButton.Checked;
        }

        /// <summary>
        /// A static mode needs its address, mask and gateway; the DNS servers may stay blank.
        /// </summary>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            if (staticRadioButton.Checked)
            {
                foreach (TextBox textBox in new TextBox[] { ipTextBox, maskTextBox, gatewayTextBox, dns1TextBox, dns2TextBox })
                {
                    string text = textBox.Text.Trim();
                    bool optional = textBox == dns1TextBox || textBox == dns2TextBox;
                    // Blank DNS boxes are skipped, and every other box, blank or not, goes to
                    // AppHelper.IPv4AddressValidate. The first box that fails gets the message and
                    // the focus. Returning leaves DialogResult unset, so the dialog stays open.
                    if (!(optional && text == "") && !AppHelper.IPv4AddressValidate(text))
                    {
                        MessageBox.Show("\"" + text + "\" is not a valid IPv4 address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        textBox.Focus();
                        return;
                    }
                }
            }
            // okButton has no DialogResult of its own, so this line is the only way OK closes the
            // modal dialog. AcceptButton makes Enter run the same check.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Places a caption at x 30 and the control at x 144 on row y, with the caption 3 pixels
        /// lower. It returns the control so the caller can assign it to a field.
        /// </summary>
        private T Add<T>(T control, string caption, int y) where T : Control
        {
            FsguiLabel label = new FsguiLabel();
            label.Location = new Point(30, y + 3);
            label.Size = new Size(110, 18);
            label.Text = caption;
            control.Location = new Point(144, y);
            control.Size = new Size(160, 20);
            Controls.Add(label);
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// All three mode buttons are added to the form itself, so Windows Forms treats them as one
        /// group and checking one clears the others.
        /// </summary>
        private FsguiRadioButton AddMode(string text, int y)
        {
            FsguiRadioButton radioButton = new FsguiRadioButton();
            radioButton.Location = new Point(12, y);
            radioButton.Size = new Size(200, 20);
            radioButton.Text = text;
            radioButton.CheckedChanged += new EventHandler(this.OnModeCheckedChanged);
            Controls.Add(radioButton);
            return radioButton;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.dhcpRadioButton = AddMode("DHCP", 12);
            this.staticRadioButton = AddMode("Static IP", 36);
            this.ipTextBox = Add(new FsguiTextBox(), "IP address:", 60);
            this.maskTextBox = Add(new FsguiTextBox(), "Subnet mask:", 86);
            this.gatewayTextBox = Add(new FsguiTextBox(), "Default gateway:", 112);
            this.dns1TextBox = Add(new FsguiTextBox(), "DNS server 1:", 138);
            this.dns2TextBox = Add(new FsguiTextBox(), "DNS server 2:", 164);
            this.pppoeRadioButton = AddMode("PPPoE", 192);
            this.pppoeUsernameTextBox = Add(new FsguiTextBox(), "User name:", 216);
            this.pppoePasswordTextBox = Add(new FsguiTextBox(), "Password:", 242);
            this.pppoePasswordTextBox.PasswordChar = '*';
            this.httpCheckBox = Add(new FsguiCheckBox(), "HTTP", 274);
            this.httpCheckBox.Text = "enabled";
            this.httpPortTextBox = Add(new FsguiTextBox(), "HTTP port:", 298);
            this.httpsCheckBox = Add(new FsguiCheckBox(), "HTTPS", 324);
            this.httpsCheckBox.Text = "enabled";
            this.httpsPortTextBox = Add(new FsguiTextBox(), "HTTPS port:", 348);
            foreach (Control shown in new Control[] { httpCheckBox, httpPortTextBox, httpsCheckBox, httpsPortTextBox })
                shown.Enabled = false;
            this.okButton = new FsguiButton();
            this.okButton.Location = new Point(148, 384);
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.OnOkButtonClick);
            this.cancelButton = new FsguiButton();
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(229, 384);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(318, 420);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GuiDialogNetworkSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Network Settings";
            this.ResumeLayout(false);
        }
    }
}
