/*
 * Shows a fixed-size dialog with the program name and the version read from
 * Application.ProductVersion at construction, and OK closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Help > About: the program's name and version.
	/// </summary>
	public class AboutForm : FsguiForm
	{
		private FsguiLabel nameLabel;
		private FsguiLabel versionLabel;
		private FsguiButton okButton;

		public AboutForm()
		{
			InitializeComponent();
			versionLabel.Text = "Version " + Application.ProductVersion;
		}

		private void InitializeComponent()
		{
			this.nameLabel = new FsguiLabel();
			this.versionLabel = new FsguiLabel();
			this.okButton = new FsguiButton();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.nameLabel.Location = new Point(12, 20);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new Size(370, 40);
			this.nameLabel.Text = "EvlaNia\nGarleto Device Easy Configuration Utility";
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new Point(12, 70);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new Size(370, 20);
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(307, 105);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new Size(394, 140);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "About EvlaNia";
			this.ResumeLayout(false);
		}
	}
}
