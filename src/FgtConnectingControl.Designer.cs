namespace EvleLix
{
    partial class FgtConnectingControl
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
            this.mainPanel = new FsguiPanel();
            this.connectingProgressBar = new FsguiProgressBar();
            this.connectingPictureBox = new FsguiPictureBox();
            this.bottomPanel = new FsguiControl();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.connectingProgressBar);
            this.mainPanel.Controls.Add(this.connectingPictureBox);
            this.mainPanel.Controls.Add(this.bottomPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(515, 300);
            this.mainPanel.TabIndex = 0;
            // 
            // connectingProgressBar
            // 
            this.connectingProgressBar.Location = new System.Drawing.Point(3, 264);
            this.connectingProgressBar.Name = "connectingProgressBar";
            this.connectingProgressBar.Size = new System.Drawing.Size(509, 23);
            this.connectingProgressBar.TabIndex = 1;
            // 
            // connectingPictureBox
            // 
            this.connectingPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectingPictureBox.Image = global::EvleLix.Properties.Resources.FgtConnecting;
            this.connectingPictureBox.Location = new System.Drawing.Point(0, 0);
            this.connectingPictureBox.Name = "connectingPictureBox";
            this.connectingPictureBox.Size = new System.Drawing.Size(515, 255);
            this.connectingPictureBox.TabIndex = 1;
            this.connectingPictureBox.TabStop = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 255);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(515, 45);
            this.bottomPanel.TabIndex = 0;
            // 
            // FgtConnectingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainPanel);
            this.Name = "FgtConnectingControl";
            this.Size = new System.Drawing.Size(515, 300);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.connectingPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FsguiPanel mainPanel;
        private FsguiControl bottomPanel;
        private FsguiPictureBox connectingPictureBox;
        private FsguiProgressBar connectingProgressBar;
    }
}
