
namespace EvleLix
{
    partial class FgtSetupWizardPageAccessPolicy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.natLabel = new WizardLabel();
            this.natCheckBox = new WizardCheckBox();
            this.utmLabel = new WizardLabel();
            this.avCheckBox = new WizardCheckBox();
            this.ipsCheckBox = new WizardCheckBox();
            this.asCheckBox = new WizardCheckBox();
            this.filterLabel = new WizardLabel();
            this.wfCheckBox = new WizardCheckBox();
            this.acCheckBox = new WizardCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "This policy will enable Internet connectivity for the internal LAN and WiFi and to the WAN and will apply the Traffic Forwarding and UTM Inspection options selected above.";
            // 
            // natLabel
            // 
            this.natLabel.AutoSize = true;
            this.natLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.natLabel.Location = new System.Drawing.Point(46, 62);
            this.natLabel.Name = "natLabel";
            this.natLabel.Size = new System.Drawing.Size(29, 15);
            this.natLabel.TabIndex = 0;
            this.natLabel.Text = "NAT";
            // 
            // natCheckBox
            // 
            this.natCheckBox.AutoSize = true;
            this.natCheckBox.Checked = true;
            this.natCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.natCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.natCheckBox.Location = new System.Drawing.Point(85, 90);
            this.natCheckBox.Name = "natCheckBox";
            this.natCheckBox.Size = new System.Drawing.Size(254, 19);
            this.natCheckBox.TabIndex = 1;
            this.natCheckBox.Text = "Enable network address translation (NAT)";
            this.natCheckBox.UseVisualStyleBackColor = true;
            this.natCheckBox.CheckedChanged += new System.EventHandler(this.OnNatCheckBoxCheckedChanged);
            // 
            // utmLabel
            // 
            this.utmLabel.AutoSize = true;
            this.utmLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.utmLabel.Location = new System.Drawing.Point(46, 132);
            this.utmLabel.Name = "utmLabel";
            this.utmLabel.Size = new System.Drawing.Size(159, 15);
            this.utmLabel.TabIndex = 2;
            this.utmLabel.Text = "Unified Threat Management";
            // 
            // avCheckBox
            // 
            this.avCheckBox.AutoSize = true;
            this.avCheckBox.Checked = true;
            this.avCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.avCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.avCheckBox.Location = new System.Drawing.Point(85, 160);
            this.avCheckBox.Name = "avCheckBox";
            this.avCheckBox.Size = new System.Drawing.Size(365, 19);
            this.avCheckBox.TabIndex = 3;
            this.avCheckBox.Text = "Enable virus detection and removal (email, web browsing, etc)";
            this.avCheckBox.UseVisualStyleBackColor = true;
            // 
            // ipsCheckBox
            // 
            this.ipsCheckBox.AutoSize = true;
            this.ipsCheckBox.Checked = true;
            this.ipsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ipsCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipsCheckBox.Location = new System.Drawing.Point(85, 190);
            this.ipsCheckBox.Name = "ipsCheckBox";
            this.ipsCheckBox.Size = new System.Drawing.Size(262, 19);
            this.ipsCheckBox.TabIndex = 4;
            this.ipsCheckBox.Text = "Block exploits and intrusions in the network";
            this.ipsCheckBox.UseVisualStyleBackColor = true;
            // 
            // asCheckBox
            // 
            this.asCheckBox.AutoSize = true;
            this.asCheckBox.Checked = true;
            this.asCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.asCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asCheckBox.Location = new System.Drawing.Point(85, 220);
            this.asCheckBox.Name = "asCheckBox";
            this.asCheckBox.Size = new System.Drawing.Size(269, 19);
            this.asCheckBox.TabIndex = 5;
            this.asCheckBox.Text = "Filter spam and malicious (phishing) emails";
            this.asCheckBox.UseVisualStyleBackColor = true;
            // 
            // filterLabel
            // 
            this.filterLabel.AutoSize = true;
            this.filterLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterLabel.Location = new System.Drawing.Point(46, 266);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(113, 15);
            this.filterLabel.TabIndex = 6;
            this.filterLabel.Text = "Filter User Activities";
            // 
            // wfCheckBox
            // 
            this.wfCheckBox.AutoSize = true;
            this.wfCheckBox.Checked = true;
            this.wfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wfCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wfCheckBox.Location = new System.Drawing.Point(85, 294);
            this.wfCheckBox.Name = "wfCheckBox";
            this.wfCheckBox.Size = new System.Drawing.Size(182, 19);
            this.wfCheckBox.TabIndex = 7;
            this.wfCheckBox.Text = "Block malicious web content";
            this.wfCheckBox.UseVisualStyleBackColor = true;
            // 
            // acCheckBox
            // 
            this.acCheckBox.AutoSize = true;
            this.acCheckBox.Checked = true;
            this.acCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.acCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acCheckBox.Location = new System.Drawing.Point(85, 324);
            this.acCheckBox.Name = "acCheckBox";
            this.acCheckBox.Size = new System.Drawing.Size(373, 19);
            this.acCheckBox.TabIndex = 9;
            this.acCheckBox.Text = "Monitor applications usage and block unproductive applications";
            this.acCheckBox.UseVisualStyleBackColor = true;
            // 
            // FgtSetupWizardPageAccessPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.acCheckBox);
            this.Controls.Add(this.wfCheckBox);
            this.Controls.Add(this.filterLabel);
            this.Controls.Add(this.asCheckBox);
            this.Controls.Add(this.ipsCheckBox);
            this.Controls.Add(this.avCheckBox);
            this.Controls.Add(this.utmLabel);
            this.Controls.Add(this.natCheckBox);
            this.Controls.Add(this.natLabel);
            this.Name = "FgtSetupWizardPageAccessPolicy";
            this.WizCaption = "Internet Access Policy";
            this.Controls.SetChildIndex(this.natLabel, 0);
            this.Controls.SetChildIndex(this.natCheckBox, 0);
            this.Controls.SetChildIndex(this.utmLabel, 0);
            this.Controls.SetChildIndex(this.avCheckBox, 0);
            this.Controls.SetChildIndex(this.ipsCheckBox, 0);
            this.Controls.SetChildIndex(this.asCheckBox, 0);
            this.Controls.SetChildIndex(this.filterLabel, 0);
            this.Controls.SetChildIndex(this.wfCheckBox, 0);
            this.Controls.SetChildIndex(this.acCheckBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WizardLabel natLabel;
        private WizardCheckBox natCheckBox;
        private WizardLabel utmLabel;
        private WizardCheckBox avCheckBox;
        private WizardCheckBox ipsCheckBox;
        private WizardCheckBox asCheckBox;
        private WizardLabel filterLabel;
        private WizardCheckBox wfCheckBox;
        private WizardCheckBox acCheckBox;
    }
}
