/*
 * Welcome page of the setup wizard; it shows a bold caption and an introductory message, and sets
 * its own help text and caption, with no properties or validation.
 */
using System.Drawing;
using System.Windows.Forms;
using EvleLix.Properties;

namespace EvleLix
{
    public class FgtSetupWizardPageWelcome : FgtSetupWizardPage
    {
        private System.ComponentModel.IContainer components;

        private WizardLabel captionLabel;
        private WizardLabel messageLabel;

        public FgtSetupWizardPageWelcome()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Each SetChildIndex(…, 0) brings a control to the front, so the help label ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.captionLabel = new EvleLix.WizardLabel();
            this.messageLabel = new EvleLix.WizardLabel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "Begin by clicking 'Next'.";
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionLabel.Location = new System.Drawing.Point(46, 138);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(265, 15);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "Welcome to the Garleto Device Setup Wizard.";
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(49, 187);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(453, 119);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "The Setup Wizard will help you to set up your network easily. For more information, please see the User Guide.";
            // 
            // FgtSetupWizardPageWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.captionLabel);
            this.Name = "FgtSetupWizardPageWelcome";
            this.WizCaption = "Setup Wizard";
            this.Controls.SetChildIndex(this.captionLabel, 0);
            this.Controls.SetChildIndex(this.messageLabel, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
