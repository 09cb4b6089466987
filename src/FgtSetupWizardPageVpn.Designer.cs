namespace EvleLix
{
    partial class FgtSetupWizardPageVpn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EvleLix.FsguiCheckBox vpnEnabledCheckBox;
        private EvleLix.FsguiPanel vpnSettingsPanel;
        private EvleLix.FsguiLabel usersLabel;
        private EvleLix.FsguiLabel passwordLabel;
        private EvleLix.FsguiLabel usernameLabel;
        private EvleLix.FsguiPanel vpnUsersPanel;
        private EvleLix.FsguiPanel vpnBottomPanel;
        private EvleLix.FsguiPanel vpnTypePanel;
        private EvleLix.FsguiRadioButton vpnTypeIpsecRadioButton;
        private EvleLix.FsguiRadioButton vpnTypeSslRadioButton;
        private EvleLix.FsguiLabel vpnTypeLabel;
        private EvleLix.FsguiPanel bookmarksMainPanel;
        private EvleLix.WizardTextBox password3TextBox;
        private EvleLix.WizardTextBox username3TextBox;
        private EvleLix.WizardLabel userIndex3Label;
        private EvleLix.WizardTextBox password2TextBox;
        private EvleLix.WizardTextBox username2TextBox;
        private EvleLix.WizardLabel userIndex2Label;
        private EvleLix.WizardTextBox password1TextBox;
        private EvleLix.WizardTextBox username1TextBox;
        private EvleLix.WizardLabel userIndex1Label;
        private EvleLix.WizardTextBox password5TextBox;
        private EvleLix.WizardTextBox username5TextBox;
        private EvleLix.WizardLabel userIndex5Label;
        private EvleLix.WizardTextBox password4TextBox;
        private EvleLix.WizardTextBox username4TextBox;
        private EvleLix.WizardLabel userIndex4Label;
        private EvleLix.FsguiButton addUserButton;
        private EvleLix.FsguiPanel vpnSslBookmarksPanel;
        private EvleLix.WizardTextBox bmAddress5TextBox;
        private EvleLix.FsguiComboBox bmType5ComboBox;
        private EvleLix.WizardTextBox bmName5TextBox;
        private EvleLix.WizardLabel bmIndex5Label;
        private EvleLix.WizardTextBox bmAddress4TextBox;
        private EvleLix.FsguiComboBox bmType4ComboBox;
        private EvleLix.WizardTextBox bmName4TextBox;
        private EvleLix.WizardLabel bmIndex4Label;
        private EvleLix.WizardTextBox bmAddress3TextBox;
        private EvleLix.FsguiComboBox bmType3ComboBox;
        private EvleLix.WizardTextBox bmName3TextBox;
        private EvleLix.WizardLabel bmIndex3Label;
        private EvleLix.WizardTextBox bmAddress2TextBox;
        private EvleLix.FsguiComboBox bmType2ComboBox;
        private EvleLix.WizardTextBox bmName2TextBox;
        private EvleLix.WizardLabel bmIndex2Label;
        private EvleLix.WizardTextBox bmAddress1TextBox;
        private EvleLix.FsguiComboBox bmType1ComboBox;
        private EvleLix.WizardTextBox bmName1TextBox;
        private EvleLix.WizardLabel bmIndex1Label;
        private EvleLix.WizardLabel addressLabel;
        private EvleLix.WizardLabel typeLabel;
        private EvleLix.WizardLabel nameLabel;
        private EvleLix.FsguiButton addBookmarkButton;
        private EvleLix.FsguiCheckBox sslBookmarkCheckBox;
        private FsguiTextBox ipsecPasswordTextBox;
        private FsguiLabel ipsecPasswordLabel;
        private EvleLix.FsguiButton delUser4Button;
        private EvleLix.FsguiButton delUser3Button;
        private EvleLix.FsguiButton delUser2Button;
        private EvleLix.FsguiButton delBm5Button;
        private EvleLix.FsguiButton delBm4Button;
        private EvleLix.FsguiButton delBm3Button;
        private EvleLix.FsguiButton delBm2Button;
        private EvleLix.FsguiButton delUser5Button;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vpnEnabledCheckBox = new EvleLix.FsguiCheckBox();
            this.vpnSettingsPanel = new EvleLix.FsguiPanel();
            this.vpnBottomPanel = new EvleLix.FsguiPanel();
            this.bookmarksMainPanel = new EvleLix.FsguiPanel();
            this.vpnSslBookmarksPanel = new EvleLix.FsguiPanel();
            this.delBm5Button = new EvleLix.FsguiButton();
            this.delBm4Button = new EvleLix.FsguiButton();
            this.delBm3Button = new EvleLix.FsguiButton();
            this.delBm2Button = new EvleLix.FsguiButton();
            this.addBookmarkButton = new EvleLix.FsguiButton();
            this.bmAddress5TextBox = new EvleLix.WizardTextBox();
            this.bmType5ComboBox = new EvleLix.FsguiComboBox();
            this.bmName5TextBox = new EvleLix.WizardTextBox();
            this.bmIndex5Label = new EvleLix.WizardLabel();
            this.bmAddress4TextBox = new EvleLix.WizardTextBox();
            this.bmType4ComboBox = new EvleLix.FsguiComboBox();
            this.bmName4TextBox = new EvleLix.WizardTextBox();
            this.bmIndex4Label = new EvleLix.WizardLabel();
            this.bmAddress3TextBox = new EvleLix.WizardTextBox();
            this.bmType3ComboBox = new EvleLix.FsguiComboBox();
            this.bmName3TextBox = new EvleLix.WizardTextBox();
            this.bmIndex3Label = new EvleLix.WizardLabel();
            this.bmAddress2TextBox = new EvleLix.WizardTextBox();
            this.bmType2ComboBox = new EvleLix.FsguiComboBox();
            this.bmName2TextBox = new EvleLix.WizardTextBox();
            this.bmIndex2Label = new EvleLix.WizardLabel();
            this.bmAddress1TextBox = new EvleLix.WizardTextBox();
            this.bmType1ComboBox = new EvleLix.FsguiComboBox();
            this.bmName1TextBox = new EvleLix.WizardTextBox();
            this.bmIndex1Label = new EvleLix.WizardLabel();
            this.addressLabel = new EvleLix.WizardLabel();
            this.typeLabel = new EvleLix.WizardLabel();
            this.nameLabel = new EvleLix.WizardLabel();
            this.vpnTypePanel = new EvleLix.FsguiPanel();
            this.ipsecPasswordTextBox = new EvleLix.FsguiTextBox();
            this.ipsecPasswordLabel = new EvleLix.FsguiLabel();
            this.sslBookmarkCheckBox = new EvleLix.FsguiCheckBox();
            this.vpnTypeIpsecRadioButton = new EvleLix.FsguiRadioButton();
            this.vpnTypeSslRadioButton = new EvleLix.FsguiRadioButton();
            this.vpnTypeLabel = new EvleLix.FsguiLabel();
            this.vpnUsersPanel = new EvleLix.FsguiPanel();
            this.delUser5Button = new EvleLix.FsguiButton();
            this.delUser4Button = new EvleLix.FsguiButton();
            this.delUser3Button = new EvleLix.FsguiButton();
            this.delUser2Button = new EvleLix.FsguiButton();
            this.addUserButton = new EvleLix.FsguiButton();
            this.password5TextBox = new EvleLix.WizardTextBox();
            this.username5TextBox = new EvleLix.WizardTextBox();
            this.userIndex5Label = new EvleLix.WizardLabel();
            this.password4TextBox = new EvleLix.WizardTextBox();
            this.username4TextBox = new EvleLix.WizardTextBox();
            this.userIndex4Label = new EvleLix.WizardLabel();
            this.password3TextBox = new EvleLix.WizardTextBox();
            this.username3TextBox = new EvleLix.WizardTextBox();
            this.userIndex3Label = new EvleLix.WizardLabel();
            this.password2TextBox = new EvleLix.WizardTextBox();
            this.username2TextBox = new EvleLix.WizardTextBox();
            this.userIndex2Label = new EvleLix.WizardLabel();
            this.password1TextBox = new EvleLix.WizardTextBox();
            this.username1TextBox = new EvleLix.WizardTextBox();
            this.userIndex1Label = new EvleLix.WizardLabel();
            this.usernameLabel = new EvleLix.FsguiLabel();
            this.passwordLabel = new EvleLix.FsguiLabel();
            this.usersLabel = new EvleLix.FsguiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.vpnSettingsPanel.SuspendLayout();
            this.vpnBottomPanel.SuspendLayout();
            this.bookmarksMainPanel.SuspendLayout();
            this.vpnSslBookmarksPanel.SuspendLayout();
            this.vpnTypePanel.SuspendLayout();
            this.vpnUsersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // vpnEnabledCheckBox
            // 
            this.vpnEnabledCheckBox.AutoSize = true;
            this.vpnEnabledCheckBox.Checked = true;
            this.vpnEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vpnEnabledCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.vpnEnabledCheckBox.Location = new System.Drawing.Point(16, 12);
            this.vpnEnabledCheckBox.Name = "vpnEnabledCheckBox";
            this.vpnEnabledCheckBox.Size = new System.Drawing.Size(171, 19);
            this.vpnEnabledCheckBox.TabIndex = 0;
            this.vpnEnabledCheckBox.Text = "Allow Remote VPN Access";
            this.vpnEnabledCheckBox.UseVisualStyleBackColor = true;
            this.vpnEnabledCheckBox.CheckedChanged += new System.EventHandler(this.OnVpnEnabledCheckBoxCheckedChanged);
            // 
            // vpnSettingsPanel
            // 
            this.vpnSettingsPanel.Controls.Add(this.vpnBottomPanel);
            this.vpnSettingsPanel.Controls.Add(this.vpnUsersPanel);
            this.vpnSettingsPanel.Location = new System.Drawing.Point(31, 38);
            this.vpnSettingsPanel.Name = "vpnSettingsPanel";
            this.vpnSettingsPanel.Size = new System.Drawing.Size(486, 384);
            this.vpnSettingsPanel.TabIndex = 7;
            // 
            // vpnBottomPanel
            // 
            this.vpnBottomPanel.Controls.Add(this.bookmarksMainPanel);
            this.vpnBottomPanel.Controls.Add(this.vpnTypePanel);
            this.vpnBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vpnBottomPanel.Location = new System.Drawing.Point(0, 154);
            this.vpnBottomPanel.Name = "vpnBottomPanel";
            this.vpnBottomPanel.Size = new System.Drawing.Size(486, 230);
            this.vpnBottomPanel.TabIndex = 4;
            // 
            // bookmarksMainPanel
            // 
            this.bookmarksMainPanel.Controls.Add(this.vpnSslBookmarksPanel);
            this.bookmarksMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookmarksMainPanel.Location = new System.Drawing.Point(0, 90);
            this.bookmarksMainPanel.Name = "bookmarksMainPanel";
            this.bookmarksMainPanel.Size = new System.Drawing.Size(486, 140);
            this.bookmarksMainPanel.TabIndex = 1;
            // 
            // vpnSslBookmarksPanel
            // 
            this.vpnSslBookmarksPanel.Controls.Add(this.delBm5Button);
            this.vpnSslBookmarksPanel.Controls.Add(this.delBm4Button);
            this.vpnSslBookmarksPanel.Controls.Add(this.delBm3Button);
            this.vpnSslBookmarksPanel.Controls.Add(this.delBm2Button);
            this.vpnSslBookmarksPanel.Controls.Add(this.addBookmarkButton);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmAddress5TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmType5ComboBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmName5TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmIndex5Label);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmAddress4TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmType4ComboBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmName4TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmIndex4Label);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmAddress3TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmType3ComboBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmName3TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmIndex3Label);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmAddress2TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmType2ComboBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmName2TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmIndex2Label);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmAddress1TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmType1ComboBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmName1TextBox);
            this.vpnSslBookmarksPanel.Controls.Add(this.bmIndex1Label);
            this.vpnSslBookmarksPanel.Controls.Add(this.addressLabel);
            this.vpnSslBookmarksPanel.Controls.Add(this.typeLabel);
            this.vpnSslBookmarksPanel.Controls.Add(this.nameLabel);
            this.vpnSslBookmarksPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.vpnSslBookmarksPanel.Location = new System.Drawing.Point(0, 0);
            this.vpnSslBookmarksPanel.Name = "vpnSslBookmarksPanel";
            this.vpnSslBookmarksPanel.Size = new System.Drawing.Size(486, 139);
            this.vpnSslBookmarksPanel.TabIndex = 0;
            // 
            // delBm5Button
            // 
            this.delBm5Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delBm5Button.Location = new System.Drawing.Point(433, 111);
            this.delBm5Button.Name = "delBm5Button";
            this.delBm5Button.Size = new System.Drawing.Size(22, 22);
            this.delBm5Button.TabIndex = 26;
            this.delBm5Button.Text = "-";
            this.delBm5Button.UseVisualStyleBackColor = true;
            this.delBm5Button.Click += new System.EventHandler(this.OnDelBmButtonClick);
            // 
            // delBm4Button
            // 
            this.delBm4Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delBm4Button.Location = new System.Drawing.Point(433, 88);
            this.delBm4Button.Name = "delBm4Button";
            this.delBm4Button.Size = new System.Drawing.Size(22, 22);
            this.delBm4Button.TabIndex = 21;
            this.delBm4Button.Text = "-";
            this.delBm4Button.UseVisualStyleBackColor = true;
            this.delBm4Button.Click += new System.EventHandler(this.OnDelBmButtonClick);
            // 
            // delBm3Button
            // 
            this.delBm3Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delBm3Button.Location = new System.Drawing.Point(433, 65);
            this.delBm3Button.Name = "delBm3Button";
            this.delBm3Button.Size = new System.Drawing.Size(22, 22);
            this.delBm3Button.TabIndex = 16;
            this.delBm3Button.Text = "-";
            this.delBm3Button.UseVisualStyleBackColor = true;
            this.delBm3Button.Click += new System.EventHandler(this.OnDelBmButtonClick);
            // 
            // delBm2Button
            // 
            this.delBm2Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delBm2Button.Location = new System.Drawing.Point(433, 42);
            this.delBm2Button.Name = "delBm2Button";
            this.delBm2Button.Size = new System.Drawing.Size(22, 22);
            this.delBm2Button.TabIndex = 11;
            this.delBm2Button.Text = "-";
            this.delBm2Button.UseVisualStyleBackColor = true;
            this.delBm2Button.Click += new System.EventHandler(this.OnDelBmButtonClick);
            // 
            // addBookmarkButton
            // 
            this.addBookmarkButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.addBookmarkButton.Location = new System.Drawing.Point(458, 19);
            this.addBookmarkButton.Name = "addBookmarkButton";
            this.addBookmarkButton.Size = new System.Drawing.Size(22, 22);
            this.addBookmarkButton.TabIndex = 23;
            this.addBookmarkButton.Text = "+";
            this.addBookmarkButton.UseVisualStyleBackColor = true;
            this.addBookmarkButton.Click += new System.EventHandler(this.OnAddBookmarkButtonClick);
            // 
            // bmAddress5TextBox
            // 
            this.bmAddress5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmAddress5TextBox.Location = new System.Drawing.Point(280, 112);
            this.bmAddress5TextBox.Name = "bmAddress5TextBox";
            this.bmAddress5TextBox.Size = new System.Drawing.Size(148, 21);
            this.bmAddress5TextBox.TabIndex = 25;
            // 
            // bmType5ComboBox
            // 
            this.bmType5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmType5ComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmType5ComboBox.FormattingEnabled = true;
            this.bmType5ComboBox.Location = new System.Drawing.Point(168, 112);
            this.bmType5ComboBox.Name = "bmType5ComboBox";
            this.bmType5ComboBox.Size = new System.Drawing.Size(103, 23);
            this.bmType5ComboBox.TabIndex = 24;
            // 
            // bmName5TextBox
            // 
            this.bmName5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmName5TextBox.Location = new System.Drawing.Point(46, 112);
            this.bmName5TextBox.Name = "bmName5TextBox";
            this.bmName5TextBox.Size = new System.Drawing.Size(115, 21);
            this.bmName5TextBox.TabIndex = 23;
            // 
            // bmIndex5Label
            // 
            this.bmIndex5Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmIndex5Label.Location = new System.Drawing.Point(17, 113);
            this.bmIndex5Label.Name = "bmIndex5Label";
            this.bmIndex5Label.Size = new System.Drawing.Size(20, 20);
            this.bmIndex5Label.TabIndex = 22;
            this.bmIndex5Label.Text = "5.";
            this.bmIndex5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bmAddress4TextBox
            // 
            this.bmAddress4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmAddress4TextBox.Location = new System.Drawing.Point(280, 89);
            this.bmAddress4TextBox.Name = "bmAddress4TextBox";
            this.bmAddress4TextBox.Size = new System.Drawing.Size(148, 21);
            this.bmAddress4TextBox.TabIndex = 20;
            // 
            // bmType4ComboBox
            // 
            this.bmType4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmType4ComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmType4ComboBox.FormattingEnabled = true;
            this.bmType4ComboBox.Location = new System.Drawing.Point(168, 89);
            this.bmType4ComboBox.Name = "bmType4ComboBox";
            this.bmType4ComboBox.Size = new System.Drawing.Size(103, 23);
            this.bmType4ComboBox.TabIndex = 19;
            // 
            // bmName4TextBox
            // 
            this.bmName4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmName4TextBox.Location = new System.Drawing.Point(46, 89);
            this.bmName4TextBox.Name = "bmName4TextBox";
            this.bmName4TextBox.Size = new System.Drawing.Size(115, 21);
            this.bmName4TextBox.TabIndex = 18;
            // 
            // bmIndex4Label
            // 
            this.bmIndex4Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmIndex4Label.Location = new System.Drawing.Point(17, 90);
            this.bmIndex4Label.Name = "bmIndex4Label";
            this.bmIndex4Label.Size = new System.Drawing.Size(20, 20);
            this.bmIndex4Label.TabIndex = 17;
            this.bmIndex4Label.Text = "4.";
            this.bmIndex4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bmAddress3TextBox
            // 
            this.bmAddress3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmAddress3TextBox.Location = new System.Drawing.Point(280, 66);
            this.bmAddress3TextBox.Name = "bmAddress3TextBox";
            this.bmAddress3TextBox.Size = new System.Drawing.Size(148, 21);
            this.bmAddress3TextBox.TabIndex = 15;
            // 
            // bmType3ComboBox
            // 
            this.bmType3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmType3ComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmType3ComboBox.FormattingEnabled = true;
            this.bmType3ComboBox.Location = new System.Drawing.Point(168, 66);
            this.bmType3ComboBox.Name = "bmType3ComboBox";
            this.bmType3ComboBox.Size = new System.Drawing.Size(103, 23);
            this.bmType3ComboBox.TabIndex = 14;
            // 
            // bmName3TextBox
            // 
            this.bmName3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmName3TextBox.Location = new System.Drawing.Point(46, 66);
            this.bmName3TextBox.Name = "bmName3TextBox";
            this.bmName3TextBox.Size = new System.Drawing.Size(115, 21);
            this.bmName3TextBox.TabIndex = 13;
            // 
            // bmIndex3Label
            // 
            this.bmIndex3Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmIndex3Label.Location = new System.Drawing.Point(17, 67);
            this.bmIndex3Label.Name = "bmIndex3Label";
            this.bmIndex3Label.Size = new System.Drawing.Size(20, 20);
            this.bmIndex3Label.TabIndex = 12;
            this.bmIndex3Label.Text = "3.";
            this.bmIndex3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bmAddress2TextBox
            // 
            this.bmAddress2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmAddress2TextBox.Location = new System.Drawing.Point(280, 43);
            this.bmAddress2TextBox.Name = "bmAddress2TextBox";
            this.bmAddress2TextBox.Size = new System.Drawing.Size(148, 21);
            this.bmAddress2TextBox.TabIndex = 10;
            // 
            // bmType2ComboBox
            // 
            this.bmType2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmType2ComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmType2ComboBox.FormattingEnabled = true;
            this.bmType2ComboBox.Location = new System.Drawing.Point(168, 43);
            this.bmType2ComboBox.Name = "bmType2ComboBox";
            this.bmType2ComboBox.Size = new System.Drawing.Size(103, 23);
            this.bmType2ComboBox.TabIndex = 9;
            // 
            // bmName2TextBox
            // 
            this.bmName2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmName2TextBox.Location = new System.Drawing.Point(46, 43);
            this.bmName2TextBox.Name = "bmName2TextBox";
            this.bmName2TextBox.Size = new System.Drawing.Size(115, 21);
            this.bmName2TextBox.TabIndex = 8;
            // 
            // bmIndex2Label
            // 
            this.bmIndex2Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmIndex2Label.Location = new System.Drawing.Point(17, 44);
            this.bmIndex2Label.Name = "bmIndex2Label";
            this.bmIndex2Label.Size = new System.Drawing.Size(20, 20);
            this.bmIndex2Label.TabIndex = 7;
            this.bmIndex2Label.Text = "2.";
            this.bmIndex2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bmAddress1TextBox
            // 
            this.bmAddress1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmAddress1TextBox.Location = new System.Drawing.Point(280, 20);
            this.bmAddress1TextBox.Name = "bmAddress1TextBox";
            this.bmAddress1TextBox.Size = new System.Drawing.Size(148, 21);
            this.bmAddress1TextBox.TabIndex = 6;
            // 
            // bmType1ComboBox
            // 
            this.bmType1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bmType1ComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmType1ComboBox.FormattingEnabled = true;
            this.bmType1ComboBox.Location = new System.Drawing.Point(168, 20);
            this.bmType1ComboBox.Name = "bmType1ComboBox";
            this.bmType1ComboBox.Size = new System.Drawing.Size(103, 23);
            this.bmType1ComboBox.TabIndex = 5;
            // 
            // bmName1TextBox
            // 
            this.bmName1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmName1TextBox.Location = new System.Drawing.Point(46, 20);
            this.bmName1TextBox.Name = "bmName1TextBox";
            this.bmName1TextBox.Size = new System.Drawing.Size(115, 21);
            this.bmName1TextBox.TabIndex = 4;
            // 
            // bmIndex1Label
            // 
            this.bmIndex1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.bmIndex1Label.Location = new System.Drawing.Point(17, 23);
            this.bmIndex1Label.Name = "bmIndex1Label";
            this.bmIndex1Label.Size = new System.Drawing.Size(20, 20);
            this.bmIndex1Label.TabIndex = 3;
            this.bmIndex1Label.Text = "1.";
            this.bmIndex1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressLabel
            // 
            this.addressLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.addressLabel.Location = new System.Drawing.Point(280, 3);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(148, 16);
            this.addressLabel.TabIndex = 2;
            this.addressLabel.Text = "Internal IP Address";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // typeLabel
            // 
            this.typeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.typeLabel.Location = new System.Drawing.Point(168, 3);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(103, 16);
            this.typeLabel.TabIndex = 1;
            this.typeLabel.Text = "Type";
            this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.nameLabel.Location = new System.Drawing.Point(46, 3);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(115, 16);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Bookmark Name";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vpnTypePanel
            // 
            this.vpnTypePanel.Controls.Add(this.ipsecPasswordTextBox);
            this.vpnTypePanel.Controls.Add(this.ipsecPasswordLabel);
            this.vpnTypePanel.Controls.Add(this.sslBookmarkCheckBox);
            this.vpnTypePanel.Controls.Add(this.vpnTypeIpsecRadioButton);
            this.vpnTypePanel.Controls.Add(this.vpnTypeSslRadioButton);
            this.vpnTypePanel.Controls.Add(this.vpnTypeLabel);
            this.vpnTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.vpnTypePanel.Location = new System.Drawing.Point(0, 0);
            this.vpnTypePanel.Name = "vpnTypePanel";
            this.vpnTypePanel.Size = new System.Drawing.Size(486, 90);
            this.vpnTypePanel.TabIndex = 0;
            // 
            // ipsecPasswordTextBox
            // 
            this.ipsecPasswordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.ipsecPasswordTextBox.Location = new System.Drawing.Point(194, 56);
            this.ipsecPasswordTextBox.MaxLength = 31;
            this.ipsecPasswordTextBox.Name = "ipsecPasswordTextBox";
            this.ipsecPasswordTextBox.PasswordChar = '*';
            this.ipsecPasswordTextBox.Size = new System.Drawing.Size(245, 21);
            this.ipsecPasswordTextBox.TabIndex = 7;
            this.ipsecPasswordTextBox.Visible = false;
            // 
            // ipsecPasswordLabel
            // 
            this.ipsecPasswordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.ipsecPasswordLabel.Location = new System.Drawing.Point(78, 60);
            this.ipsecPasswordLabel.Name = "ipsecPasswordLabel";
            this.ipsecPasswordLabel.Size = new System.Drawing.Size(110, 20);
            this.ipsecPasswordLabel.TabIndex = 6;
            this.ipsecPasswordLabel.Text = "Pre-shared Key:";
            this.ipsecPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ipsecPasswordLabel.Visible = false;
            // 
            // sslBookmarkCheckBox
            // 
            this.sslBookmarkCheckBox.AutoSize = true;
            this.sslBookmarkCheckBox.Checked = true;
            this.sslBookmarkCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sslBookmarkCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.sslBookmarkCheckBox.Location = new System.Drawing.Point(36, 59);
            this.sslBookmarkCheckBox.Name = "sslBookmarkCheckBox";
            this.sslBookmarkCheckBox.Size = new System.Drawing.Size(143, 19);
            this.sslBookmarkCheckBox.TabIndex = 5;
            this.sslBookmarkCheckBox.Text = "SSL-VPN Bookmarks";
            this.sslBookmarkCheckBox.UseVisualStyleBackColor = true;
            this.sslBookmarkCheckBox.CheckedChanged += new System.EventHandler(this.OnSslBookmarkCheckBoxCheckedChanged);
            // 
            // vpnTypeIpsecRadioButton
            // 
            this.vpnTypeIpsecRadioButton.AutoSize = true;
            this.vpnTypeIpsecRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.vpnTypeIpsecRadioButton.Location = new System.Drawing.Point(124, 32);
            this.vpnTypeIpsecRadioButton.Name = "vpnTypeIpsecRadioButton";
            this.vpnTypeIpsecRadioButton.Size = new System.Drawing.Size(83, 19);
            this.vpnTypeIpsecRadioButton.TabIndex = 2;
            this.vpnTypeIpsecRadioButton.TabStop = true;
            this.vpnTypeIpsecRadioButton.Text = "IPsec VPN";
            this.vpnTypeIpsecRadioButton.UseVisualStyleBackColor = true;
            this.vpnTypeIpsecRadioButton.CheckedChanged += new System.EventHandler(this.OnVpnTypeRadioButtonCheckedChanged);
            // 
            // vpnTypeSslRadioButton
            // 
            this.vpnTypeSslRadioButton.AutoSize = true;
            this.vpnTypeSslRadioButton.Checked = true;
            this.vpnTypeSslRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.vpnTypeSslRadioButton.Location = new System.Drawing.Point(36, 32);
            this.vpnTypeSslRadioButton.Name = "vpnTypeSslRadioButton";
            this.vpnTypeSslRadioButton.Size = new System.Drawing.Size(76, 19);
            this.vpnTypeSslRadioButton.TabIndex = 1;
            this.vpnTypeSslRadioButton.TabStop = true;
            this.vpnTypeSslRadioButton.Text = "SSL-VPN";
            this.vpnTypeSslRadioButton.UseVisualStyleBackColor = true;
            this.vpnTypeSslRadioButton.CheckedChanged += new System.EventHandler(this.OnVpnTypeRadioButtonCheckedChanged);
            // 
            // vpnTypeLabel
            // 
            this.vpnTypeLabel.AutoSize = true;
            this.vpnTypeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.vpnTypeLabel.Location = new System.Drawing.Point(0, 11);
            this.vpnTypeLabel.Name = "vpnTypeLabel";
            this.vpnTypeLabel.Size = new System.Drawing.Size(60, 15);
            this.vpnTypeLabel.TabIndex = 0;
            this.vpnTypeLabel.Text = "VPN Type";
            // 
            // vpnUsersPanel
            // 
            this.vpnUsersPanel.Controls.Add(this.delUser5Button);
            this.vpnUsersPanel.Controls.Add(this.delUser4Button);
            this.vpnUsersPanel.Controls.Add(this.delUser3Button);
            this.vpnUsersPanel.Controls.Add(this.delUser2Button);
            this.vpnUsersPanel.Controls.Add(this.addUserButton);
            this.vpnUsersPanel.Controls.Add(this.password5TextBox);
            this.vpnUsersPanel.Controls.Add(this.username5TextBox);
            this.vpnUsersPanel.Controls.Add(this.userIndex5Label);
            this.vpnUsersPanel.Controls.Add(this.password4TextBox);
            this.vpnUsersPanel.Controls.Add(this.username4TextBox);
            this.vpnUsersPanel.Controls.Add(this.userIndex4Label);
            this.vpnUsersPanel.Controls.Add(this.password3TextBox);
            this.vpnUsersPanel.Controls.Add(this.username3TextBox);
            this.vpnUsersPanel.Controls.Add(this.userIndex3Label);
            this.vpnUsersPanel.Controls.Add(this.password2TextBox);
            this.vpnUsersPanel.Controls.Add(this.username2TextBox);
            this.vpnUsersPanel.Controls.Add(this.userIndex2Label);
            this.vpnUsersPanel.Controls.Add(this.password1TextBox);
            this.vpnUsersPanel.Controls.Add(this.username1TextBox);
            this.vpnUsersPanel.Controls.Add(this.userIndex1Label);
            this.vpnUsersPanel.Controls.Add(this.usernameLabel);
            this.vpnUsersPanel.Controls.Add(this.passwordLabel);
            this.vpnUsersPanel.Controls.Add(this.usersLabel);
            this.vpnUsersPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.vpnUsersPanel.Location = new System.Drawing.Point(0, 0);
            this.vpnUsersPanel.Name = "vpnUsersPanel";
            this.vpnUsersPanel.Size = new System.Drawing.Size(486, 154);
            this.vpnUsersPanel.TabIndex = 3;
            // 
            // delUser5Button
            // 
            this.delUser5Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delUser5Button.Location = new System.Drawing.Point(433, 117);
            this.delUser5Button.Name = "delUser5Button";
            this.delUser5Button.Size = new System.Drawing.Size(22, 22);
            this.delUser5Button.TabIndex = 21;
            this.delUser5Button.Text = "-";
            this.delUser5Button.UseVisualStyleBackColor = true;
            this.delUser5Button.Click += new System.EventHandler(this.OnDelUserButtonClick);
            // 
            // delUser4Button
            // 
            this.delUser4Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delUser4Button.Location = new System.Drawing.Point(433, 95);
            this.delUser4Button.Name = "delUser4Button";
            this.delUser4Button.Size = new System.Drawing.Size(22, 22);
            this.delUser4Button.TabIndex = 17;
            this.delUser4Button.Text = "-";
            this.delUser4Button.UseVisualStyleBackColor = true;
            this.delUser4Button.Click += new System.EventHandler(this.OnDelUserButtonClick);
            // 
            // delUser3Button
            // 
            this.delUser3Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delUser3Button.Location = new System.Drawing.Point(433, 73);
            this.delUser3Button.Name = "delUser3Button";
            this.delUser3Button.Size = new System.Drawing.Size(22, 22);
            this.delUser3Button.TabIndex = 13;
            this.delUser3Button.Text = "-";
            this.delUser3Button.UseVisualStyleBackColor = true;
            this.delUser3Button.Click += new System.EventHandler(this.OnDelUserButtonClick);
            // 
            // delUser2Button
            // 
            this.delUser2Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.delUser2Button.Location = new System.Drawing.Point(433, 51);
            this.delUser2Button.Name = "delUser2Button";
            this.delUser2Button.Size = new System.Drawing.Size(22, 22);
            this.delUser2Button.TabIndex = 9;
            this.delUser2Button.Text = "-";
            this.delUser2Button.UseVisualStyleBackColor = true;
            this.delUser2Button.Click += new System.EventHandler(this.OnDelUserButtonClick);
            // 
            // addUserButton
            // 
            this.addUserButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.addUserButton.Location = new System.Drawing.Point(458, 28);
            this.addUserButton.Name = "addUserButton";
            this.addUserButton.Size = new System.Drawing.Size(22, 22);
            this.addUserButton.TabIndex = 22;
            this.addUserButton.Text = "+";
            this.addUserButton.UseVisualStyleBackColor = true;
            this.addUserButton.Click += new System.EventHandler(this.OnAddUserButtonClick);
            // 
            // password5TextBox
            // 
            this.password5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.password5TextBox.Location = new System.Drawing.Point(242, 117);
            this.password5TextBox.MaxLength = 31;
            this.password5TextBox.Name = "password5TextBox";
            this.password5TextBox.PasswordChar = '*';
            this.password5TextBox.Size = new System.Drawing.Size(186, 21);
            this.password5TextBox.TabIndex = 20;
            // 
            // username5TextBox
            // 
            this.username5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.username5TextBox.Location = new System.Drawing.Point(46, 117);
            this.username5TextBox.MaxLength = 31;
            this.username5TextBox.Name = "username5TextBox";
            this.username5TextBox.Size = new System.Drawing.Size(186, 21);
            this.username5TextBox.TabIndex = 19;
            // 
            // userIndex5Label
            // 
            this.userIndex5Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.userIndex5Label.Location = new System.Drawing.Point(17, 118);
            this.userIndex5Label.Name = "userIndex5Label";
            this.userIndex5Label.Size = new System.Drawing.Size(20, 20);
            this.userIndex5Label.TabIndex = 18;
            this.userIndex5Label.Text = "5.";
            this.userIndex5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // password4TextBox
            // 
            this.password4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.password4TextBox.Location = new System.Drawing.Point(242, 95);
            this.password4TextBox.MaxLength = 31;
            this.password4TextBox.Name = "password4TextBox";
            this.password4TextBox.PasswordChar = '*';
            this.password4TextBox.Size = new System.Drawing.Size(186, 21);
            this.password4TextBox.TabIndex = 16;
            // 
            // username4TextBox
            // 
            this.username4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.username4TextBox.Location = new System.Drawing.Point(46, 95);
            this.username4TextBox.MaxLength = 31;
            this.username4TextBox.Name = "username4TextBox";
            this.username4TextBox.Size = new System.Drawing.Size(186, 21);
            this.username4TextBox.TabIndex = 15;
            // 
            // userIndex4Label
            // 
            this.userIndex4Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.userIndex4Label.Location = new System.Drawing.Point(17, 96);
            this.userIndex4Label.Name = "userIndex4Label";
            this.userIndex4Label.Size = new System.Drawing.Size(20, 20);
            this.userIndex4Label.TabIndex = 14;
            this.userIndex4Label.Text = "4.";
            this.userIndex4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // password3TextBox
            // 
            this.password3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.password3TextBox.Location = new System.Drawing.Point(242, 73);
            this.password3TextBox.MaxLength = 31;
            this.password3TextBox.Name = "password3TextBox";
            this.password3TextBox.PasswordChar = '*';
            this.password3TextBox.Size = new System.Drawing.Size(186, 21);
            this.password3TextBox.TabIndex = 12;
            // 
            // username3TextBox
            // 
            this.username3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.username3TextBox.Location = new System.Drawing.Point(46, 73);
            this.username3TextBox.MaxLength = 31;
            this.username3TextBox.Name = "username3TextBox";
            this.username3TextBox.Size = new System.Drawing.Size(186, 21);
            this.username3TextBox.TabIndex = 11;
            // 
            // userIndex3Label
            // 
            this.userIndex3Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.userIndex3Label.Location = new System.Drawing.Point(17, 74);
            this.userIndex3Label.Name = "userIndex3Label";
            this.userIndex3Label.Size = new System.Drawing.Size(20, 20);
            this.userIndex3Label.TabIndex = 10;
            this.userIndex3Label.Text = "3.";
            this.userIndex3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // password2TextBox
            // 
            this.password2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.password2TextBox.Location = new System.Drawing.Point(242, 51);
            this.password2TextBox.MaxLength = 31;
            this.password2TextBox.Name = "password2TextBox";
            this.password2TextBox.PasswordChar = '*';
            this.password2TextBox.Size = new System.Drawing.Size(186, 21);
            this.password2TextBox.TabIndex = 8;
            // 
            // username2TextBox
            // 
            this.username2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.username2TextBox.Location = new System.Drawing.Point(46, 51);
            this.username2TextBox.MaxLength = 31;
            this.username2TextBox.Name = "username2TextBox";
            this.username2TextBox.Size = new System.Drawing.Size(186, 21);
            this.username2TextBox.TabIndex = 7;
            // 
            // userIndex2Label
            // 
            this.userIndex2Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.userIndex2Label.Location = new System.Drawing.Point(17, 52);
            this.userIndex2Label.Name = "userIndex2Label";
            this.userIndex2Label.Size = new System.Drawing.Size(20, 20);
            this.userIndex2Label.TabIndex = 6;
            this.userIndex2Label.Text = "2.";
            this.userIndex2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // password1TextBox
            // 
            this.password1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.password1TextBox.Location = new System.Drawing.Point(242, 29);
            this.password1TextBox.MaxLength = 31;
            this.password1TextBox.Name = "password1TextBox";
            this.password1TextBox.PasswordChar = '*';
            this.password1TextBox.Size = new System.Drawing.Size(186, 21);
            this.password1TextBox.TabIndex = 5;
            // 
            // username1TextBox
            // 
            this.username1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.username1TextBox.Location = new System.Drawing.Point(46, 29);
            this.username1TextBox.MaxLength = 31;
            this.username1TextBox.Name = "username1TextBox";
            this.username1TextBox.Size = new System.Drawing.Size(186, 21);
            this.username1TextBox.TabIndex = 4;
            // 
            // userIndex1Label
            // 
            this.userIndex1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.userIndex1Label.Location = new System.Drawing.Point(17, 30);
            this.userIndex1Label.Name = "userIndex1Label";
            this.userIndex1Label.Size = new System.Drawing.Size(20, 20);
            this.userIndex1Label.TabIndex = 3;
            this.userIndex1Label.Text = "1.";
            this.userIndex1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usernameLabel
            // 
            this.usernameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.usernameLabel.Location = new System.Drawing.Point(46, 10);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(186, 16);
            this.usernameLabel.TabIndex = 1;
            this.usernameLabel.Text = "Username";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.passwordLabel.Location = new System.Drawing.Point(242, 10);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(186, 16);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "Password";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // usersLabel
            // 
            this.usersLabel.AutoSize = true;
            this.usersLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.usersLabel.Location = new System.Drawing.Point(0, 0);
            this.usersLabel.Name = "usersLabel";
            this.usersLabel.Size = new System.Drawing.Size(41, 15);
            this.usersLabel.TabIndex = 0;
            this.usersLabel.Text = "Users";
            // 
            // FgtSetupWizardPageVpn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vpnEnabledCheckBox);
            this.Controls.Add(this.vpnSettingsPanel);
            this.Name = "FgtSetupWizardPageVpn";
            this.WizCaption = "Remote VPN Access";
            this.Controls.SetChildIndex(this.vpnSettingsPanel, 0);
            this.Controls.SetChildIndex(this.vpnEnabledCheckBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.vpnSettingsPanel.ResumeLayout(false);
            this.vpnBottomPanel.ResumeLayout(false);
            this.bookmarksMainPanel.ResumeLayout(false);
            this.vpnSslBookmarksPanel.ResumeLayout(false);
            this.vpnSslBookmarksPanel.PerformLayout();
            this.vpnTypePanel.ResumeLayout(false);
            this.vpnTypePanel.PerformLayout();
            this.vpnUsersPanel.ResumeLayout(false);
            this.vpnUsersPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
