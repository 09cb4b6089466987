/*
 * Shows the progress and outcome of one update check in a small fixed dialog. Start puts it in its
 * waiting state with a marquee bar and a Cancel button. ShowFailedMessage or
 * ShowNoUpdatesAvailable then replace the text, hide the bar and relabel the button Close. That
 * button is also the form's CancelButton, so the button and Escape both close the dialog in every
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Help > Check for Updates. The update thread of MainFrameControl reports into it through
	/// Invoke while it is visible, and closes it when a newer version is found.
	/// </summary>
	public class SoftwareUpdateForm : FsguiForm
	{
		private FsguiLabel messageLabel;
		private FsguiProgressBar checkProgressBar;
		private FsguiButton closeButton;

		public SoftwareUpdateForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called before each ShowDialog, so the form starts in its checking state.
		/// </summary>
		public void Start()
		{
			messageLabel.Text = "Checking for updates, please wait ...";
			checkProgressBar.Visible = true;
			closeButton.Text = "Cancel";
		}

		/// <summary>
		/// rc goes into the text as a plain decimal, so -3 reads "(error -3)".
		/// </summary>
		public void ShowFailedMessage(int rc)
		{
			messageLabel.Text = String.Format("Failed to check for updates (error {0}).\nPlease try again later.", rc);
			checkProgressBar.Visible = false;
			closeButton.Text = "Close";
		}

		public void ShowNoUpdatesAvailable()
		{
			messageLabel.Text = "No updates are available.\nYou are running the latest version of EvlaNia.";
			checkProgressBar.Visible = false;
			closeButton.Text = "Close";
		}

		private void InitializeComponent()
		{
			this.messageLabel = new FsguiLabel();
			this.checkProgressBar = new FsguiProgressBar();
			this.closeButton = new FsguiButton();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(12, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(370, 40);
			// 
			// checkProgressBar
			// 
			this.checkProgressBar.Location = new Point(12, 60);
			this.checkProgressBar.Name = "checkProgressBar";
			this.checkProgressBar.Size = new Size(370, 16);
			this.checkProgressBar.Style = ProgressBarStyle.Marquee;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(307, 90);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 0;
			// 
			// SoftwareUpdateForm
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(394, 125);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.checkProgressBar);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SoftwareUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Check for Updates";
			this.ResumeLayout(false);
		}
	}
}
