/*
 * Builds five radio buttons, one for each topology string, and maps the checked one to a 1-based
 * number: index i gives i + 1, and no checked button gives 0. Each change of check, and each set
 * of WanTopology, copies that number to UsbZalnoFen when one is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// WAN topology page: one of FgtSetupWizard.WAN_TOPOLOGY_1..5. The choice is also kept in the
	/// device's TemproaryWizardWanToplogy, which later pages read.
	/// </summary>
	public class FgtSetupWizardPageWanTopology : FgtSetupWizardPage
	{
		private WizardLabel selectLabel;
		private WizardRadioButton[] topologyRadioButtons;

		public FgtSetupWizardPageWanTopology()
		{
			InitializeComponent();
		}

		public int WanTopology
		{
			get
			{
				for (int i = 0; i < topologyRadioButtons.Length; i++)
				{
					if (topologyRadioButtons[i].Checked)
						return i + 1;
				}
				return 0;
			}
			set
			{
				// An out-of-range value keeps the current choice, but the copy below still runs,
				// so setting 9 re-sends the current number, for example 1.
				if (value >= 1 && value <= topologyRadioButtons.Length)
					topologyRadioButtons[value - 1].Checked = true;
				OnTopologyCheckedChanged(null, null);
			}
		}

		/// <summary>
		/// The 4G with 3G backup topology is offered only on 3G/4G models.
		/// </summary>
		public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
		{
			topologyRadioButtons[FgtSetupWizard.WAN_TOPOLOGY_5 - 1].Visible = fgt != null && fgt.Is3g4gModel();
		}

		private void OnTopologyCheckedChanged(object sender, EventArgs e)
		{
			if (UsbZalnoFen != null)
			{
				UsbZalnoFen.TemproaryWizardWanToplogy = WanTopology;
			}
		}

		private void InitializeComponent()
		{
			string[] topologies = {
				"Single WAN connection",
				"3G/4G modem only",
				"Dual WAN connections with load balancing",
				"WAN connection with 3G/4G modem backup",
				"4G with 3G backup" };
			this.SuspendLayout();
			this.helpLabel.Text = "Select how the device connects to the Internet.";
			this.selectLabel = new WizardLabel();
			this.selectLabel.AutoSize = true;
			this.selectLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.selectLabel.Location = new Point(24, 83);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Text = "Internet connection topology:";
			this.Controls.Add(this.selectLabel);
			this.topologyRadioButtons = new WizardRadioButton[topologies.Length];
			for (int i = 0; i < topologies.Length; i++)
			{
				WizardRadioButton radioButton = new WizardRadioButton();
				radioButton.AutoSize = true;
				radioButton.Font = this.selectLabel.Font;
				radioButton.Location = new Point(43, 114 + i * 33);
				radioButton.Name = "topology" + (i + 1) + "RadioButton";
				radioButton.TabIndex = i;
				radioButton.Text = topologies[i];
				radioButton.UseVisualStyleBackColor = true;
				radioButton.CheckedChanged += new EventHandler(this.OnTopologyCheckedChanged);
				this.topologyRadioButtons[i] = radioButton;
				this.Controls.Add(radioButton);
			}
			this.topologyRadioButtons[0].Checked = true;
			this.Name = "FgtSetupWizardPageWanTopology";
			this.WizCaption = "WAN Topology";
			this.ResumeLayout(false);
		}
	}
}
