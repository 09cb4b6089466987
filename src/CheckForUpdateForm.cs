/*
 * Runs one update check through the ZalnoFen set in UsbZalnoFen when the dialog first appears,
 * then turns the result into a message and a set of buttons. The caller must set UsbZalnoFen
 * before showing the form, because the Shown handler calls it without a check. After the dialog
 * closes, CheckForUpdateErrorDesc still holds the error text that the check returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Checks for newer firmware of the device when shown. With one found, Download answers OK and
	/// Download and Install answers Retry.
	/// </summary>
	public class CheckForUpdateForm : FsguiForm
	{
		ZalnoFen usbZalnoFen = null;
		string checkForUpdateErrorDesc = "";
		FsUtpProgressStatus progressStatus = new FsUtpProgressStatus();

		private FsguiLabel messageLabel;
		private FsguiButton downloadButton;
		private FsguiButton installButton;
		private FsguiButton closeButton;

		public CheckForUpdateForm()
		{
			InitializeComponent();
		}

		public ZalnoFen UsbZalnoFen
		{
			set { usbZalnoFen = value; }
		}

		public string CheckForUpdateErrorDesc
		{
			get { return checkForUpdateErrorDesc; }
		}

		/// <summary>
		/// Progress reports are ignored, but CheckForUpdate still needs a delegate.
		/// </summary>
		private void CheckForUpdateProgressCallback(ref FsUtpProgressStatus progressStatus)
		{
		}

		/// <summary>
		/// Asks the update service and shows its answer with the choices it allows.
		/// </summary>
		public void CheckForUpdate()
		{
			messageLabel.Text = "Checking for firmware updates, please wait ...";
			// Refresh paints the waiting message now, because the check blocks the UI thread until
			// it returns.
			Refresh();

			Cursor.Current = Cursors.WaitCursor;
			int rc = usbZalnoFen.CheckForUpdate(new FsUtpProgressCallback(CheckForUpdateProgressCallback), ref progressStatus, out checkForUpdateErrorDesc);
			Cursor.Current = Cursors.Default;

			// A zero return with an empty NewFirmwareVersion means no newer firmware; the form
			// then shows the returned error text if there is one, or else the return code.
			bool found = rc == 0 && usbZalnoFen.NewFirmwareVersion != "";
			if (found)
				messageLabel.Text = String.Format("A new version of firmware ({0}) is available.\nDownload it, or download and install it on the device?", usbZalnoFen.NewFirmwareVersion);
			else if (checkForUpdateErrorDesc != "")
				messageLabel.Text = checkForUpdateErrorDesc;
			else
				messageLabel.Text = "Failed to check for updates. (Error=" + rc + ")";
			downloadButton.Visible = found;
			installButton.Visible = found;
			closeButton.Text = found ? "Cancel" : "Close";
		}

		private void OnCheckForUpdateFormShown(object sender, EventArgs e)
		{
			CheckForUpdate();
		}

		private void InitializeComponent()
		{
			this.messageLabel = new FsguiLabel();
			this.downloadButton = new FsguiButton();
			this.installButton = new FsguiButton();
			this.closeButton = new FsguiButton();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(12, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(420, 50);
			// 
			// downloadButton
			// 
			this.downloadButton.DialogResult = DialogResult.OK;
			this.downloadButton.Location = new Point(106, 80);
			this.downloadButton.Name = "downloadButton";
			this.downloadButton.Size = new Size(100, 23);
			this.downloadButton.Text = "Download";
			this.downloadButton.Visible = false;
			// 
			// installButton
			// 
			this.installButton.DialogResult = DialogResult.Retry;
			this.installButton.Location = new Point(212, 80);
			this.installButton.Name = "installButton";
			this.installButton.Size = new Size(140, 23);
			this.installButton.Text = "Download and Install";
			this.installButton.Visible = false;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(358, 80);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.Text = "Cancel";
			// 
			// CheckForUpdateForm
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(444, 115);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.downloadButton);
			this.Controls.Add(this.installButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckForUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Check for Update";
			this.Shown += new EventHandler(this.OnCheckForUpdateFormShown);
			this.ResumeLayout(false);
		}
	}
}
