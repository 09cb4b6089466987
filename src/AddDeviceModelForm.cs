/*
 * Fills a checked list with every name that ZalnoFen.GetAllModelNames returns, and after OK gives
 * back the ticked names through GetCheckedModelNames.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Lets the user tick the device models of the update catalogue to add to the firmware library.
	/// </summary>
	public class AddDeviceModelForm : FsguiForm
	{
		private FsguiLabel captionLabel;
		private CheckedListBox modelListBox;
		private FsguiButton okButton;
		private FsguiButton cancelButton;

		public AddDeviceModelForm()
		{
			InitializeComponent();

			string[] modelNames = ZalnoFen.GetAllModelNames();
			// A null result leaves the list empty, because AddRange would throw on null.
			if (modelNames != null)
			{
				modelListBox.Items.AddRange(modelNames);
			}
		}

		/// <summary>
		/// The ticked model names, in catalogue order; empty when none is ticked.
		/// </summary>
		public string[] GetCheckedModelNames()
		{
			// CheckedItems keeps list order, so the names come back in the order they were added.
			return modelListBox.CheckedItems.Cast<string>().ToArray();
		}

		private void InitializeComponent()
		{
			this.captionLabel = new FsguiLabel();
			this.modelListBox = new CheckedListBox();
			this.okButton = new FsguiButton();
			this.cancelButton = new FsguiButton();
			this.SuspendLayout();
			// 
			// captionLabel
			// 
			this.captionLabel.Location = new Point(12, 12);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new Size(300, 18);
			this.captionLabel.Text = "Select the device models to add:";
			// 
			// modelListBox
			// 
			this.modelListBox.CheckOnClick = true;
			this.modelListBox.Location = new Point(12, 34);
			this.modelListBox.Name = "modelListBox";
			this.modelListBox.Size = new Size(300, 214);
			this.modelListBox.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(156, 258);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(237, 258);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// AddDeviceModelForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(324, 293);
			this.Controls.Add(this.captionLabel);
			this.Controls.Add(this.modelListBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddDeviceModelForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add Device Model";
			this.ResumeLayout(false);
		}
	}
}
