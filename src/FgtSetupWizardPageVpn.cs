/*
 * Provides the wizard page that collects remote VPN settings: an on/off switch, a choice between
 * SSL-VPN and IPsec, up to five username/password rows, up to five SSL-VPN bookmark rows and an
 * IPsec pre-shared key. The number of visible user or bookmark rows is not stored in a counter; it
 * is encoded in the height of the users panel and the bookmarks panel. The add and delete handlers
 * change that height, and ShowOrHideUsernames and ShowOrHideBookmarks derive each row's visibility
 * from it, recording the last visible row for placing the "+" button. Outside code reads and
 * writes the settings through the public properties, and DoValidating checks every row in order,
 * stopping at the first error with a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvleLix
{
    public partial class FgtSetupWizardPageVpn : FgtSetupWizardPage
    {
        /// <summary>
        /// Last visible username box, set by ShowOrHideUsernames; the delete handler moves the "+"
        /// button level with it. It is null until ShowOrHideUsernames has run.
        /// </summary>
        private TextBox usernameBottomTextBox;
        /// <summary>
        /// Last visible bookmark name box, set by ShowOrHideBookmarks and used the same way for the
        /// bookmark "+" button.
        /// </summary>
        private TextBox bmNameBottomTextBox;

        /// <summary>
        /// Display names loaded into every bookmark type combo box. Index c here pairs with index c
        /// in appTypes, so a combo's SelectedIndex is also an index into both arrays; the two
        /// arrays must keep the same length and order.
        /// </summary>
        private string[] appNames = new string[8] {
            "",
            "HTTP/HTTPS",
            "FTP",
            "SMB/CIFS",
            "Telnet",
            "SSH",
            "VNC",
            "RDP"
        };

        /// <summary>
        /// Short type strings returned by the SslvpnBmNType properties. Each entry matches the
        /// display name at the same index in appNames.
        /// </summary>
        private string[] appTypes = new string[8] {
            "",
            "web",
            "ftp",
            "smb",
            "telnet",
            "ssh",
            "vnc",
            "rdp"
        };

        public FgtSetupWizardPageVpn()
        {
            // Controls must exist before InitializeAfterCreated fills the combos and Reset writes
            // to them.
            InitializeComponent();
            InitializeAfterCreated();
        }

        /// <summary>
        /// Finishes setup that the designer does not cover. Reset then overrides several designer
        /// defaults, for example turning the VPN check box off although the designer creates it
        /// checked.
        /// </summary>
        private void InitializeAfterCreated()
        {
            bmType1ComboBox.Items.AddRange(appNames);
            bmType2ComboBox.Items.AddRange(appNames);
            bmType3ComboBox.Items.AddRange(appNames);
            bmType4ComboBox.Items.AddRange(appNames);
            bmType5ComboBox.Items.AddRange(appNames);
            Reset();
        }

        /// <summary>
        /// Returns the page to one empty user row and one empty bookmark row with SSL-VPN selected
        /// and bookmarks off. Setting vpnEnabledCheckBox and sslBookmarkCheckBox to false from the
        /// designer's checked state fires their handlers, which disable the settings panel and hide
        /// the bookmarks panel.
        /// </summary>
        public void Reset()
        {
            vpnEnabledCheckBox.Checked = false;
            username1TextBox.Text = "";
            password1TextBox.Text = "";
            username2TextBox.Text = "";
            password2TextBox.Text = "";
            username3TextBox.Text = "";
            password3TextBox.Text = "";
            username4TextBox.Text = "";
            password4TextBox.Text = "";
            username5TextBox.Text = "";
            password5TextBox.Text = "";
            addUserButton.Enabled = true;
            // The panel height is the row count: with the designer layout username1TextBox spans
            // 29 to 50, so the height becomes 51, which shows row 1 and hides row 2, whose bottom
            // is 72.
            addUserButton.Top = username1TextBox.Top;
            vpnUsersPanel.Height = username1TextBox.Bottom + 1;
            ShowOrHideUsernames();

            bmName1TextBox.Text = "";
            bmType1ComboBox.SelectedIndex = -1;
            bmAddress1TextBox.Text = "";
            bmName2TextBox.Text = "";
            bmType2ComboBox.SelectedIndex = -1;
            bmAddress2TextBox.Text = "";
            bmName3TextBox.Text = "";
            bmType3ComboBox.SelectedIndex = -1;
            bmAddress3TextBox.Text = "";
            bmName4TextBox.Text = "";
            bmType4ComboBox.SelectedIndex = -1;
            bmAddress4TextBox.Text = "";
            bmName5TextBox.Text = "";
            bmType5ComboBox.SelectedIndex = -1;
            bmAddress5TextBox.Text = "";
            addBookmarkButton.Enabled = true;
            // Same scheme for bookmarks: bmName1TextBox ends at 41, so the panel height becomes 42
            // and only bookmark row 1 shows.
            addBookmarkButton.Top = bmName1TextBox.Top;
            vpnSslBookmarksPanel.Height = bmName1TextBox.Bottom + 1;
            ShowOrHideBookmarks();

            vpnTypeSslRadioButton.Checked = true;
            vpnTypeIpsecRadioButton.Checked = false;
            // Leaves the bookmarks panel hidden until the user ticks SSL-VPN Bookmarks.
            sslBookmarkCheckBox.Checked = false;
        }

        /// <summary>
        /// Linear search of appNames, returning the appTypes entry at the same index. An unmatched
        /// name, including the text of a combo with nothing selected, yields the first, blank
        /// entry, which DoBookmarkValidating then rejects for a named bookmark.
        /// </summary>
        private string AppNameToType(string appName)
        {
            int c;
            for (c = 0; c < appNames.Length; c++)
            {
                if (appNames[c] == appName)
                {
                    return appTypes[c];
                }
            }
            return appTypes[0];
        }

        /// <summary>
        /// Reverse of AppNameToType; an unknown type string maps to the first, blank display name.
        /// </summary>
        private string AppTypeToName(string appType)
        {
            int c;
            for (c = 0; c < appTypes.Length; c++)
            {
                if (appTypes[c] == appType)
                {
                    return appNames[c];
                }
            }
            return appNames[0];
        }

        public Boolean VpnEnabled {
            get { return vpnEnabledCheckBox.Checked; }
            set { vpnEnabledCheckBox.Checked = value; }
        }

        /// <summary>
        /// True only when VPN access is on and the SSL-VPN radio button is selected.
        /// </summary>
        public Boolean SslvpnEnabled {
            get { return vpnEnabledCheckBox.Checked && vpnTypeSslRadioButton.Checked; }
            set { }
        }

        public Boolean SslvpnWebEnabled {
            get { return true; }
            set { }
        }

        public Boolean SslvpnTunnelEnabled {
            get { return true; }
            set { }
        }

        public String SslvpnBm1Name {
            get { return bmName1TextBox.Text; }
            set { bmName1TextBox.Text = value; }
        }

        /// <summary>
        /// Converts between the combo's display name and the short type string, so callers never
        /// see the display text.
        /// </summary>
        public String SslvpnBm1Type {
            get { return AppNameToType(bmType1ComboBox.Text); }
            set { bmType1ComboBox.Text = AppTypeToName(value); }
        }

        public String SslvpnBm1Address {
            get { return bmAddress1TextBox.Text; }
            set { bmAddress1TextBox.Text = value; }
        }

        public String SslvpnBm2Name {
            get { return bmName2TextBox.Text; }
            set { bmName2TextBox.Text = value; }
        }

        public String SslvpnBm2Type {
            get { return AppNameToType(bmType2ComboBox.Text); }
            set { bmType2ComboBox.Text = AppTypeToName(value); }
        }

        public String SslvpnBm2Address {
            get { return bmAddress2TextBox.Text; }
            set { bmAddress2TextBox.Text = value; }
        }

        public String SslvpnBm3Name {
            get { return bmName3TextBox.Text; }
            set { bmName3TextBox.Text = value; }
        }

        public String SslvpnBm3Type {
            get { return AppNameToType(bmType3ComboBox.Text); }
            set { bmType3ComboBox.Text = AppTypeToName(value); }
        }

        public String SslvpnBm3Address {
            get { return bmAddress3TextBox.Text; }
            set { bmAddress3TextBox.Text = value; }
        }

        public String SslvpnBm4Name {
            get { return bmName4TextBox.Text; }
            set { bmName4TextBox.Text = value; }
        }

        public String SslvpnBm4Type {
            get { return AppNameToType(bmType4ComboBox.Text); }
            set { bmType4ComboBox.Text = AppTypeToName(value); }
        }

        public String SslvpnBm4Address {
            get { return bmAddress4TextBox.Text; }
            set { bmAddress4TextBox.Text = value; }
        }

        public String SslvpnBm5Name {
            get { return bmName5TextBox.Text; }
            set { bmName5TextBox.Text = value; }
        }

        public String SslvpnBm5Type {
            get { return AppNameToType(bmType5ComboBox.Text); }
            set { bmType5ComboBox.Text = AppTypeToName(value); }
        }

        public String SslvpnBm5Address {
            get { return bmAddress5TextBox.Text; }
            set { bmAddress5TextBox.Text = value; }
        }

        public String SslvpnUsername1 {
            get { return username1TextBox.Text; }
            set { username1TextBox.Text = value; }
        }

        public String SslvpnPassword1 {
            get { return password1TextBox.Text; }
            set { password1TextBox.Text = value; }
        }

        public String SslvpnUsername2 {
            get { return username2TextBox.Text; }
            set { username2TextBox.Text = value; }
        }

        public String SslvpnPassword2 {
            get { return password2TextBox.Text; }
            set { password2TextBox.Text = value; }
        }

        public String SslvpnUsername3 {
            get { return username3TextBox.Text; }
            set { username3TextBox.Text = value; }
        }

        public String SslvpnPassword3 {
            get { return password3TextBox.Text; }
            set { password3TextBox.Text = value; }
        }

        public String SslvpnUsername4 {
            get { return username4TextBox.Text; }
            set { username4TextBox.Text = value; }
        }

        public String SslvpnPassword4 {
            get { return password4TextBox.Text; }
            set { password4TextBox.Text = value; }
        }

        public String SslvpnUsername5 {
            get { return username5TextBox.Text; }
            set { username5TextBox.Text = value; }
        }

        public String SslvpnPassword5 {
            get { return password5TextBox.Text; }
            set { password5TextBox.Text = value; }
        }

        /// <summary>
        /// True only when VPN access is on and the IPsec radio button is selected; the radio
        /// buttons make this and SslvpnEnabled mutually exclusive.
        /// </summary>
        public Boolean IpsecEnabled {
            get { return vpnEnabledCheckBox.Checked && vpnTypeIpsecRadioButton.Checked; }
            set { }
        }

        public String IpsecPresharedKey {
            get { return ipsecPasswordTextBox.Text; }
            set { ipsecPasswordTextBox.Text = value; }
        }

        /// <summary>
        /// Shows a user row only when the panel is at least as tall as that row's username box
        /// bottom, so rows appear top-down as the height grows. Row 1 has no delete button, so it
        /// can never be removed. Afterwards usernameBottomTextBox holds the lowest visible row's
        /// username box.
        /// </summary>
        private void ShowOrHideUsernames()
        {
            usernameBottomTextBox = null;
            userIndex1Label.Visible = vpnUsersPanel.Height >= username1TextBox.Bottom;
            username1TextBox.Visible = vpnUsersPanel.Height >= username1TextBox.Bottom;
            password1TextBox.Visible = vpnUsersPanel.Height >= username1TextBox.Bottom;
            if (username1TextBox.Visible) { usernameBottomTextBox = username1TextBox; }

            userIndex2Label.Visible = vpnUsersPanel.Height >= username2TextBox.Bottom;
            username2TextBox.Visible = vpnUsersPanel.Height >= username2TextBox.Bottom;
            password2TextBox.Visible = vpnUsersPanel.Height >= username2TextBox.Bottom;
            delUser2Button.Visible = vpnUsersPanel.Height >= username2TextBox.Bottom;
            if (username2TextBox.Visible) { usernameBottomTextBox = username2TextBox; }

            userIndex3Label.Visible = vpnUsersPanel.Height >= username3TextBox.Bottom;
            username3TextBox.Visible = vpnUsersPanel.Height >= username3TextBox.Bottom;
            password3TextBox.Visible = vpnUsersPanel.Height >= username3TextBox.Bottom;
            delUser3Button.Visible = vpnUsersPanel.Height >= username3TextBox.Bottom;
            if (username3TextBox.Visible) { usernameBottomTextBox = username3TextBox; }

            userIndex4Label.Visible = vpnUsersPanel.Height >= username4TextBox.Bottom;
            username4TextBox.Visible = vpnUsersPanel.Height >= username4TextBox.Bottom;
            password4TextBox.Visible = vpnUsersPanel.Height >= username4TextBox.Bottom;
            delUser4Button.Visible = vpnUsersPanel.Height >= username4TextBox.Bottom;
            if (username4TextBox.Visible) { usernameBottomTextBox = username4TextBox; }

            userIndex5Label.Visible = vpnUsersPanel.Height >= username5TextBox.Bottom;
            username5TextBox.Visible = vpnUsersPanel.Height >= username5TextBox.Bottom;
            password5TextBox.Visible = vpnUsersPanel.Height >= username5TextBox.Bottom;
            delUser5Button.Visible = vpnUsersPanel.Height >= username5TextBox.Bottom;
            if (username5TextBox.Visible) { usernameBottomTextBox = username5TextBox; }
        }

        /// <summary>
        /// Same rule as ShowOrHideUsernames applied to bookmark rows, keyed on each row's name box
        /// bottom; afterwards bmNameBottomTextBox holds the lowest visible row's name box.
        /// </summary>
        private void ShowOrHideBookmarks()
        {
            bmNameBottomTextBox = null;
            bmIndex1Label.Visible = vpnSslBookmarksPanel.Height >= bmName1TextBox.Bottom;
            bmName1TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName1TextBox.Bottom;
            bmType1ComboBox.Visible = vpnSslBookmarksPanel.Height >= bmName1TextBox.Bottom;
            bmAddress1TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName1TextBox.Bottom;
            if (bmName1TextBox.Visible) { bmNameBottomTextBox = bmName1TextBox; }

            bmIndex2Label.Visible = vpnSslBookmarksPanel.Height >= bmName2TextBox.Bottom;
            bmName2TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName2TextBox.Bottom;
            bmType2ComboBox.Visible = vpnSslBookmarksPanel.Height >= bmName2TextBox.Bottom;
            bmAddress2TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName2TextBox.Bottom;
            delBm2Button.Visible = vpnSslBookmarksPanel.Height >= bmName2TextBox.Bottom;
            if (bmName2TextBox.Visible) { bmNameBottomTextBox = bmName2TextBox; }

            bmIndex3Label.Visible = vpnSslBookmarksPanel.Height >= bmName3TextBox.Bottom;
            bmName3TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName3TextBox.Bottom;
            bmType3ComboBox.Visible = vpnSslBookmarksPanel.Height >= bmName3TextBox.Bottom;
            bmAddress3TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName3TextBox.Bottom;
            delBm3Button.Visible = vpnSslBookmarksPanel.Height >= bmName3TextBox.Bottom;
            if (bmName3TextBox.Visible) { bmNameBottomTextBox = bmName3TextBox; }

            bmIndex4Label.Visible = vpnSslBookmarksPanel.Height >= bmName4TextBox.Bottom;
            bmName4TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName4TextBox.Bottom;
            bmType4ComboBox.Visible = vpnSslBookmarksPanel.Height >= bmName4TextBox.Bottom;
            bmAddress4TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName4TextBox.Bottom;
            delBm4Button.Visible = vpnSslBookmarksPanel.Height >= bmName4TextBox.Bottom;
            if (bmName4TextBox.Visible) { bmNameBottomTextBox = bmName4TextBox; }

            bmIndex5Label.Visible = vpnSslBookmarksPanel.Height >= bmName5TextBox.Bottom;
            bmName5TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName5TextBox.Bottom;
            bmType5ComboBox.Visible = vpnSslBookmarksPanel.Height >= bmName5TextBox.Bottom;
            bmAddress5TextBox.Visible = vpnSslBookmarksPanel.Height >= bmName5TextBox.Bottom;
            delBm5Button.Visible = vpnSslBookmarksPanel.Height >= bmName5TextBox.Bottom;
            if (bmName5TextBox.Visible) { bmNameBottomTextBox = bmName5TextBox; }
        }

        private void OnVpnEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel disables every user, type and bookmark control inside it while
            // keeping their values.
            vpnSettingsPanel.Enabled = vpnEnabledCheckBox.Checked;
            return;
        }

        /// <summary>
        /// Both radio buttons share this handler, and it reads their current states rather than the
        /// sender. It therefore gives the same result whether it runs for the button being
        /// unchecked or the one being checked. The bookmarks panel is recomputed because hiding the
        /// bookmark check box must also hide the panel.
        /// </summary>
        private void OnVpnTypeRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            sslBookmarkCheckBox.Visible = vpnTypeSslRadioButton.Checked;
            ipsecPasswordLabel.Visible = vpnTypeIpsecRadioButton.Checked;
            ipsecPasswordTextBox.Visible = vpnTypeIpsecRadioButton.Checked;
            vpnSslBookmarksPanel.Visible = sslBookmarkCheckBox.Visible & sslBookmarkCheckBox.Checked;
            return;
        }

        private void OnSslBookmarkCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // The panel shows only while the check box is both visible (SSL-VPN selected) and
            // checked.
            vpnSslBookmarksPanel.Visible = sslBookmarkCheckBox.Visible & sslBookmarkCheckBox.Checked;
            return;
        }

        /// <summary>
        /// Reveals the first hidden row by raising the panel height to that row's bottom plus one,
        /// moves "+" level with the new row and focuses it. For example, a height of 51 is below
        /// username2's bottom of 72, so the height becomes 73 and row 2 appears. When nothing is
        /// hidden, nothing happens.
        /// </summary>
        private void OnAddUserButtonClick(object sender, EventArgs e)
        {
            if (vpnUsersPanel.Height < username2TextBox.Bottom)
            {
                vpnUsersPanel.Height = username2TextBox.Bottom + 1;
                addUserButton.Top = username2TextBox.Top;
                ShowOrHideUsernames();
                username2TextBox.Focus();
                return;
            }
            if (vpnUsersPanel.Height < username3TextBox.Bottom)
            {
                vpnUsersPanel.Height = username3TextBox.Bottom + 1;
                addUserButton.Top = username3TextBox.Top;
                ShowOrHideUsernames();
                username3TextBox.Focus();
                return;
            }
            if (vpnUsersPanel.Height < username4TextBox.Bottom)
            {
                vpnUsersPanel.Height = username4TextBox.Bottom + 1;
                addUserButton.Top = username4TextBox.Top;
                ShowOrHideUsernames();
                username4TextBox.Focus();
                return;
            }
            if (vpnUsersPanel.Height < username5TextBox.Bottom)
            {
                vpnUsersPanel.Height = username5TextBox.Bottom + 1;
                addUserButton.Top = username5TextBox.Top;
                // Row 5 is the last one, so "+" is disabled until a delete frees a row.
                addUserButton.Enabled = false;
                ShowOrHideUsernames();
                username5TextBox.Focus();
                return;
            }
            return;
        }

        /// <summary>
        /// Deletes the row whose "-" button was clicked by shifting every row at or below it up by
        /// one and clearing row 5. A row shifts when its username box bottom lies below the
        /// button's top. For delUser3Button at top 73, row 2 (bottom 72) is left alone, while rows
        /// 3 and 4 take the values of rows 4 and 5.
        /// </summary>
        private void OnDelUserButtonClick(object sender, EventArgs e)
        {
            Button delButton;
            if (sender == null) return;
            if (!(sender is Button)) return;
            delButton = sender as Button;

            if (username2TextBox.Bottom > delButton.Top)
            {
                username2TextBox.Text = username3TextBox.Text;
                password2TextBox.Text = password3TextBox.Text;
            }
            if (username3TextBox.Bottom > delButton.Top)
            {
                username3TextBox.Text = username4TextBox.Text;
                password3TextBox.Text = password4TextBox.Text;
            }
            if (username4TextBox.Bottom > delButton.Top)
            {
                username4TextBox.Text = username5TextBox.Text;
                password4TextBox.Text = password5TextBox.Text;
            }
            if (username5TextBox.Bottom > delButton.Top)
            {
                username5TextBox.Text = "";
                password5TextBox.Text = "";
            }
            // Shrinks the panel by one row pitch (73 - 51 = 22 in the designer layout). For
            // example, a height of 139 with five rows becomes 117, which still covers row 4's
            // bottom of 116 but not row 5's bottom of 138, so one row disappears.
            vpnUsersPanel.Height -= delUser3Button.Top - delUser2Button.Top;
            ShowOrHideUsernames();
            // Moves "+" to the new last row and re-enables it, since a row is now free.
            if (usernameBottomTextBox != null)
            {
                addUserButton.Top = usernameBottomTextBox.Top;
                addUserButton.Enabled = true;
            }
        }

        /// <summary>
        /// Bookmark counterpart of OnAddUserButtonClick: grows vpnSslBookmarksPanel to the next
        /// hidden row's bottom plus one. For example, a height of 42 is below bmName2's bottom of
        /// 64, so the height becomes 65 and bookmark row 2 appears.
        /// </summary>
        private void OnAddBookmarkButtonClick(object sender, EventArgs e)
        {
            if (vpnSslBookmarksPanel.Height < bmName2TextBox.Bottom)
            {
                vpnSslBookmarksPanel.Height = bmName2TextBox.Bottom + 1;
                addBookmarkButton.Top = bmName2TextBox.Top;
                ShowOrHideBookmarks();
                bmName2TextBox.Focus();
                return;
            }
            if (vpnSslBookmarksPanel.Height < bmName3TextBox.Bottom)
            {
                vpnSslBookmarksPanel.Height = bmName3TextBox.Bottom + 1;
                addBookmarkButton.Top = bmName3TextBox.Top;
                ShowOrHideBookmarks();
                bmName3TextBox.Focus();
                return;
            }
            if (vpnSslBookmarksPanel.Height < bmName4TextBox.Bottom)
            {
                vpnSslBookmarksPanel.Height = bmName4TextBox.Bottom + 1;
                addBookmarkButton.Top = bmName4TextBox.Top;
                ShowOrHideBookmarks();
                bmName4TextBox.Focus();
                return;
            }
            if (vpnSslBookmarksPanel.Height < bmName5TextBox.Bottom)
            {
                vpnSslBookmarksPanel.Height = bmName5TextBox.Bottom + 1;
                addBookmarkButton.Top = bmName5TextBox.Top;
                // Bookmark row 5 is the last, so "+" is disabled until a row is deleted.
                addBookmarkButton.Enabled = false;
                ShowOrHideBookmarks();
                bmName5TextBox.Focus();
                return;
            }
            return;
        }

        /// <summary>
        /// Bookmark counterpart of OnDelUserButtonClick: rows whose name box bottom lies below the
        /// clicked button's top take the next row's values, and row 5 is cleared. The type is
        /// copied by SelectedIndex, which works because every combo holds the same appNames list.
        /// </summary>
        private void OnDelBmButtonClick(object sender, EventArgs e)
        {
            Button delButton;

            if (sender == null) return;
            if (!(sender is Button)) return;
            delButton = sender as Button;

            if (bmName2TextBox.Bottom > delButton.Top)
            {
                bmName2TextBox.Text = bmName3TextBox.Text;
                bmType2ComboBox.SelectedIndex = bmType3ComboBox.SelectedIndex;
                bmAddress2TextBox.Text = bmAddress3TextBox.Text;
            }
            if (bmName3TextBox.Bottom > delButton.Top)
            {
                bmName3TextBox.Text = bmName4TextBox.Text;
                bmType3ComboBox.SelectedIndex = bmType4ComboBox.SelectedIndex;
                bmAddress3TextBox.Text = bmAddress4TextBox.Text;
            }
            if (bmName4TextBox.Bottom > delButton.Top)
            {
                bmName4TextBox.Text = bmName5TextBox.Text;
                bmType4ComboBox.SelectedIndex = bmType5ComboBox.SelectedIndex;
                bmAddress4TextBox.Text = bmAddress5TextBox.Text;
            }
            if (bmName5TextBox.Bottom > delButton.Top)
            {
                bmName5TextBox.Text = "";
                bmType5ComboBox.SelectedIndex = -1;
                bmAddress5TextBox.Text = "";
            }
            // One bookmark row pitch is 23 (65 - 42); a five-row height of 134 becomes 111,
            // keeping row 4 (bottom 110) visible and hiding row 5 (bottom 133).
            vpnSslBookmarksPanel.Height -= delBm3Button.Top - delBm2Button.Top;
            ShowOrHideBookmarks();
            if (bmNameBottomTextBox != null)
            {
                addBookmarkButton.Top = bmNameBottomTextBox.Top;
                addBookmarkButton.Enabled = true;
            }
        }

        /// <summary>
        /// A row with both fields blank counts as unused and passes. Otherwise the username goes
        /// through DoUsernameValidating first, and then a blank username paired with a password is
        /// rejected with a message box.
        /// </summary>
        private Boolean DoUserValidating(int seqNo, string username, string password)
        {
            if (username == "" && password == "") return true;
            if (!DoUsernameValidating(username)) return false;
            if (username == "")
            {
                string msg;
                string caption;

                msg = "Username cannot be blank.";
                caption = "Invalid Username";

                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            return true;
        }

        /// <summary>
        /// A bookmark with a blank name is skipped entirely, even if a type or address was entered.
        /// For a named bookmark, a double quote in the name or address is rejected and a blank type
        /// is rejected; only the first failing check shows a message.
        /// </summary>
        private Boolean DoBookmarkValidating(int seqNo, string bmName, string bmType, string bmAddress)
        {
            if (bmName == "") return true;

            if (bmName.Contains("\""))
            {
                string msg;
                string caption;

                msg = String.Format("\"{0}\" is not a valid bookmark name.", bmName);
                caption = "Invalid Bookmark Name";

                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            if (bmType == "")
            {
                string msg;
                string caption;

                msg = "Bookmark type can not be blank.";
                caption = "Invalid Bookmark Type";

                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            if (bmAddress.Contains("\""))
            {
                string msg;
                string caption;

                msg = String.Format("\"{0}\" is not a valid bookmark address.", bmAddress);
                caption = "Invalid Bookmark Address";

                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        private Boolean DoValidatingSsl()
        {
            return true;
        }

        private Boolean DoValidatingIpsec()
        {
            return true;
        }

        /// <summary>
        /// Checks user rows 1 to 5, then bookmark rows 1 to 5, then the pre-shared key, returning
        /// false at the first failure so the user sees only one message. Every row and the key are
        /// checked whatever the VPN switch and type selection, including hidden rows, since
        /// deleting a row clears the freed one.
        /// </summary>
        public override Boolean DoValidating()
        {
            if (!DoUserValidating(1, SslvpnUsername1, SslvpnPassword1)) return false;
            if (!DoUserValidating(2, SslvpnUsername2, SslvpnPassword2)) return false;
            if (!DoUserValidating(3, SslvpnUsername3, SslvpnPassword3)) return false;
            if (!DoUserValidating(4, SslvpnUsername4, SslvpnPassword4)) return false;
            if (!DoUserValidating(5, SslvpnUsername5, SslvpnPassword5)) return false;
            if (!DoBookmarkValidating(1, SslvpnBm1Name, SslvpnBm1Type, SslvpnBm1Address)) return false;
            if (!DoBookmarkValidating(2, SslvpnBm2Name, SslvpnBm2Type, SslvpnBm2Address)) return false;
            if (!DoBookmarkValidating(3, SslvpnBm3Name, SslvpnBm3Type, SslvpnBm3Address)) return false;
            if (!DoBookmarkValidating(4, SslvpnBm4Name, SslvpnBm4Type, SslvpnBm4Address)) return false;
            if (!DoBookmarkValidating(5, SslvpnBm5Name, SslvpnBm5Type, SslvpnBm5Address)) return false;

            // A double quote is refused in the pre-shared key, as it is in bookmark names and
            // addresses.
            if (IpsecPresharedKey.Contains("\""))
            {
                string msg = "Character \" is not allowed in Preshared-Key.";
                string caption = "Invalid Preshared-Key";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
    }
}
