/*
 * A 24-pixel strip filled by one bold white label on the ColorNavH1 background, and WizCaption
 * reads and writes that label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Caption bar above the setup wizard's pages, naming the page shown.
	/// </summary>
	public class FgtSetupWizardHeader : FsguiControl
	{
		private WizardLabel captionLabel;

		public FgtSetupWizardHeader()
		{
			InitializeComponent();
		}

		public string WizCaption
		{
			get { return captionLabel.Text; }
			set { captionLabel.Text = value; }
		}

		private void InitializeComponent()
		{
			this.captionLabel = new WizardLabel();
			this.SuspendLayout();
			// 
			// captionLabel
			// 
			this.captionLabel.BackColor = MainFrameForm.ColorNavH1;
			this.captionLabel.Dock = DockStyle.Fill;
			this.captionLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.captionLabel.ForeColor = Color.White;
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// FgtSetupWizardHeader
			// 
			this.Controls.Add(this.captionLabel);
			this.Name = "FgtSetupWizardHeader";
			this.Size = new Size(700, 24);
			this.ResumeLayout(false);
		}
	}
}
