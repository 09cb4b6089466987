/*
 * Backs a setup wizard page where the user enters up to five port-forwarding rows, each an
 * external port, an internal IP and an internal port. Whether a row shows depends only on the
 * panel's height: the add, delete, reset and external-port setters change that height and then
 * call ShowOrHideVirtualServers, which also records the lowest visible row so the add button can
 * sit beside it. The Vsrv properties convert between text boxes and numbers, and DoValidating
 * checks rows one to five in order, stopping at the first error. The help text is reworded by
 * device model and, each time the page is shown, by WAN topology.
 */
using System;
using System.Windows.Forms;

namespace EvleLix
{
    public partial class FgtSetupWizardPageVirtualServer : FgtSetupWizardPage
    {
        /// <summary>
        /// Both strings start empty, and an empty helpStrWan1 means the two help texts have not
        /// been captured yet; OnWizardPageShow fills them on its first run for a 3G/4G model.
        /// </summary>
        private string helpStrWan1 = "";
        private string helpStr4g = "";

        public FgtSetupWizardPageVirtualServer()
        {
            InitializeComponent();
            InitializeAfterCreated();
        }

        private void InitializeAfterCreated()
        {
            Reset();
        }

        /// <summary>
        /// Rewrites the help text for some device models; a null device leaves the text unchanged.
        /// </summary>
        public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
        {
            if (fgt == null)
            {
                return;
            }

            // Each branch swaps " WAN1 " for another interface name, and the surrounding spaces
            // keep the match to the whole word. After one replacement " WAN1 " is gone, so a
            // second call changes nothing.
            if (fgt.IsZalnoFen20C() || fgt.IsGaldaviaWifi20C() || fgt.IsZalnoFen60CP())
            {
                helpLabel.Text = helpLabel.Text.Replace(" WAN1 ", " WAN ");
            }
            else if (fgt.IsZalnoFen20CA() || fgt.IsGaldaviaWifi20CA())
            {
                helpLabel.Text = helpLabel.Text.Replace(" WAN1 ", " ASDL ");
            }
            else if (fgt.IsZalnoFen300C())
            {
                helpLabel.Text = helpLabel.Text.Replace(" WAN1 ", " PORT1 ");
            }
        }

        /// <summary>
        /// Runs the base handler first, then switches the help text between its WAN1 and 4G wording
        /// when the wizard's device is a 3G/4G model.
        /// </summary>
        public override void OnWizardPageShow()
        {
            base.OnWizardPageShow();
            if (UsbZalnoFen == null)
            {
                return;
            }

            if (UsbZalnoFen.Is3g4gModel())
            {
                // The texts are captured from whatever helpLabel shows at the first display. If
                // InitBasedOnZalnoFenModel already replaced " WAN1 ", the 4G replacement finds
                // nothing and both strings are equal.
                if (helpStrWan1 == "")
                {
                    helpStrWan1 = helpLabel.Text;
                    helpStr4g = helpLabel.Text.Replace(" WAN1 ", " 4G ");
                }

                // Only topology WAN_TOPOLOGY_5 gets the 4G wording; any other value restores the
                // WAN1 text, so going back in the wizard and changing topology updates the label
                // on the next show.
                if (UsbZalnoFen.TemproaryWizardWanToplogy == FgtSetupWizard.WAN_TOPOLOGY_5)
                {
                    helpLabel.Text = helpStr4g;
                }
                else
                {
                    helpLabel.Text = helpStrWan1;
                }
            }
        }

        /// <summary>
        /// A row is visible when the panel height is at least the bottom of that row's
        /// external-port box. With the designer layout those bottoms are 55, 87, 119, 151 and 183,
        /// so a height of 120 shows rows 1 to 3. Row 1 has no delete button, so it can never be
        /// removed.
        /// </summary>
        private void ShowOrHideVirtualServers()
        {
            // Cleared first so that it ends as the lowest visible external-port box, or null if no
            // row fits.
            this.ePortBottomTextBox = null;

            this.index1Label.Visible = this.virtualServersPanel.Height >= this.ePort1TextBox.Bottom;
            this.ePort1TextBox.Visible = this.virtualServersPanel.Height >= this.ePort1TextBox.Bottom;
            this.ip1TextBox.Visible = this.virtualServersPanel.Height >= this.ePort1TextBox.Bottom;
            this.iPort1TextBox.Visible = this.virtualServersPanel.Height >= this.ePort1TextBox.Bottom;
            if (this.ePort1TextBox.Visible)
            {
                this.ePortBottomTextBox = this.ePort1TextBox;
            }

            this.index2Label.Visible = this.virtualServersPanel.Height >= this.ePort2TextBox.Bottom;
            this.ePort2TextBox.Visible = this.virtualServersPanel.Height >= this.ePort2TextBox.Bottom;
            this.ip2TextBox.Visible = this.virtualServersPanel.Height >= this.ePort2TextBox.Bottom;
            this.iPort2TextBox.Visible = this.virtualServersPanel.Height >= this.ePort2TextBox.Bottom;
            this.del2Button.Visible = this.virtualServersPanel.Height >= this.ePort2TextBox.Bottom;
            if (this.ePort2TextBox.Visible)
            {
                this.ePortBottomTextBox = this.ePort2TextBox;
            }

            this.index3Label.Visible = this.virtualServersPanel.Height >= this.ePort3TextBox.Bottom;
            this.ePort3TextBox.Visible = this.virtualServersPanel.Height >= this.ePort3TextBox.Bottom;
            this.ip3TextBox.Visible = this.virtualServersPanel.Height >= this.ePort3TextBox.Bottom;
            this.iPort3TextBox.Visible = this.virtualServersPanel.Height >= this.ePort3TextBox.Bottom;
            this.del3Button.Visible = this.virtualServersPanel.Height >= this.ePort3TextBox.Bottom;
            if (this.ePort3TextBox.Visible)
            {
                this.ePortBottomTextBox = this.ePort3TextBox;
            }

            this.index4Label.Visible = this.virtualServersPanel.Height >= this.ePort4TextBox.Bottom;
            this.ePort4TextBox.Visible = this.virtualServersPanel.Height >= this.ePort4TextBox.Bottom;
            this.ip4TextBox.Visible = this.virtualServersPanel.Height >= this.ePort4TextBox.Bottom;
            this.iPort4TextBox.Visible = this.virtualServersPanel.Height >= this.ePort4TextBox.Bottom;
            this.del4Button.Visible = this.virtualServersPanel.Height >= this.ePort4TextBox.Bottom;
            if (this.ePort4TextBox.Visible)
            {
                this.ePortBottomTextBox = this.ePort4TextBox;
            }

            this.index5Label.Visible = this.virtualServersPanel.Height >= this.ePort5TextBox.Bottom;
            this.ePort5TextBox.Visible = this.virtualServersPanel.Height >= this.ePort5TextBox.Bottom;
            this.ip5TextBox.Visible = this.virtualServersPanel.Height >= this.ePort5TextBox.Bottom;
            this.iPort5TextBox.Visible = this.virtualServersPanel.Height >= this.ePort5TextBox.Bottom;
            this.del5Button.Visible = this.virtualServersPanel.Height >= this.ePort5TextBox.Bottom;
            if (this.ePort5TextBox.Visible)
            {
                this.ePortBottomTextBox = this.ePort5TextBox;
            }
        }

        /// <summary>
        /// Empties all fifteen boxes and shrinks the panel back to row 1, with the add button
        /// beside it and enabled.
        /// </summary>
        public void Reset()
        {
            // The designer starts the box checked, so this change raises CheckedChanged, which
            // disables the panel until the user checks it again.
            vipEnabledCheckBox.Checked = false;

            ePort1TextBox.Text = "";
            ip1TextBox.Text = "";
            iPort1TextBox.Text = "";

            ePort2TextBox.Text = "";
            ip2TextBox.Text = "";
            iPort2TextBox.Text = "";

            ePort3TextBox.Text = "";
            ip3TextBox.Text = "";
            iPort3TextBox.Text = "";

            ePort4TextBox.Text = "";
            ip4TextBox.Text = "";
            iPort4TextBox.Text = "";

            ePort5TextBox.Text = "";
            ip5TextBox.Text = "";
            iPort5TextBox.Text = "";

            // The height 55 + 1 = 56 shows row 1 only, with the add button beside it.
            this.virtualServersPanel.Height = this.ePort1TextBox.Bottom + 1;
            this.ShowOrHideVirtualServers();
            // Moves the add button up to row 1; it may have been lower or disabled from earlier
            // adds.
            this.addVirtualServerButton.Top = this.ePort1TextBox.Top;
            this.addVirtualServerButton.Enabled = true;
        }

        /// <summary>
        /// Setting this raises CheckedChanged when the value changes, which enables or disables the
        /// whole row panel.
        /// </summary>
        public bool VipEnabled
        {
            get { return vipEnabledCheckBox.Checked; }
            set { vipEnabledCheckBox.Checked = value; }
        }

        /// <summary>
        /// Any text int.Parse rejects, including an empty box or letters, yields 0, so 0 means no
        /// port. Values past 65535 such as "99999" parse fine and are rejected later by validation.
        /// </summary>
        private int GetPortNumber(string s)
        {
            int n = 0;
            try
            {
                n = int.Parse(s);
            }
            catch (Exception)
            {
                n = 0;
            }

            return n;
        }

        /// <summary>
        /// Zero or a negative number becomes an empty box, so assigning 0 through a port property
        /// clears that field.
        /// </summary>
        private string GetPortStr(int n)
        {
            if (n <= 0)
            {
                return "";
            }

            return n.ToString();
        }

        /// <summary>
        /// Both IP helpers pass the string through unchanged; the IP is checked only in
        /// DoVirtualServerValidating.
        /// </summary>
        private string GetIpAddress(string s)
        {
            return s;
        }

        private string GetIpStr(string s)
        {
            return s;
        }

        /// <summary>
        /// Writes the port text and, if it is not empty, grows the panel just enough to show that
        /// row, with rows above it shown as well. It does not move the add button or change whether
        /// it is enabled.
        /// </summary>
        private void SetExternalPort(TextBox ePortTextBox, int ePortNum)
        {
            ePortTextBox.Text = GetPortStr(ePortNum);
            // The +1 matches Reset and the add handler, so the row check in
            // ShowOrHideVirtualServers, height >= bottom, is met.
            if (ePortTextBox.Text != "" && virtualServersPanel.Height < ePortTextBox.Bottom + 1)
            {
                virtualServersPanel.Height = ePortTextBox.Bottom + 1;
                this.ShowOrHideVirtualServers();
            }
        }

        public int Vsrv1ExternalPort
        {
            get { return GetPortNumber(ePort1TextBox.Text); }
            set
            {
                this.SetExternalPort(ePort1TextBox, value);
            }
        }

        public string Vsrv1Ip
        {
            get { return GetIpAddress(ip1TextBox.Text); }
            set { ip1TextBox.Text = GetIpStr(value); }
        }

        public int Vsrv1InternalPort
        {
            get { return GetPortNumber(iPort1TextBox.Text); }
            set { iPort1TextBox.Text = GetPortStr(value); }
        }

        public int Vsrv2ExternalPort
        {
            get { return GetPortNumber(ePort2TextBox.Text); }
            set
            {
                this.SetExternalPort(ePort2TextBox, value);
            }
        }

        public string Vsrv2Ip
        {
            get { return GetIpAddress(ip2TextBox.Text); }
            set { ip2TextBox.Text = GetIpStr(value); }
        }

        public int Vsrv2InternalPort
        {
            get { return GetPortNumber(iPort2TextBox.Text); }
            set { iPort2TextBox.Text = GetPortStr(value); }
        }

        public int Vsrv3ExternalPort
        {
            get { return GetPortNumber(ePort3TextBox.Text); }
            set
            {
                this.SetExternalPort(ePort3TextBox, value);
            }
        }

        public string Vsrv3Ip
        {
            get { return GetIpAddress(ip3TextBox.Text); }
            set { ip3TextBox.Text = GetIpStr(value); }
        }

        public int Vsrv3InternalPort
        {
            get { return GetPortNumber(iPort3TextBox.Text); }
            set { iPort3TextBox.Text = GetPortStr(value); }
        }

        public int Vsrv4ExternalPort
        {
            get { return GetPortNumber(ePort4TextBox.Text); }
            set
            {
                this.SetExternalPort(ePort4TextBox, value);
            }
        }

        public string Vsrv4Ip
        {
            get { return GetIpAddress(ip4TextBox.Text); }
            set { ip4TextBox.Text = GetIpStr(value); }
        }

        public int Vsrv4InternalPort
        {
            get { return GetPortNumber(iPort4TextBox.Text); }
            set { iPort4TextBox.Text = GetPortStr(value); }
        }

        public int Vsrv5ExternalPort
        {
            get { return GetPortNumber(ePort5TextBox.Text); }
            set
            {
                this.SetExternalPort(ePort5TextBox, value);
            }
        }

        public string Vsrv5Ip
        {
            get { return GetIpAddress(ip5TextBox.Text); }
            set { ip5TextBox.Text = GetIpStr(value); }
        }

        public int Vsrv5InternalPort
        {
            get { return GetPortNumber(iPort5TextBox.Text); }
            set { iPort5TextBox.Text = GetPortStr(value); }
        }

        /// <summary>
        /// Counts the rows whose external port parses to a nonzero number. A row with only an IP or
        /// an internal port does not count, and neither does text that fails to parse.
        /// </summary>
        public int VsrvNum
        {
            get
            {
                int n = 0;
                if (this.Vsrv1ExternalPort != 0) { n++; }
                if (this.Vsrv2ExternalPort != 0) { n++; }
                if (this.Vsrv3ExternalPort != 0) { n++; }
                if (this.Vsrv4ExternalPort != 0) { n++; }
                if (this.Vsrv5ExternalPort != 0) { n++; }
                return n;
            }
        }

        /// <summary>
        /// Disabling the panel greys out every row together with the add and delete buttons.
        /// </summary>
        private void OnVipEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            this.virtualServersPanel.Enabled = vipEnabledCheckBox.Checked;
        }

        /// <summary>
        /// Shows the first hidden row: it finds the smallest row whose box bottom is beyond the
        /// panel, sets the height to that bottom + 1, moves the add button beside it and focuses
        /// its external-port box. For example, from 88 (two rows) the height becomes 120 and row 3
        /// appears.
        /// </summary>
        private void OnAddVirtualServerButtonClick(object sender, EventArgs e)
        {
            if (virtualServersPanel.Height < this.ePort2TextBox.Bottom)
            {
                virtualServersPanel.Height = this.ePort2TextBox.Bottom + 1;
                addVirtualServerButton.Top = this.ePort2TextBox.Top;
                this.ShowOrHideVirtualServers();
                this.ePort2TextBox.Focus();
            }
            else if (virtualServersPanel.Height < this.ePort3TextBox.Bottom)
            {
                virtualServersPanel.Height = this.ePort3TextBox.Bottom + 1;
                addVirtualServerButton.Top = this.ePort3TextBox.Top;
                this.ShowOrHideVirtualServers();
                this.ePort3TextBox.Focus();
            }
            else if (virtualServersPanel.Height < this.ePort4TextBox.Bottom)
            {
                virtualServersPanel.Height = this.ePort4TextBox.Bottom + 1;
                addVirtualServerButton.Top = this.ePort4TextBox.Top;
                this.ShowOrHideVirtualServers();
                this.ePort4TextBox.Focus();
            }
            else if (virtualServersPanel.Height < this.ePort5TextBox.Bottom)
            {
                virtualServersPanel.Height = this.ePort5TextBox.Bottom + 1;
                addVirtualServerButton.Top = this.ePort5TextBox.Top;
                // Row 5 is the last one, so the add button is disabled here; OnDelButtonClick
                // enables it again.
                addVirtualServerButton.Enabled = false;
                this.ShowOrHideVirtualServers();
                this.ePort5TextBox.Focus();
            }
        }

        /// <summary>
        /// Finds which row the clicked button belongs to by its Top. Every row below it moves up
        /// one place, and row 5 is cleared.
        /// </summary>
        private void OnDelButtonClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // A sender that is not a Button does nothing, since its Top would not match any row.
            if (!(sender is Button))
            {
                return;
            }

            Button b = sender as Button;

            // Each test is true for the clicked row and every row below it. For example, the row 3
            // button has Top 98: 87 > 98 is false, so row 2 is kept, while rows 3 and 4 take the
            // values of rows 4 and 5 and row 5 is emptied.
            if (this.ePort2TextBox.Bottom > b.Top)
            {
                this.ePort2TextBox.Text = this.ePort3TextBox.Text;
                this.ip2TextBox.Text = this.ip3TextBox.Text;
                this.iPort2TextBox.Text = this.iPort3TextBox.Text;
            }

            if (this.ePort3TextBox.Bottom > b.Top)
            {
                this.ePort3TextBox.Text = this.ePort4TextBox.Text;
                this.ip3TextBox.Text = this.ip4TextBox.Text;
                this.iPort3TextBox.Text = this.iPort4TextBox.Text;
            }

            if (this.ePort4TextBox.Bottom > b.Top)
            {
                this.ePort4TextBox.Text = this.ePort5TextBox.Text;
                this.ip4TextBox.Text = this.ip5TextBox.Text;
                this.iPort4TextBox.Text = this.iPort5TextBox.Text;
            }

            if (this.ePort5TextBox.Bottom > b.Top)
            {
                this.ePort5TextBox.Text = "";
                this.ip5TextBox.Text = "";
                this.iPort5TextBox.Text = "";
            }

            // The row pitch is 98 - 66 = 32, so the panel loses exactly one row. From 184 it drops
            // to 152, which leaves rows 1 to 4 visible.
            this.virtualServersPanel.Height -= (this.del3Button.Top - this.del2Button.Top);
            this.ShowOrHideVirtualServers();

            // After a delete, row 1 always stays visible, so this moves the add button to the new
            // last row and enables it again, even if row 5 had disabled it.
            if (this.ePortBottomTextBox != null)
            {
                this.addVirtualServerButton.Top = this.ePortBottomTextBox.Top;
                this.addVirtualServerButton.Enabled = true;
            }
        }

        /// <summary>
        /// Returns false after showing one error message box. A row with all three boxes empty
        /// counts as unused and passes.
        /// </summary>
        private bool DoVirtualServerValidating(int seqNo, string ePortStr, string internalIp, string iPortStr)
        {
            // A row with any field filled is checked in full, so a lone IP with no ports fails the
            // port range check.
            if (ePortStr == "" && internalIp == "" && iPortStr == "")
            {
                return true;
            }

            int ePort = this.GetPortNumber(ePortStr);
            int iPort = this.GetPortNumber(iPortStr);

            // Unparsable text comes back from GetPortNumber as 0 and is reported here, together
            // with the text that was typed.
            if (ePort < 1 || ePort > 65535)
            {
                MessageBox.Show(string.Format("\"{0}\" is not a valid external port.\nThe port value should be in the range of 1-65535.", ePortStr), "Invalid Port Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // DoIpAddressValidating comes from the base page and shows its own message, so this
            // method just returns false.
            if (!this.DoIpAddressValidating(internalIp))
            {
                return false;
            }

            // This is an exact string compare, so only this exact spelling of the all-zero address
            // is caught here.
            if (internalIp == "0.0.0.0")
            {
                MessageBox.Show(string.Format("\"{0}\" is not a valid internal IP address.", internalIp), "Invalid Internal IP address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (iPort < 1 || iPort > 65535)
            {
                MessageBox.Show(string.Format("\"{0}\" is not a valid internal port.\nThe port value should be in the range of 1-65535.", iPortStr), "Invalid Port Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A row clashes with another row when both use the same external port, or the same
            // internal IP and internal port. Unused rows read as port 0, which a port that passed
            // the 1-65535 checks above cannot equal. When several rows clash, errSeq keeps the
            // highest row number, because later checks overwrite it.
            int errSeq = 0;
            if (seqNo != 1)
            {
                if (ePort == this.Vsrv1ExternalPort || (internalIp == this.Vsrv1Ip && iPort == this.Vsrv1InternalPort))
                {
                    errSeq = 1;
                }
            }

            if (seqNo != 2)
            {
                if (ePort == this.Vsrv2ExternalPort || (internalIp == this.Vsrv2Ip && iPort == this.Vsrv2InternalPort))
                {
                    errSeq = 2;
                }
            }

            if (seqNo != 3)
            {
                if (ePort == this.Vsrv3ExternalPort || (internalIp == this.Vsrv3Ip && iPort == this.Vsrv3InternalPort))
                {
                    errSeq = 3;
                }
            }

            if (seqNo != 4)
            {
                if (ePort == this.Vsrv4ExternalPort || (internalIp == this.Vsrv4Ip && iPort == this.Vsrv4InternalPort))
                {
                    errSeq = 4;
                }
            }

            if (seqNo != 5)
            {
                if (ePort == this.Vsrv5ExternalPort || (internalIp == this.Vsrv5Ip && iPort == this.Vsrv5InternalPort))
                {
                    errSeq = 5;
                }
            }

            if (errSeq != 0)
            {
                MessageBox.Show(String.Format("Virtual server \"{0}\" and \"{1}\" are duplicate settings.", seqNo, errSeq), "Duplicate settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks rows 1 to 5 in order, so only the first error is shown. Port text goes in raw
        /// rather than through GetPortNumber, so the messages quote what the user typed.
        /// </summary>
        public override bool DoValidating()
        {
            if (!DoVirtualServerValidating(1, ePort1TextBox.Text, this.Vsrv1Ip, iPort1TextBox.Text))
            {
                return false;
            }

            if (!DoVirtualServerValidating(2, ePort2TextBox.Text, this.Vsrv2Ip, iPort2TextBox.Text))
            {
                return false;
            }

            if (!DoVirtualServerValidating(3, ePort3TextBox.Text, this.Vsrv3Ip, iPort3TextBox.Text))
            {
                return false;
            }

            if (!DoVirtualServerValidating(4, ePort4TextBox.Text, this.Vsrv4Ip, iPort4TextBox.Text))
            {
                return false;
            }

            if (!DoVirtualServerValidating(5, ePort5TextBox.Text, this.Vsrv5Ip, iPort5TextBox.Text))
            {
                return false;
            }

            return true;
        }
    }
}
