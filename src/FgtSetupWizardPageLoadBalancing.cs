/*
 * Wizard page where the user picks how traffic is split between the primary and secondary WAN:
 * round robin, weighted, or spillover. The choice and its numbers are exposed as integer
 * properties. Checking a radio button shows only the matching group box and moves the controls
 * below it. The weighted box keeps the secondary share at 100 minus the primary percentage.
 * Validation checks the threshold range only when spillover is chosen.
 */
namespace EvleLix
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class FgtSetupWizardPageLoadBalancing : FgtSetupWizardPage
	{
		private IContainer components;

		private WizardRadioButton soRadioButton;

		private WizardRadioButton wlbRadioButton;

		private WizardRadioButton rrRadioButton;

		private WizardLabel selectLabel;

		private FsguiGroupBox wlbGroupBox;

		private WizardLabel wlbSecondaryLabel;

		private WizardTextBox wlbPrimaryTextBox;

		private WizardLabel wlbPrimaryLabel;

		private WizardLabel wlbPrimaryPercentLabel;

		private FsguiGroupBox soGroupBox;

		private WizardTextBox soThresholdTextBox;

		private WizardLabel soThresholdLabel;

		private WizardLabel soThresholdHintLabel;

		public FgtSetupWizardPageLoadBalancing()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.soRadioButton = new WizardRadioButton();
			this.wlbRadioButton = new WizardRadioButton();
			this.rrRadioButton = new WizardRadioButton();
			this.selectLabel = new WizardLabel();
			this.wlbGroupBox = new FsguiGroupBox();
			this.wlbPrimaryPercentLabel = new WizardLabel();
			this.wlbSecondaryLabel = new WizardLabel();
			this.wlbPrimaryTextBox = new WizardTextBox();
			this.wlbPrimaryLabel = new WizardLabel();
			this.soGroupBox = new FsguiGroupBox();
			this.soThresholdHintLabel = new WizardLabel();
			this.soThresholdTextBox = new WizardTextBox();
			this.soThresholdLabel = new WizardLabel();
			((ISupportInitialize)this.helpPictureBox).BeginInit();
			this.wlbGroupBox.SuspendLayout();
			this.soGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.soRadioButton.AccessibleRole = AccessibleRole.None;
			this.soRadioButton.AutoSize = true;
			this.soRadioButton.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.soRadioButton.Location = new System.Drawing.Point(43, 226);
			this.soRadioButton.Name = "soRadioButton";
			this.soRadioButton.Size = new System.Drawing.Size(72, 19);
			this.soRadioButton.TabIndex = 4;
			this.soRadioButton.TabStop = true;
			this.soRadioButton.Text = "Spillover";
			this.soRadioButton.UseVisualStyleBackColor = true;
			this.soRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
			this.wlbRadioButton.AutoSize = true;
			this.wlbRadioButton.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wlbRadioButton.Location = new System.Drawing.Point(43, 147);
			this.wlbRadioButton.Name = "wlbRadioButton";
			this.wlbRadioButton.Size = new System.Drawing.Size(151, 19);
			this.wlbRadioButton.TabIndex = 2;
			this.wlbRadioButton.TabStop = true;
			this.wlbRadioButton.Text = "Weighted load balance";
			this.wlbRadioButton.UseVisualStyleBackColor = true;
			this.wlbRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
			this.rrRadioButton.AutoSize = true;
			this.rrRadioButton.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rrRadioButton.Location = new System.Drawing.Point(43, 114);
			this.rrRadioButton.Name = "rrRadioButton";
			this.rrRadioButton.Size = new System.Drawing.Size(93, 19);
			this.rrRadioButton.TabIndex = 1;
			this.rrRadioButton.TabStop = true;
			this.rrRadioButton.Text = "Round robin";
			this.rrRadioButton.UseVisualStyleBackColor = true;
			this.rrRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
			this.selectLabel.AutoSize = true;
			this.selectLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.selectLabel.Location = new System.Drawing.Point(24, 83);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Size = new System.Drawing.Size(295, 15);
			this.selectLabel.TabIndex = 0;
			this.selectLabel.Text = "Balance traffic between primary and secondary WAN:";
			this.wlbGroupBox.Controls.Add(this.wlbPrimaryPercentLabel);
			this.wlbGroupBox.Controls.Add(this.wlbSecondaryLabel);
			this.wlbGroupBox.Controls.Add(this.wlbPrimaryTextBox);
			this.wlbGroupBox.Controls.Add(this.wlbPrimaryLabel);
			this.wlbGroupBox.Location = new System.Drawing.Point(62, 171);
			this.wlbGroupBox.Name = "wlbGroupBox";
			this.wlbGroupBox.Size = new System.Drawing.Size(450, 47);
			this.wlbGroupBox.TabIndex = 3;
			this.wlbGroupBox.TabStop = false;
			this.wlbPrimaryPercentLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wlbPrimaryPercentLabel.Location = new System.Drawing.Point(136, 16);
			this.wlbPrimaryPercentLabel.Name = "wlbPrimaryPercentLabel";
			this.wlbPrimaryPercentLabel.Size = new System.Drawing.Size(43, 22);
			this.wlbPrimaryPercentLabel.TabIndex = 2;
			this.wlbPrimaryPercentLabel.Text = "%";
			this.wlbPrimaryPercentLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.wlbSecondaryLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wlbSecondaryLabel.Location = new System.Drawing.Point(175, 16);
			this.wlbSecondaryLabel.Name = "wlbSecondaryLabel";
			this.wlbSecondaryLabel.Size = new System.Drawing.Size(156, 22);
			this.wlbSecondaryLabel.TabIndex = 3;
			this.wlbSecondaryLabel.Text = "Secondary: 50%";
			this.wlbSecondaryLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.wlbPrimaryTextBox.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wlbPrimaryTextBox.Location = new System.Drawing.Point(99, 16);
			this.wlbPrimaryTextBox.MaxLength = 3;
			this.wlbPrimaryTextBox.Name = "wlbPrimaryTextBox";
			this.wlbPrimaryTextBox.Size = new System.Drawing.Size(35, 21);
			this.wlbPrimaryTextBox.TabIndex = 1;
			this.wlbPrimaryTextBox.TextChanged += new System.EventHandler(this.OnWlbPrimaryTextBoxTextChanged);
			this.wlbPrimaryLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wlbPrimaryLabel.Location = new System.Drawing.Point(6, 16);
			this.wlbPrimaryLabel.Name = "wlbPrimaryLabel";
			this.wlbPrimaryLabel.Size = new System.Drawing.Size(87, 22);
			this.wlbPrimaryLabel.TabIndex = 0;
			this.wlbPrimaryLabel.Text = "Primary:";
			this.wlbPrimaryLabel.TextAlign = ContentAlignment.MiddleRight;
			this.soGroupBox.Controls.Add(this.soThresholdHintLabel);
			this.soGroupBox.Controls.Add(this.soThresholdTextBox);
			this.soGroupBox.Controls.Add(this.soThresholdLabel);
			this.soGroupBox.Location = new System.Drawing.Point(62, 247);
			this.soGroupBox.Name = "soGroupBox";
			this.soGroupBox.Size = new System.Drawing.Size(450, 47);
			this.soGroupBox.TabIndex = 5;
			this.soGroupBox.TabStop = false;
			this.soThresholdHintLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.soThresholdHintLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.soThresholdHintLabel.Location = new System.Drawing.Point(185, 16);
			this.soThresholdHintLabel.Name = "soThresholdHintLabel";
			this.soThresholdHintLabel.Size = new System.Drawing.Size(259, 22);
			this.soThresholdHintLabel.TabIndex = 2;
			this.soThresholdHintLabel.Text = "<integer> in KB/s (0-2097000; 0 for unlimited)";
			this.soThresholdHintLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.soThresholdTextBox.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.soThresholdTextBox.Location = new System.Drawing.Point(99, 16);
			this.soThresholdTextBox.MaxLength = 10;
			this.soThresholdTextBox.Name = "soThresholdTextBox";
			this.soThresholdTextBox.Size = new System.Drawing.Size(80, 21);
			this.soThresholdTextBox.TabIndex = 1;
			this.soThresholdLabel.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.soThresholdLabel.Location = new System.Drawing.Point(6, 16);
			this.soThresholdLabel.Name = "soThresholdLabel";
			this.soThresholdLabel.Size = new System.Drawing.Size(87, 22);
			this.soThresholdLabel.TabIndex = 0;
			this.soThresholdLabel.Text = "Threshold:";
			this.soThresholdLabel.TextAlign = ContentAlignment.MiddleRight;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.soGroupBox);
			this.Controls.Add(this.wlbGroupBox);
			this.Controls.Add(this.soRadioButton);
			this.Controls.Add(this.wlbRadioButton);
			this.Controls.Add(this.rrRadioButton);
			this.Controls.Add(this.selectLabel);
			base.Name = "FgtSetupWizardPageLoadBalancing";
			this.WizCaption = "Load Balancing";
			base.Controls.SetChildIndex(this.helpPictureBox, 0);
			base.Controls.SetChildIndex(this.helpLabel, 0);
			base.Controls.SetChildIndex(this.selectLabel, 0);
			base.Controls.SetChildIndex(this.rrRadioButton, 0);
			base.Controls.SetChildIndex(this.wlbRadioButton, 0);
			base.Controls.SetChildIndex(this.soRadioButton, 0);
			base.Controls.SetChildIndex(this.wlbGroupBox, 0);
			base.Controls.SetChildIndex(this.soGroupBox, 0);
			((ISupportInitialize)this.helpPictureBox).EndInit();
			this.wlbGroupBox.ResumeLayout(false);
			this.wlbGroupBox.PerformLayout();
			this.soGroupBox.ResumeLayout(false);
			this.soGroupBox.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Mode codes are 0 round robin, 1 weighted and 2 spillover.
		/// </summary>
		public int LoadBalanceMode
		{
			get
			{
				if (this.wlbRadioButton.Checked)
				{
					return 1;
				}
				if (!this.soRadioButton.Checked)
				{
					return 0;
				}
				return 2;
			}
			set
			{
				this.wlbRadioButton.Checked = value == 1;
				this.soRadioButton.Checked = value == 2;
				// Round robin is checked only when neither other button is, so an unknown value
				// such as 5 falls back to round robin.
				this.rrRadioButton.Checked = !this.wlbRadioButton.Checked && !this.soRadioButton.Checked;
			}
		}

		public int Wan1Weight
		{
			get
			{
				// Reading clamps the weight to 0..100 and writes it back to the box and secondary
				// label; for example "150" becomes 100 and "Secondary: 0%".
				int weight = this.ParseIntFromTextBox(this.wlbPrimaryTextBox, 0);
				if (weight < 0)
				{
					weight = 0;
				}
				else if (weight > 100)
				{
					weight = 100;
				}
				this.wlbPrimaryTextBox.Text = weight.ToString();
				this.wlbSecondaryLabel.Text = "Secondary: " + (100 - weight).ToString() + "%";
				return weight;
			}
			set
			{
				// For example -5 is stored as 0.
				int weight = (value >= 100 ? 100 : value);
				if (weight < 0)
				{
					weight = 0;
				}
				this.wlbPrimaryTextBox.Text = weight.ToString();
				this.wlbSecondaryLabel.Text = "Secondary: " + (100 - weight).ToString() + "%";
			}
		}

		public int Wan2Weight
		{
			get
			{
				// This goes through the Wan1Weight getter, so it also rewrites the box; the setter
				// ignores its value.
				return 100 - this.Wan1Weight;
			}
			set
			{
			}
		}

		public int SpilloverThreshold
		{
			get
			{
				return this.ParseIntFromTextBox(this.soThresholdTextBox, 0);
			}
			set
			{
				// A zero or negative value shows an empty box.
				this.soThresholdTextBox.Text = (value > 0 ? value.ToString() : "");
			}
		}

		private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			if (this.rrRadioButton.Checked)
			{
				this.wlbGroupBox.Visible = false;
				// Spillover moves to the slot after the weighted button, keeping the same spacing:
				// 147 + 147 - 114 = 180.
				this.soRadioButton.Top = this.wlbRadioButton.Top + this.wlbRadioButton.Top - this.rrRadioButton.Top;
				this.soGroupBox.Visible = false;
				return;
			}
			if (this.wlbRadioButton.Checked)
			{
				// The weighted group sits just under its button, and spillover is pushed 10 pixels
				// below the group.
				this.wlbGroupBox.Top = this.wlbRadioButton.Top + this.wlbRadioButton.Height;
				this.wlbGroupBox.Visible = true;
				this.soRadioButton.Top = this.wlbGroupBox.Bottom + 10;
				this.soGroupBox.Visible = false;
				try
				{
					// Any exception from Focus is ignored.
					this.wlbPrimaryTextBox.Focus();
				}
				catch (Exception)
				{
				}
			}
			if (this.soRadioButton.Checked)
			{
				this.wlbGroupBox.Visible = false;
				this.soRadioButton.Top = this.wlbRadioButton.Top + this.wlbRadioButton.Top - this.rrRadioButton.Top;
				this.soGroupBox.Top = this.soRadioButton.Top + this.soRadioButton.Height;
				this.soGroupBox.Visible = true;
				try
				{
					this.soThresholdTextBox.Focus();
				}
				catch (Exception)
				{
				}
			}
		}

		private void OnWlbPrimaryTextBoxTextChanged(object sender, EventArgs e)
		{
			string text = this.wlbPrimaryTextBox.Text.Trim();
			int weight;
			try
			{
				weight = int.Parse(text);
			}
			catch (Exception)
			{
				// Empty or non-numeric text counts as 0.
				weight = 0;
			}
			int parsed = weight;
			weight = ((weight >= 100) ? 100 : weight);
			if (weight < 0)
			{
				weight = 0;
			}
			// The text is rewritten only when clamping changed the number or unparsable text
			// became 0. Setting Text raises this handler again, which then finds a stable value.
			// An empty box is left alone so the user can clear it.
			if (parsed != weight || (weight == 0 && (this.wlbPrimaryTextBox.Text != "0" && this.wlbPrimaryTextBox.Text != "")))
			{
				this.wlbPrimaryTextBox.Text = weight.ToString();
			}
			this.wlbSecondaryLabel.Text = "Secondary: " + (100 - weight).ToString() + "%";
		}

		public override bool DoValidating()
		{
			if (this.soRadioButton.Checked)
			{
				int threshold = this.ParseIntFromTextBox(this.soThresholdTextBox, 0);
				// The accepted range 0..2097000 matches the hint label; other modes always pass.
				if (threshold < 0 || threshold > 2097000)
				{
					MessageBox.Show("Invalid spillover-threshold value.", "Invalid Spillover-threshold", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			return true;
		}
	}
}
