/*
 * Provides the wizard page for 3G/4G modem dial-up settings: phone number, username, password and
 * one DNS server. Each of these is a string property backed directly by a text box. The second DNS
 * value has no control and is only carried in a field. DnsVisible shows or hides the DNS row and
 * remembers the choice. DoValidating checks the fields in a fixed order and stops at the first
 * failure.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace EvleLix
{
public class FgtSetupWizardPageModem : FgtSetupWizardPage
{
    #region Constructor and Finalizer

    public FgtSetupWizardPageModem()
        : base()
    {
        InitializeComponent();
    }

    #endregion

    #region Modem Setting

    public string ModemPhone
    {
        // These properties return the raw Text with no normalization, so validation sees exactly
        // what was typed.
        get { return phoneTextBox.Text; }
        set { phoneTextBox.Text = value; }
    }

    public string ModemUsername
    {
        get { return usernameTextBox.Text; }
        set { usernameTextBox.Text = value; }
    }

    public string ModemPassword
    {
        get { return passwordTextBox.Text; }
        set { passwordTextBox.Text = value; }
    }

    public string ModemDns1
    {
        get { return dns1TextBox.Text; }
        set { dns1TextBox.Text = value; }
    }

    // The page has no field for a second DNS server, so the one loaded is kept for the save.
    private string modemDns2 = "0.0.0.0";

    public string ModemDns2
    {
        get { return modemDns2; }
        set { modemDns2 = value; }
    }

    // Kept apart from the text box's Visible, which WinForms reports as false while the page
    // itself is hidden, even after setting true.
    private bool dnsVisible = true;

    public bool DnsVisible
    {
        get { return dnsVisible; }
        set
        {
            // The flag is stored before the controls change, so the getter reports the requested
            // state whether or not the page is on screen.
            dnsVisible = value;
            dns1Label.Visible = value;
            dns1TextBox.Visible = value;
        }
    }

    #endregion

    #region Page Validation

    /// <summary>
    /// Checks username, then password, then the rule that a password needs a username, and finally
    /// the DNS server. Both credentials empty is accepted.
    /// </summary>
    public override bool DoValidating()
    {
        // Make sure all text fields contain valid data
        if (!DoUsernameValidating(ModemUsername))
            return false;
        if (!DoPasswordValidating(ModemPassword))
            return false;
        if (ModemPassword != "" && ModemUsername == "")
        {
            MessageBox.Show("Username cannot be blank.",
                            "Invalid Username",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
            return false;
        }

        // ModemDns1 is validated whatever DnsVisible is set to.
        if (!DoDnsValidating(ModemDns1))
            return false;

        return true;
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
    private WizardTextBox phoneTextBox;
    private WizardLabel phoneLabel;
    private WizardTextBox usernameTextBox;
    private WizardLabel usernameLabel;
    private WizardTextBox passwordTextBox;
    private WizardLabel passwordLabel;
    private WizardTextBox dns1TextBox;
    private WizardLabel dns1Label;
    private WizardLabel dialupLabel;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.phoneTextBox = new EvleLix.WizardTextBox();
        this.phoneLabel = new EvleLix.WizardLabel();
        this.usernameTextBox = new EvleLix.WizardTextBox();
        this.usernameLabel = new EvleLix.WizardLabel();
        this.passwordTextBox = new EvleLix.WizardTextBox();
        this.passwordLabel = new EvleLix.WizardLabel();
        this.dns1TextBox = new EvleLix.WizardTextBox();
        this.dns1Label = new EvleLix.WizardLabel();
        this.dialupLabel = new EvleLix.WizardLabel();
        ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
        this.SuspendLayout();
        //
        // helpLabel
        //
        this.helpLabel.Text = "The account information should be provided by your Internet Service Provider (ISP" +
            ").";
        //
        // phoneTextBox
        //
        this.phoneTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.phoneTextBox.Location = new System.Drawing.Point(174, 106);
        this.phoneTextBox.MaxLength = 31;
        this.phoneTextBox.Name = "phoneTextBox";
        this.phoneTextBox.Size = new System.Drawing.Size(314, 21);
        this.phoneTextBox.TabIndex = 2;
        //
        // phoneLabel
        //
        this.phoneLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.phoneLabel.Location = new System.Drawing.Point(57, 106);
        this.phoneLabel.Name = "phoneLabel";
        this.phoneLabel.Size = new System.Drawing.Size(110, 20);
        this.phoneLabel.TabIndex = 1;
        this.phoneLabel.Text = "Phone Number:";
        this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // usernameTextBox
        //
        this.usernameTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.usernameTextBox.Location = new System.Drawing.Point(174, 139);
        this.usernameTextBox.MaxLength = 63;
        this.usernameTextBox.Name = "usernameTextBox";
        this.usernameTextBox.Size = new System.Drawing.Size(314, 21);
        this.usernameTextBox.TabIndex = 4;
        //
        // usernameLabel
        //
        this.usernameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.usernameLabel.Location = new System.Drawing.Point(57, 139);
        this.usernameLabel.Name = "usernameLabel";
        this.usernameLabel.Size = new System.Drawing.Size(110, 20);
        this.usernameLabel.TabIndex = 3;
        this.usernameLabel.Text = "Username:";
        this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // passwordTextBox
        //
        this.passwordTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.passwordTextBox.Location = new System.Drawing.Point(174, 172);
        this.passwordTextBox.MaxLength = 63;
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new System.Drawing.Size(314, 21);
        this.passwordTextBox.TabIndex = 6;
        //
        // passwordLabel
        //
        this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.passwordLabel.Location = new System.Drawing.Point(57, 172);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(110, 20);
        this.passwordLabel.TabIndex = 5;
        this.passwordLabel.Text = "Password:";
        this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // dns1TextBox
        //
        this.dns1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dns1TextBox.Location = new System.Drawing.Point(174, 241);
        this.dns1TextBox.MaxLength = 31;
        this.dns1TextBox.Name = "dns1TextBox";
        this.dns1TextBox.Size = new System.Drawing.Size(186, 21);
        this.dns1TextBox.TabIndex = 8;
        //
        // dns1Label
        //
        this.dns1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dns1Label.Location = new System.Drawing.Point(57, 241);
        this.dns1Label.Name = "dns1Label";
        this.dns1Label.Size = new System.Drawing.Size(110, 20);
        this.dns1Label.TabIndex = 7;
        this.dns1Label.Text = "DNS Server:";
        this.dns1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // dialupLabel
        //
        this.dialupLabel.AutoSize = true;
        this.dialupLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dialupLabel.Location = new System.Drawing.Point(46, 69);
        this.dialupLabel.Name = "dialupLabel";
        this.dialupLabel.Size = new System.Drawing.Size(160, 15);
        this.dialupLabel.TabIndex = 0;
        this.dialupLabel.Text = "Dialup Account Information";
        this.dialupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // FgtSetupWizardPageModem
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dialupLabel);
        this.Controls.Add(this.dns1TextBox);
        this.Controls.Add(this.dns1Label);
        this.Controls.Add(this.passwordLabel);
        this.Controls.Add(this.passwordTextBox);
        this.Controls.Add(this.usernameTextBox);
        this.Controls.Add(this.usernameLabel);
        this.Controls.Add(this.phoneTextBox);
        this.Controls.Add(this.phoneLabel);
        this.Name = "FgtSetupWizardPageModem";
        this.WizCaption = "Configure 3G/4G Modem";
        this.Controls.SetChildIndex(this.phoneLabel, 0);
        this.Controls.SetChildIndex(this.phoneTextBox, 0);
        this.Controls.SetChildIndex(this.usernameLabel, 0);
        this.Controls.SetChildIndex(this.usernameTextBox, 0);
        this.Controls.SetChildIndex(this.passwordTextBox, 0);
        this.Controls.SetChildIndex(this.passwordLabel, 0);
        this.Controls.SetChildIndex(this.helpPictureBox, 0);
        this.Controls.SetChildIndex(this.helpLabel, 0);
        this.Controls.SetChildIndex(this.dns1Label, 0);
        this.Controls.SetChildIndex(this.dns1TextBox, 0);
        this.Controls.SetChildIndex(this.dialupLabel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}

}
