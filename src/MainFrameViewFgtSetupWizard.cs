using System;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Hosts the setup wizard for a device. When shown without a wizard it logs on to the device,
	/// loads its configuration and creates the wizard; leaving the wizard logs out and goes back to
	/// the device's home view.
	/// </summary>
	public class MainFrameViewFgtSetupWizard : MainFrameViewFgtBase
	{
		private FgtSetupWizard wizard = null;

		public MainFrameViewFgtSetupWizard()
		{
			// The wizard's own size; MainFrameControl does not dock this view.
			Size = new System.Drawing.Size(700, 548);
		}

		/// <summary>
		/// Asks for the admin user and password until the device accepts them; false when the user
		/// cancels.
		/// </summary>
		private bool Logon()
		{
			string username = UsbZalnoFen.LogonUsername != "" ? UsbZalnoFen.LogonUsername : "admin";
			while (true)
			{
				using (LoginForm loginForm = new LoginForm("Log on to " + UsbZalnoFen.SerialNo, username))
				{
					if (loginForm.ShowDialog() != DialogResult.OK)
					{
						return false;
					}
					username = loginForm.Username;
					if (UsbZalnoFen.Logon(username, loginForm.Password) >= 0)
					{
						UsbZalnoFen.LogonUsername = username;
						UsbZalnoFen.LogonPassword = loginForm.Password;
						return true;
					}
				}
				MessageBox.Show("Logon failed: the user name or password is wrong.", "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		public override void OnShown(object sender, EventArgs e)
		{
			if (wizard != null || UsbZalnoFen == null)
			{
				return;
			}
			if (!Logon())
			{
				ShowHomeView();
				return;
			}
			int rc = UsbZalnoFen.LoadConfig(0);
			if (rc < 0)
			{
				MessageBox.Show("Failed to load the device configuration. (Error=" + rc + ")", "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				UsbZalnoFen.Logout();
				ShowHomeView();
				return;
			}

			wizard = new FgtSetupWizard();
			wizard.Dock = DockStyle.Fill;
			wizard.UsbZalnoFen = UsbZalnoFen;
			wizard.LoadSettings();
			wizard.WizardCancelButtonClick += new EventHandler(OnWizardCancelButtonClick);
			Controls.Add(wizard);
		}

		private void ShowHomeView()
		{
			GuiController.OnNavBarClicked(GuiController.GetZalnoFenNavBar(UsbZalnoFen, MainFrameNavControl.NAVID_DEVICE_ZALNOFEN));
		}

		/// <summary>
		/// Cancel, or Exit after a save: the next visit starts again with the logon.
		/// </summary>
		private void OnWizardCancelButtonClick(object sender, EventArgs e)
		{
			FgtSetupWizard leftWizard = wizard;
			wizard = null;
			UsbZalnoFen.Logout();
			ShowHomeView();
			// Removed once its own click has been handled.
			BeginInvoke(new MethodInvoker(() => { Controls.Remove(leftWizard); leftWizard.Dispose(); }));
		}
	}
}
