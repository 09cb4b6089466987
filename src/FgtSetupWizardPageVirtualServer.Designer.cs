using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLix
{
    public partial class FgtSetupWizardPageVirtualServer
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.externalPortLabel = new EvleLix.WizardLabel();
            this.internalIpLabel = new EvleLix.WizardLabel();
            this.internalPortLabel = new EvleLix.WizardLabel();
            this.index1Label = new EvleLix.WizardLabel();
            this.ePort1TextBox = new EvleLix.WizardTextBox();
            this.ip1TextBox = new EvleLix.WizardTextBox();
            this.iPort1TextBox = new EvleLix.WizardTextBox();
            this.index2Label = new EvleLix.WizardLabel();
            this.ePort2TextBox = new EvleLix.WizardTextBox();
            this.ip2TextBox = new EvleLix.WizardTextBox();
            this.iPort2TextBox = new EvleLix.WizardTextBox();
            this.index3Label = new EvleLix.WizardLabel();
            this.ePort3TextBox = new EvleLix.WizardTextBox();
            this.ip3TextBox = new EvleLix.WizardTextBox();
            this.iPort3TextBox = new EvleLix.WizardTextBox();
            this.index4Label = new EvleLix.WizardLabel();
            this.ePort4TextBox = new EvleLix.WizardTextBox();
            this.ip4TextBox = new EvleLix.WizardTextBox();
            this.iPort4TextBox = new EvleLix.WizardTextBox();
            this.index5Label = new EvleLix.WizardLabel();
            this.ePort5TextBox = new EvleLix.WizardTextBox();
            this.ip5TextBox = new EvleLix.WizardTextBox();
            this.iPort5TextBox = new EvleLix.WizardTextBox();
            this.vipEnabledCheckBox = new FsguiCheckBox();
            this.virtualServersPanel = new FsguiPanel();
            this.del5Button = new FsguiButton();
            this.del4Button = new FsguiButton();
            this.del3Button = new FsguiButton();
            this.del2Button = new FsguiButton();
            this.addVirtualServerButton = new FsguiButton();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.virtualServersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "This will setup public access to internal servers via the WAN1 interface (public" +
                " IP). Clients will connect to the public IP on the External Port to access the" +
                " internal servers.";
            // 
            // externalPortLabel
            // 
            this.externalPortLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.externalPortLabel.Location = new System.Drawing.Point(38, 11);
            this.externalPortLabel.Name = "externalPortLabel";
            this.externalPortLabel.Size = new System.Drawing.Size(100, 16);
            this.externalPortLabel.TabIndex = 0;
            this.externalPortLabel.Text = "External Port";
            this.externalPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // internalIpLabel
            // 
            this.internalIpLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.internalIpLabel.Location = new System.Drawing.Point(145, 11);
            this.internalIpLabel.Name = "internalIpLabel";
            this.internalIpLabel.Size = new System.Drawing.Size(177, 16);
            this.internalIpLabel.TabIndex = 1;
            this.internalIpLabel.Text = "Internal IP";
            this.internalIpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // internalPortLabel
            // 
            this.internalPortLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.internalPortLabel.Location = new System.Drawing.Point(329, 11);
            this.internalPortLabel.Name = "internalPortLabel";
            this.internalPortLabel.Size = new System.Drawing.Size(100, 16);
            this.internalPortLabel.TabIndex = 2;
            this.internalPortLabel.Text = "Internal Port";
            this.internalPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // index1Label
            // 
            this.index1Label.AutoSize = true;
            this.index1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.index1Label.Location = new System.Drawing.Point(17, 38);
            this.index1Label.Name = "index1Label";
            this.index1Label.Size = new System.Drawing.Size(17, 15);
            this.index1Label.TabIndex = 3;
            this.index1Label.Text = "1.";
            this.index1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ePort1TextBox
            // 
            this.ePort1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ePort1TextBox.Location = new System.Drawing.Point(38, 34);
            this.ePort1TextBox.MaxLength = 5;
            this.ePort1TextBox.Name = "ePort1TextBox";
            this.ePort1TextBox.Size = new System.Drawing.Size(100, 21);
            this.ePort1TextBox.TabIndex = 4;
            // 
            // ip1TextBox
            // 
            this.ip1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip1TextBox.Location = new System.Drawing.Point(145, 34);
            this.ip1TextBox.MaxLength = 40;
            this.ip1TextBox.Name = "ip1TextBox";
            this.ip1TextBox.Size = new System.Drawing.Size(177, 21);
            this.ip1TextBox.TabIndex = 5;
            // 
            // iPort1TextBox
            // 
            this.iPort1TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iPort1TextBox.Location = new System.Drawing.Point(329, 34);
            this.iPort1TextBox.MaxLength = 5;
            this.iPort1TextBox.Name = "iPort1TextBox";
            this.iPort1TextBox.Size = new System.Drawing.Size(100, 21);
            this.iPort1TextBox.TabIndex = 6;
            // 
            // index2Label
            // 
            this.index2Label.AutoSize = true;
            this.index2Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.index2Label.Location = new System.Drawing.Point(17, 70);
            this.index2Label.Name = "index2Label";
            this.index2Label.Size = new System.Drawing.Size(17, 15);
            this.index2Label.TabIndex = 7;
            this.index2Label.Text = "2.";
            this.index2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ePort2TextBox
            // 
            this.ePort2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ePort2TextBox.Location = new System.Drawing.Point(38, 66);
            this.ePort2TextBox.MaxLength = 5;
            this.ePort2TextBox.Name = "ePort2TextBox";
            this.ePort2TextBox.Size = new System.Drawing.Size(100, 21);
            this.ePort2TextBox.TabIndex = 8;
            // 
            // ip2TextBox
            // 
            this.ip2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip2TextBox.Location = new System.Drawing.Point(145, 66);
            this.ip2TextBox.MaxLength = 40;
            this.ip2TextBox.Name = "ip2TextBox";
            this.ip2TextBox.Size = new System.Drawing.Size(177, 21);
            this.ip2TextBox.TabIndex = 9;
            // 
            // iPort2TextBox
            // 
            this.iPort2TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iPort2TextBox.Location = new System.Drawing.Point(329, 66);
            this.iPort2TextBox.MaxLength = 5;
            this.iPort2TextBox.Name = "iPort2TextBox";
            this.iPort2TextBox.Size = new System.Drawing.Size(100, 21);
            this.iPort2TextBox.TabIndex = 10;
            // 
            // index3Label
            // 
            this.index3Label.AutoSize = true;
            this.index3Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.index3Label.Location = new System.Drawing.Point(17, 102);
            this.index3Label.Name = "index3Label";
            this.index3Label.Size = new System.Drawing.Size(17, 15);
            this.index3Label.TabIndex = 12;
            this.index3Label.Text = "3.";
            this.index3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ePort3TextBox
            // 
            this.ePort3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ePort3TextBox.Location = new System.Drawing.Point(38, 98);
            this.ePort3TextBox.MaxLength = 5;
            this.ePort3TextBox.Name = "ePort3TextBox";
            this.ePort3TextBox.Size = new System.Drawing.Size(100, 21);
            this.ePort3TextBox.TabIndex = 13;
            // 
            // ip3TextBox
            // 
            this.ip3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip3TextBox.Location = new System.Drawing.Point(145, 98);
            this.ip3TextBox.MaxLength = 40;
            this.ip3TextBox.Name = "ip3TextBox";
            this.ip3TextBox.Size = new System.Drawing.Size(177, 21);
            this.ip3TextBox.TabIndex = 14;
            // 
            // iPort3TextBox
            // 
            this.iPort3TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iPort3TextBox.Location = new System.Drawing.Point(329, 98);
            this.iPort3TextBox.MaxLength = 5;
            this.iPort3TextBox.Name = "iPort3TextBox";
            this.iPort3TextBox.Size = new System.Drawing.Size(100, 21);
            this.iPort3TextBox.TabIndex = 15;
            // 
            // index4Label
            // 
            this.index4Label.AutoSize = true;
            this.index4Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.index4Label.Location = new System.Drawing.Point(17, 134);
            this.index4Label.Name = "index4Label";
            this.index4Label.Size = new System.Drawing.Size(17, 15);
            this.index4Label.TabIndex = 17;
            this.index4Label.Text = "4.";
            this.index4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ePort4TextBox
            // 
            this.ePort4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ePort4TextBox.Location = new System.Drawing.Point(38, 130);
            this.ePort4TextBox.MaxLength = 5;
            this.ePort4TextBox.Name = "ePort4TextBox";
            this.ePort4TextBox.Size = new System.Drawing.Size(100, 21);
            this.ePort4TextBox.TabIndex = 18;
            // 
            // ip4TextBox
            // 
            this.ip4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip4TextBox.Location = new System.Drawing.Point(145, 130);
            this.ip4TextBox.MaxLength = 40;
            this.ip4TextBox.Name = "ip4TextBox";
            this.ip4TextBox.Size = new System.Drawing.Size(177, 21);
            this.ip4TextBox.TabIndex = 19;
            // 
            // iPort4TextBox
            // 
            this.iPort4TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iPort4TextBox.Location = new System.Drawing.Point(329, 130);
            this.iPort4TextBox.MaxLength = 5;
            this.iPort4TextBox.Name = "iPort4TextBox";
            this.iPort4TextBox.Size = new System.Drawing.Size(100, 21);
            this.iPort4TextBox.TabIndex = 20;
            // 
            // index5Label
            // 
            this.index5Label.AutoSize = true;
            this.index5Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.index5Label.Location = new System.Drawing.Point(17, 166);
            this.index5Label.Name = "index5Label";
            this.index5Label.Size = new System.Drawing.Size(17, 15);
            this.index5Label.TabIndex = 22;
            this.index5Label.Text = "5.";
            this.index5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ePort5TextBox
            // 
            this.ePort5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ePort5TextBox.Location = new System.Drawing.Point(38, 162);
            this.ePort5TextBox.MaxLength = 5;
            this.ePort5TextBox.Name = "ePort5TextBox";
            this.ePort5TextBox.Size = new System.Drawing.Size(100, 21);
            this.ePort5TextBox.TabIndex = 23;
            // 
            // ip5TextBox
            // 
            this.ip5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ip5TextBox.Location = new System.Drawing.Point(145, 162);
            this.ip5TextBox.MaxLength = 40;
            this.ip5TextBox.Name = "ip5TextBox";
            this.ip5TextBox.Size = new System.Drawing.Size(177, 21);
            this.ip5TextBox.TabIndex = 24;
            // 
            // iPort5TextBox
            // 
            this.iPort5TextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iPort5TextBox.Location = new System.Drawing.Point(329, 162);
            this.iPort5TextBox.MaxLength = 5;
            this.iPort5TextBox.Name = "iPort5TextBox";
            this.iPort5TextBox.Size = new System.Drawing.Size(100, 21);
            this.iPort5TextBox.TabIndex = 25;
            // 
            // vipEnabledCheckBox
            // 
            this.vipEnabledCheckBox.AutoSize = true;
            this.vipEnabledCheckBox.Checked = true;
            this.vipEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vipEnabledCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vipEnabledCheckBox.Location = new System.Drawing.Point(26, 57);
            this.vipEnabledCheckBox.Name = "vipEnabledCheckBox";
            this.vipEnabledCheckBox.Size = new System.Drawing.Size(147, 19);
            this.vipEnabledCheckBox.TabIndex = 0;
            this.vipEnabledCheckBox.Text = "Enable Virtual Servers";
            this.vipEnabledCheckBox.UseVisualStyleBackColor = true;
            this.vipEnabledCheckBox.CheckedChanged += new System.EventHandler(this.OnVipEnabledCheckBoxCheckedChanged);
            // 
            // virtualServersPanel
            // 
            this.virtualServersPanel.Controls.Add(this.del5Button);
            this.virtualServersPanel.Controls.Add(this.del4Button);
            this.virtualServersPanel.Controls.Add(this.del3Button);
            this.virtualServersPanel.Controls.Add(this.del2Button);
            this.virtualServersPanel.Controls.Add(this.addVirtualServerButton);
            this.virtualServersPanel.Controls.Add(this.externalPortLabel);
            this.virtualServersPanel.Controls.Add(this.internalIpLabel);
            this.virtualServersPanel.Controls.Add(this.internalPortLabel);
            this.virtualServersPanel.Controls.Add(this.iPort5TextBox);
            this.virtualServersPanel.Controls.Add(this.index1Label);
            this.virtualServersPanel.Controls.Add(this.ip5TextBox);
            this.virtualServersPanel.Controls.Add(this.ePort1TextBox);
            this.virtualServersPanel.Controls.Add(this.ip1TextBox);
            this.virtualServersPanel.Controls.Add(this.ePort5TextBox);
            this.virtualServersPanel.Controls.Add(this.iPort1TextBox);
            this.virtualServersPanel.Controls.Add(this.index5Label);
            this.virtualServersPanel.Controls.Add(this.index2Label);
            this.virtualServersPanel.Controls.Add(this.iPort4TextBox);
            this.virtualServersPanel.Controls.Add(this.ePort2TextBox);
            this.virtualServersPanel.Controls.Add(this.ip4TextBox);
            this.virtualServersPanel.Controls.Add(this.ip2TextBox);
            this.virtualServersPanel.Controls.Add(this.ePort4TextBox);
            this.virtualServersPanel.Controls.Add(this.iPort2TextBox);
            this.virtualServersPanel.Controls.Add(this.index4Label);
            this.virtualServersPanel.Controls.Add(this.index3Label);
            this.virtualServersPanel.Controls.Add(this.iPort3TextBox);
            this.virtualServersPanel.Controls.Add(this.ePort3TextBox);
            this.virtualServersPanel.Controls.Add(this.ip3TextBox);
            this.virtualServersPanel.Location = new System.Drawing.Point(35, 85);
            this.virtualServersPanel.Name = "virtualServersPanel";
            this.virtualServersPanel.Size = new System.Drawing.Size(494, 211);
            this.virtualServersPanel.TabIndex = 1;
            // 
            // del5Button
            // 
            this.del5Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.del5Button.Location = new System.Drawing.Point(435, 162);
            this.del5Button.Name = "del5Button";
            this.del5Button.Size = new System.Drawing.Size(22, 22);
            this.del5Button.TabIndex = 26;
            this.del5Button.Text = "-";
            this.del5Button.UseVisualStyleBackColor = true;
            this.del5Button.Click += new System.EventHandler(this.OnDelButtonClick);
            // 
            // del4Button
            // 
            this.del4Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.del4Button.Location = new System.Drawing.Point(435, 130);
            this.del4Button.Name = "del4Button";
            this.del4Button.Size = new System.Drawing.Size(22, 22);
            this.del4Button.TabIndex = 21;
            this.del4Button.Text = "-";
            this.del4Button.UseVisualStyleBackColor = true;
            this.del4Button.Click += new System.EventHandler(this.OnDelButtonClick);
            // 
            // del3Button
            // 
            this.del3Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.del3Button.Location = new System.Drawing.Point(435, 98);
            this.del3Button.Name = "del3Button";
            this.del3Button.Size = new System.Drawing.Size(22, 22);
            this.del3Button.TabIndex = 16;
            this.del3Button.Text = "-";
            this.del3Button.UseVisualStyleBackColor = true;
            this.del3Button.Click += new System.EventHandler(this.OnDelButtonClick);
            // 
            // del2Button
            // 
            this.del2Button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.del2Button.Location = new System.Drawing.Point(435, 66);
            this.del2Button.Name = "del2Button";
            this.del2Button.Size = new System.Drawing.Size(22, 22);
            this.del2Button.TabIndex = 11;
            this.del2Button.Text = "-";
            this.del2Button.UseVisualStyleBackColor = true;
            this.del2Button.Click += new System.EventHandler(this.OnDelButtonClick);
            // 
            // addVirtualServerButton
            // 
            this.addVirtualServerButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addVirtualServerButton.Location = new System.Drawing.Point(459, 34);
            this.addVirtualServerButton.Name = "addVirtualServerButton";
            this.addVirtualServerButton.Size = new System.Drawing.Size(22, 22);
            this.addVirtualServerButton.TabIndex = 27;
            this.addVirtualServerButton.Text = "+";
            this.addVirtualServerButton.UseVisualStyleBackColor = true;
            this.addVirtualServerButton.Click += new System.EventHandler(this.OnAddVirtualServerButtonClick);
            // 
            // FgtSetupWizardPageVirtualServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vipEnabledCheckBox);
            this.Controls.Add(this.virtualServersPanel);
            this.Name = "FgtSetupWizardPageVirtualServer";
            this.WizCaption = "Configure Virtual Server";
            this.Controls.SetChildIndex(this.virtualServersPanel, 0);
            this.Controls.SetChildIndex(this.vipEnabledCheckBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.virtualServersPanel.ResumeLayout(false);
            this.virtualServersPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WizardLabel externalPortLabel;
        private WizardLabel internalIpLabel;
        private WizardLabel internalPortLabel;
        private WizardLabel index1Label;
        private WizardTextBox ePort1TextBox;
        private WizardTextBox ip1TextBox;
        private WizardTextBox iPort1TextBox;
        private WizardLabel index2Label;
        private WizardTextBox ePort2TextBox;
        private WizardTextBox ip2TextBox;
        private WizardTextBox iPort2TextBox;
        private WizardLabel index3Label;
        private WizardTextBox ePort3TextBox;
        private WizardTextBox ip3TextBox;
        private WizardTextBox iPort3TextBox;
        private WizardLabel index4Label;
        private WizardTextBox ePort4TextBox;
        private WizardTextBox ip4TextBox;
        private WizardTextBox iPort4TextBox;
        private WizardLabel index5Label;
        private WizardTextBox ePort5TextBox;
        private WizardTextBox ip5TextBox;
        private WizardTextBox iPort5TextBox;
        private FsguiCheckBox vipEnabledCheckBox;
        private FsguiPanel virtualServersPanel;
        private TextBox ePortBottomTextBox;
        private FsguiButton del5Button;
        private FsguiButton del4Button;
        private FsguiButton del3Button;
        private FsguiButton del2Button;
        private FsguiButton addVirtualServerButton;
    }
}
