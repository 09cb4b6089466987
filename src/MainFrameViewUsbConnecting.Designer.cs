using System;

namespace EvleLix
{
    partial class MainFrameViewUsbConnecting
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new FsguiPanel();
            this.usbConnectHintLabel = new FsguiLabel();
            this.usbProgressBar = new FsguiProgressBar();
            this.usbPictureBox = new FsguiPictureBox();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usbPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.usbConnectHintLabel);
            this.mainPanel.Controls.Add(this.usbProgressBar);
            this.mainPanel.Controls.Add(this.usbPictureBox);
            this.mainPanel.Location = new System.Drawing.Point(85, 97);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(606, 398);
            this.mainPanel.TabIndex = 0;
            // 
            // usbConnectHintLabel
            // 
            this.usbConnectHintLabel.AutoSize = true;
            this.usbConnectHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usbConnectHintLabel.Location = new System.Drawing.Point(46, 4);
            this.usbConnectHintLabel.Name = "usbConnectHintLabel";
            this.usbConnectHintLabel.Size = new System.Drawing.Size(443, 16);
            this.usbConnectHintLabel.TabIndex = 2;
            this.usbConnectHintLabel.Text = "Please connect ZalnoFen device to this computer by using a USB cable ...";
            // 
            // usbProgressBar
            // 
            this.usbProgressBar.Location = new System.Drawing.Point(46, 317);
            this.usbProgressBar.Name = "usbProgressBar";
            this.usbProgressBar.Size = new System.Drawing.Size(515, 23);
            this.usbProgressBar.TabIndex = 1;
            // 
            // usbPictureBox
            // 
            this.usbPictureBox.Image = global::EvleLix.Properties.Resources.FgtConnecting;
            this.usbPictureBox.Location = new System.Drawing.Point(46, 43);
            this.usbPictureBox.Name = "usbPictureBox";
            this.usbPictureBox.Size = new System.Drawing.Size(515, 255);
            this.usbPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.usbPictureBox.TabIndex = 0;
            this.usbPictureBox.TabStop = false;
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Tick += new System.EventHandler(this.OnMainTimerTick);
            // 
            // MainFrameViewUsbConnecting
            // 
            this.Controls.Add(this.mainPanel);
            this.Name = "MainFrameViewUsbConnecting";
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usbPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FsguiPanel mainPanel;
        private FsguiPictureBox usbPictureBox;
        private FsguiProgressBar usbProgressBar;
        private System.Windows.Forms.Timer mainTimer;
        private FsguiLabel usbConnectHintLabel;
    }
}
