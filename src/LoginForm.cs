/*
 * A fixed-size dialog whose constructor sets the title and fills in the user name; after it
 * closes, Username and Password return what the boxes hold.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Asks for a user name and password: the sign-in to the update service when a firmware
	/// download answers that one is needed, or the logon to a device.
	/// </summary>
	public class LoginForm : FsguiForm
	{
		private FsguiLabel accountLabel;
		private FsguiTextBox accountTextBox;
		private FsguiLabel passwordLabel;
		private FsguiTextBox passwordTextBox;
		private FsguiButton okButton;
		private FsguiButton cancelButton;

		public LoginForm(string caption, string username)
		{
			InitializeComponent();
			Text = caption;
			accountTextBox.Text = username;
		}

		public string Username
		{
			get { return accountTextBox.Text; }
		}

		public string Password
		{
			get { return passwordTextBox.Text; }
		}

		/// <summary>
		/// 0 when the user signed in, -1 when the dialog was cancelled.
		/// </summary>
		public static int DoLogin()
		{
			// Only the dialog result leaves this method, because the form and what was typed into
			// it are disposed on return.
			using (LoginForm loginForm = new LoginForm("Sign in to the update service", ""))
			{
				// Cancel, Escape or the close box all give a result other than OK, so the method
				// returns -1.
				return loginForm.ShowDialog() == DialogResult.OK ? 0 : -1;
			}
		}

		private void InitializeComponent()
		{
			this.accountLabel = new FsguiLabel();
			this.accountTextBox = new FsguiTextBox();
			this.passwordLabel = new FsguiLabel();
			this.passwordTextBox = new FsguiTextBox();
			this.okButton = new FsguiButton();
			this.cancelButton = new FsguiButton();
			this.SuspendLayout();
			// 
			// accountLabel
			// 
			this.accountLabel.Location = new Point(12, 18);
			this.accountLabel.Name = "accountLabel";
			this.accountLabel.Size = new Size(80, 18);
			this.accountLabel.Text = "User name:";
			// 
			// accountTextBox
			// 
			this.accountTextBox.Location = new Point(96, 15);
			this.accountTextBox.Name = "accountTextBox";
			this.accountTextBox.Size = new Size(200, 20);
			this.accountTextBox.TabIndex = 0;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new Point(12, 48);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new Size(80, 18);
			this.passwordLabel.Text = "Password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new Point(96, 45);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new Size(200, 20);
			this.passwordTextBox.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(140, 80);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(221, 80);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// LoginForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(308, 115);
			this.Controls.Add(this.accountLabel);
			this.Controls.Add(this.accountTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
