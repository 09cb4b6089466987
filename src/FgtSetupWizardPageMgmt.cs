/*
 * Provides the management-connection page of the setup wizard on top of the WAN page base. The
 * base's address mode, IP, mask, gateway, DNS and PPPoE properties are redirected to this page's
 * controls. After construction, InitBasedOnZalnoFenModel adapts the picture, prompt and visible
 * rows to the device model. OnRadioButtonCheckedChanged re-lays out the static and PPPoE group
 * boxes whenever a mode radio button changes. DoValidating then runs the validator for the checked
 * mode. Which radio button is checked is the state that AddressMode, the layout handler and
 * validation all read.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace EvleLix
{
/// <summary>
/// Ip, Mask, Gateway and Dns1 read their text through the base's NormalizeIpTextBox, while Username
/// and Password return the text box contents unchanged.
/// </summary>
public class FgtSetupWizardPageMgmt : FgtSetupWizardPageWanBase
{
    #region Constructor and Finalizer

    public FgtSetupWizardPageMgmt()
        : base()
    {
        // Creates every control, so it must run before any other member touches a text box, radio
        // button or group box.
        InitializeComponent();
    }

    #endregion

    #region Initialize the Page

    public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
    {
        // With no model the designer layout is left as it is.
        if (fgt == null)
            return;

        // Switch models keep the designer's hidden prompt and visible DNS row, so static
        // validation still checks DNS for them.
        if (fgt.IsGaldaviaSwitch())
        {
            // Returning here keeps the designer's built-in image and layout untouched for this
            // model.
            if (fgt.IsGaldaviaSwitch324BPOE()) // no need to display the icon
                return;

            // set the management picture box image.
            mgmtPictureBox.Image = fgt.MgmtPictureBoxImage;
            // An absent image hides the box instead of leaving an empty frame.
            mgmtPictureBox.Visible = (fgt.MgmtPictureBoxImage != null);
        }
        else
        {
            // set the management picture box image.
            mgmtPictureBox.Image = fgt.MgmtPictureBoxImage;
            mgmtPictureBox.Visible = (fgt.MgmtPictureBoxImage != null);

            selectLabel.Visible = true;
            // Places the prompt two label heights above the static group box; with designer values
            // 190 - 2 * 15 puts it at 160.
            selectLabel.Top = staticGroupBox.Top - 2 * selectLabel.Height;
            if (fgt.IsWizardTypeHighEnd())
            {
                // High-end models name the actual interface taken from the wizard settings.
                selectLabel.Text = "Please assign address to dedicated management port (" +
                                    ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.MgmtInterface) +
                                    "):";
                // Without a dedicated management port the gateway row is hidden.
                if (fgt.IsDedicatedMgmtEnabled() == false)
                {
                    gatewayLabel.Visible = false;
                    gatewayTextBox.Visible = false;
                }
            }
            else
            {
                selectLabel.Text = "Please assign address to dedicated management port (MGMT):";
            }

            // Shrinks the group box by the DNS row's height so no gap is left; with designer
            // values (101 + 21) - (73 + 21) = 28, taking 133 down to 105.
            staticGroupBox.Height -= dns1TextBox.Top +
                                    dns1TextBox.Height -
                                    (gatewayTextBox.Top + gatewayTextBox.Height);
            dns1Label.Visible = false;
            dns1TextBox.Visible = false;
        }
    }

    #endregion

    #region WAN settings

    /// <summary>
    /// Routes images the base assigns into this page's picture box.
    /// </summary>
    public override Image WanPictureBoxImage
    {
        set
        {
            mgmtPictureBox.Image = value;
        }
    }

    public override string AddressMode
    {
        // Any state other than DHCP or PPPoE, including no button checked, reads as "static".
        get
        {
            if (dhcpRadioButton.Checked)
                return "dhcp";
            if (pppoeRadioButton.Checked)
                return "pppoe";
            return "static";
        }

        set
        {
            // Any other string, null included, selects static. Setting Checked raises
            // CheckedChanged, so the layout handler runs as a side effect.
            if (value == "dhcp")
                dhcpRadioButton.Checked = true;
            else if (value == "pppoe")
                pppoeRadioButton.Checked = true;
            else
                staticRadioButton.Checked = true;
        }
    }

    public override string Ip
    {
        // The getter goes through NormalizeIpTextBox, so it may differ from the raw text the
        // setter stored.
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

    #endregion

    #region Event handlers

    /// <summary>
    /// Wired to CheckedChanged of all three radio buttons, so one selection change runs it twice:
    /// once for the button losing its check and once for the one gaining it.
    /// </summary>
    private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
    {
        // In DHCP mode PPPoE moves one row spacing below the static button: 166 + 166 - 141 = 191
        // with designer values.
        if (dhcpRadioButton.Checked)
        {
            // hide the Static IP group box.
            staticGroupBox.Visible = false;

            // adjust the top location of the PPPoE radio button and group box.
            pppoeRadioButton.Top = (staticRadioButton.Top +
                                    staticRadioButton.Top -
                                    dhcpRadioButton.Top);
            pppoeGroupBox.Visible = false;
        }
        else if (staticRadioButton.Checked)
        {
            // show the Static IP group box and adjust the top location
            staticGroupBox.Top = staticRadioButton.Top + staticRadioButton.Height;
            // Puts the group box right under the static button: 166 + 19 = 185.
            staticGroupBox.Visible = true;

            // adjust the top location of the PPPoE radio button and group box.
            pppoeRadioButton.Top = staticGroupBox.Bottom + 6;
            pppoeGroupBox.Visible = false;

            // ensure the first text box in group box is visible
            try
            {
                // Focus failures are swallowed so a layout change never throws out of the event.
                ipTextBox.Focus();
            }
            catch(Exception)
            {
            }
        }

        // Tested separately from the branches above, but it only fires when PPPoE is the checked
        // button.
        if (!dhcpRadioButton.Checked && pppoeRadioButton.Checked)
        {
            // hide the Static IP group box.
            staticGroupBox.Visible = false;

            // adjust the top location of the PPPoE radio button and group box.
            pppoeRadioButton.Top = (staticRadioButton.Top +
                                    staticRadioButton.Top -
                                    dhcpRadioButton.Top);
            // The PPPoE box sits directly under its button: 191 + 19 = 210.
            pppoeGroupBox.Top = pppoeRadioButton.Top + pppoeRadioButton.Height;
            pppoeGroupBox.Visible = true;

            // ensure the first text box in group box is visible
            try
            {
                usernameTextBox.Focus();
            }
            catch (Exception)
            {
            }
        }
    }

    #endregion

    #region Page Validation

    /// <summary>
    /// DHCP has no fields to check.
    /// </summary>
    private bool DoValidatingDhcp()
    {
        return true;
    }

    private bool DoValidatingStatic()
    {
        // Make sure all text fields contain valid data
        if (!DoIpAddressValidating(Ip))
            return false;
        if (!DoNetMaskValidating(Mask))
            return false;
        if (!DoGatewayValidating(Gateway))
            return false;
        // DNS is checked only when its row is shown. InitBasedOnZalnoFenModel hides it for
        // non-switch models.
        if (dns1TextBox.Visible)
        {
            if (!DoDnsValidating(Dns1))
                return false;
            if (!DoDnsValidating(Dns2))
                return false;
        }

        // Make sure the IP address is compatible with the network mask
        uint IpAddress = 0;
        IpAddress = AppHelper.IPv4AddressToUint32(Ip);
        if ((IpAddress == 0) ||  /* 0.0.0.0      - for static address */
            (IpAddress == 0xffffffff) || /* 255.255.255.255    */
            ((IpAddress & 0xff000000) == 0)) /* no Class A nor B nor C */
        {
            MessageBox.Show("IP address is invalid.",
                            "Invalid IP Address",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
            return false;
        }

        uint SubnetMask = 0;
        SubnetMask = AppHelper.IPv4AddressToUint32(Mask);
        if ((SubnetMask == 0) ||
            (SubnetMask == 0xffffffff) ||
            ((SubnetMask & 0x80000000) == 0)) // network prefex of zero is not allowed.
        {
            MessageBox.Show("Subnet mask is invalid.",
                            "Invalid Subnet Mask",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
            return false;
        }

        return true;
    }

    private bool DoValidatingPppoe()
    {
        // Make sure all text fields contain valid data
        if (!DoUsernameValidating(Username))
            return false;
        if (!DoPasswordValidating(Password))
            return false;
        // A password with no username is refused, while both empty passes.
        if (Password != "" && Username == "")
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
    /// Returns false when no mode button is checked.
    /// </summary>
    public override bool DoValidating()
    {
        if (dhcpRadioButton.Checked)
            return DoValidatingDhcp();
        if (staticRadioButton.Checked)
            return DoValidatingStatic();
        if (pppoeRadioButton.Checked)
            return DoValidatingPppoe();
        return false;
    }
    #endregion

    #region Disposer

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Designer generated code

    private IContainer components;
    /// <summary>
    /// Uses StretchImage, so any model image is scaled to 488 by 88.
    /// </summary>
    private WizardPictureBox mgmtPictureBox;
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.mgmtPictureBox = new EvleLix.WizardPictureBox();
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
        this.pppoeGroupBox = new EvleLix.FsguiGroupBox();
        this.passwordTextBox = new EvleLix.WizardTextBox();
        this.passwordLabel = new EvleLix.WizardLabel();
        this.usernameTextBox = new EvleLix.WizardTextBox();
        this.usernameLabel = new EvleLix.WizardLabel();
        ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mgmtPictureBox)).BeginInit();
        this.staticGroupBox.SuspendLayout();
        this.pppoeGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // helpPictureBox
        // 
        this.helpPictureBox.Visible = false;
        // 
        // helpLabel
        // 
        this.helpLabel.Text = "Contact your ISP (Internet Service Provider) if you are unsure of your internet " +
            "connection type.";
        this.helpLabel.Visible = false;
        // 
        // mgmtPictureBox
        // 
        this.mgmtPictureBox.Image = global::EvleLix.Properties.Resources.GaldaviaSwitchMgmt;
        this.mgmtPictureBox.Location = new System.Drawing.Point(22, 10);
        this.mgmtPictureBox.Name = "mgmtPictureBox";
        this.mgmtPictureBox.Size = new System.Drawing.Size(488, 88);
        this.mgmtPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.mgmtPictureBox.TabIndex = 0;
        this.mgmtPictureBox.TabStop = false;
        // 
        // selectLabel
        // 
        this.selectLabel.AutoSize = true;
        this.selectLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.selectLabel.Location = new System.Drawing.Point(22, 117);
        this.selectLabel.Name = "selectLabel";
        this.selectLabel.Size = new System.Drawing.Size(364, 15);
        this.selectLabel.TabIndex = 0;
        this.selectLabel.Text = "Please select the type of internet connection your ISP provides:";
        this.selectLabel.Visible = false;
        // 
        // dhcpRadioButton
        // 
        this.dhcpRadioButton.AutoSize = true;
        this.dhcpRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dhcpRadioButton.Location = new System.Drawing.Point(44, 141);
        this.dhcpRadioButton.Name = "dhcpRadioButton";
        this.dhcpRadioButton.Size = new System.Drawing.Size(378, 19);
        this.dhcpRadioButton.TabIndex = 1;
        this.dhcpRadioButton.TabStop = true;
        this.dhcpRadioButton.Text = "DHCP, if your ISP automatically assign you a dynamic IP address";
        this.dhcpRadioButton.UseVisualStyleBackColor = true;
        this.dhcpRadioButton.Visible = false;
        this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
        // 
        // staticRadioButton
        // 
        this.staticRadioButton.AutoSize = true;
        this.staticRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.staticRadioButton.Location = new System.Drawing.Point(44, 166);
        this.staticRadioButton.Name = "staticRadioButton";
        this.staticRadioButton.Size = new System.Drawing.Size(443, 19);
        this.staticRadioButton.TabIndex = 2;
        this.staticRadioButton.TabStop = true;
        this.staticRadioButton.Text = "Static IP, if your ISP assign you a specific IP address or a group of addresses";
        this.staticRadioButton.UseVisualStyleBackColor = true;
        this.staticRadioButton.Visible = false;
        this.staticRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
        // 
        // pppoeRadioButton
        // 
        this.pppoeRadioButton.AutoSize = true;
        this.pppoeRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pppoeRadioButton.Location = new System.Drawing.Point(44, 331);
        this.pppoeRadioButton.Name = "pppoeRadioButton";
        this.pppoeRadioButton.Size = new System.Drawing.Size(468, 19);
        this.pppoeRadioButton.TabIndex = 4;
        this.pppoeRadioButton.TabStop = true;
        this.pppoeRadioButton.Text = "PPPoE, if your ISP provided you with client software, a username and a password";
        this.pppoeRadioButton.UseVisualStyleBackColor = true;
        this.pppoeRadioButton.Visible = false;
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
        this.staticGroupBox.Location = new System.Drawing.Point(63, 190);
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
        this.pppoeGroupBox.Location = new System.Drawing.Point(63, 357);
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
        // FgtSetupWizardPageMgmt
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pppoeGroupBox);
        this.Controls.Add(this.staticGroupBox);
        this.Controls.Add(this.pppoeRadioButton);
        this.Controls.Add(this.staticRadioButton);
        this.Controls.Add(this.dhcpRadioButton);
        this.Controls.Add(this.selectLabel);
        this.Controls.Add(this.mgmtPictureBox);
        this.Name = "FgtSetupWizardPageMgmt";
        this.WizCaption = "Management Connection";
        this.Controls.SetChildIndex(this.mgmtPictureBox, 0);
        this.Controls.SetChildIndex(this.selectLabel, 0);
        this.Controls.SetChildIndex(this.dhcpRadioButton, 0);
        this.Controls.SetChildIndex(this.staticRadioButton, 0);
        this.Controls.SetChildIndex(this.pppoeRadioButton, 0);
        this.Controls.SetChildIndex(this.helpPictureBox, 0);
        this.Controls.SetChildIndex(this.helpLabel, 0);
        this.Controls.SetChildIndex(this.staticGroupBox, 0);
        this.Controls.SetChildIndex(this.pppoeGroupBox, 0);
        ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mgmtPictureBox)).EndInit();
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
