/*
 * AddLabel and AddPasswordBox build two masked boxes at fixed rows for the new admin password and
 * its confirmation, and OldPassword is only stored here for others to read. DoValidating first
 * passes the new password to the base page's DoPasswordValidating, then requires the two boxes to
 * match exactly, and either failure returns false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Admin password page. The current password comes from the logon; a new one is set only when
	/// it is typed twice alike, and left blank it stays unchanged.
	/// </summary>
	public class FgtSetupWizardPagePassword : FgtSetupWizardPage
	{
		/// <summary>
		/// Starts empty, and nothing on this page changes it.
		/// </summary>
		private string oldPassword = "";
		private WizardLabel newPasswordLabel;
		private WizardTextBox newPasswordTextBox;
		private WizardLabel confirmPasswordLabel;
		private WizardTextBox confirmPasswordTextBox;

		public FgtSetupWizardPagePassword()
		{
			InitializeComponent();
		}

		public string OldPassword
		{
			get { return oldPassword; }
			set { oldPassword = value; }
		}

		public string NewPassword
		{
			get { return newPasswordTextBox.Text; }
			set { newPasswordTextBox.Text = value; }
		}

		public string ConfirmPassword
		{
			get { return confirmPasswordTextBox.Text; }
			set { confirmPasswordTextBox.Text = value; }
		}

		public override bool DoValidating()
		{
			if (!DoPasswordValidating(NewPassword))
			{
				return false;
			}
			// The strings are compared exactly as typed, so two blank boxes pass and trailing
			// spaces count.
			if (NewPassword != ConfirmPassword)
			{
				MessageBox.Show("The new password and the confirmation do not match.", "Invalid Password", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// The focus goes to the confirmation box because that is the one to retype.
				confirmPasswordTextBox.Focus();
				return false;
			}
			return true;
		}

		private WizardLabel AddLabel(string text, int y)
		{
			WizardLabel label = new WizardLabel();
			label.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label.Location = new Point(24, y);
			label.Size = new Size(160, 21);
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleRight;
			Controls.Add(label);
			return label;
		}

		/// <summary>
		/// Each box sits at x=190, next to its right-aligned 160-pixel caption that starts at x=24
		/// on the same y.
		/// </summary>
		private WizardTextBox AddPasswordBox(string name, int y, int tabIndex)
		{
			WizardTextBox textBox = new WizardTextBox();
			textBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			textBox.Location = new Point(190, y);
			// Typing stops at 63 characters, but setting NewPassword or ConfirmPassword in code
			// bypasses this limit.
			textBox.MaxLength = 63;
			textBox.Name = name;
			textBox.PasswordChar = '*';
			textBox.Size = new Size(180, 21);
			textBox.TabIndex = tabIndex;
			Controls.Add(textBox);
			return textBox;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.helpLabel.Text = "Enter a new password for the admin account twice, or leave both blank to keep the current password.";
			this.newPasswordLabel = AddLabel("New Password:", 140);
			this.newPasswordTextBox = AddPasswordBox("newPasswordTextBox", 140, 0);
			this.confirmPasswordLabel = AddLabel("Confirm Password:", 172);
			this.confirmPasswordTextBox = AddPasswordBox("confirmPasswordTextBox", 172, 1);
			this.Name = "FgtSetupWizardPagePassword";
			this.WizCaption = "Admin Password";
			this.ResumeLayout(false);
		}
	}
}
