
namespace EvleLix
{
    partial class FgtSetupWizardPageAccessSchedule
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
            this.allowAccessLabel = new WizardLabel();
            this.alwaysAccessRadioButton = new WizardRadioButton();
            this.restrictAccessRadioButton = new WizardRadioButton();
            this.restrictAccessGroupBox = new WizardGroupBox();
            this.everydayRadioButton = new WizardRadioButton();
            this.weekdaysRadioButton = new WizardRadioButton();
            this.fromLabel = new WizardLabel();
            this.fromHourComboBox = new WizardComboBox();
            this.fromMinuteComboBox = new WizardComboBox();
            this.toLabel = new WizardLabel();
            this.toHourComboBox = new WizardComboBox();
            this.toMinuteComboBox = new WizardComboBox();
            this.timeNoteLabel = new FsguiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.restrictAccessGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "This policy will enabled Internet connectivity for internal (ports 1-5) and will allow access for the specified times (blocking other times).";
            // 
            // allowAccessLabel
            // 
            this.allowAccessLabel.AutoSize = true;
            this.allowAccessLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allowAccessLabel.Location = new System.Drawing.Point(46, 87);
            this.allowAccessLabel.Name = "allowAccessLabel";
            this.allowAccessLabel.Size = new System.Drawing.Size(122, 15);
            this.allowAccessLabel.TabIndex = 0;
            this.allowAccessLabel.Text = "Allow Internet Access";
            // 
            // alwaysAccessRadioButton
            // 
            this.alwaysAccessRadioButton.AutoSize = true;
            this.alwaysAccessRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alwaysAccessRadioButton.Location = new System.Drawing.Point(74, 114);
            this.alwaysAccessRadioButton.Name = "alwaysAccessRadioButton";
            this.alwaysAccessRadioButton.Size = new System.Drawing.Size(63, 19);
            this.alwaysAccessRadioButton.TabIndex = 1;
            this.alwaysAccessRadioButton.TabStop = true;
            this.alwaysAccessRadioButton.Text = "Always";
            this.alwaysAccessRadioButton.UseVisualStyleBackColor = true;
            // 
            // restrictAccessRadioButton
            // 
            this.restrictAccessRadioButton.AutoSize = true;
            this.restrictAccessRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.restrictAccessRadioButton.Location = new System.Drawing.Point(74, 139);
            this.restrictAccessRadioButton.Name = "restrictAccessRadioButton";
            this.restrictAccessRadioButton.Size = new System.Drawing.Size(230, 19);
            this.restrictAccessRadioButton.TabIndex = 2;
            this.restrictAccessRadioButton.TabStop = true;
            this.restrictAccessRadioButton.Text = "Restrict access to specified schedule";
            this.restrictAccessRadioButton.UseVisualStyleBackColor = true;
            this.restrictAccessRadioButton.CheckedChanged += new System.EventHandler(this.OnRestrictAccessRadioButtonCheckedChanged);
            // 
            // restrictAccessGroupBox
            // 
            this.restrictAccessGroupBox.Controls.Add(this.everydayRadioButton);
            this.restrictAccessGroupBox.Controls.Add(this.weekdaysRadioButton);
            this.restrictAccessGroupBox.Controls.Add(this.fromLabel);
            this.restrictAccessGroupBox.Controls.Add(this.fromHourComboBox);
            this.restrictAccessGroupBox.Controls.Add(this.fromMinuteComboBox);
            this.restrictAccessGroupBox.Controls.Add(this.toLabel);
            this.restrictAccessGroupBox.Controls.Add(this.toHourComboBox);
            this.restrictAccessGroupBox.Controls.Add(this.toMinuteComboBox);
            this.restrictAccessGroupBox.Controls.Add(this.timeNoteLabel);
            this.restrictAccessGroupBox.Enabled = false;
            this.restrictAccessGroupBox.Location = new System.Drawing.Point(91, 166);
            this.restrictAccessGroupBox.Name = "restrictAccessGroupBox";
            this.restrictAccessGroupBox.Size = new System.Drawing.Size(415, 168);
            this.restrictAccessGroupBox.TabIndex = 3;
            this.restrictAccessGroupBox.TabStop = false;
            // 
            // everydayRadioButton
            // 
            this.everydayRadioButton.AutoSize = true;
            this.everydayRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.everydayRadioButton.Location = new System.Drawing.Point(9, 23);
            this.everydayRadioButton.Name = "everydayRadioButton";
            this.everydayRadioButton.Size = new System.Drawing.Size(73, 19);
            this.everydayRadioButton.TabIndex = 0;
            this.everydayRadioButton.TabStop = true;
            this.everydayRadioButton.Text = "Everyday";
            this.everydayRadioButton.UseVisualStyleBackColor = true;
            // 
            // weekdaysRadioButton
            // 
            this.weekdaysRadioButton.AutoSize = true;
            this.weekdaysRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weekdaysRadioButton.Location = new System.Drawing.Point(118, 23);
            this.weekdaysRadioButton.Name = "weekdaysRadioButton";
            this.weekdaysRadioButton.Size = new System.Drawing.Size(107, 19);
            this.weekdaysRadioButton.TabIndex = 1;
            this.weekdaysRadioButton.TabStop = true;
            this.weekdaysRadioButton.Text = "Weekdays only";
            this.weekdaysRadioButton.UseVisualStyleBackColor = true;
            // 
            // fromLabel
            // 
            this.fromLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromLabel.Location = new System.Drawing.Point(5, 59);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(72, 21);
            this.fromLabel.TabIndex = 2;
            this.fromLabel.Text = "From";
            this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fromHourComboBox
            // 
            this.fromHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromHourComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromHourComboBox.FormattingEnabled = true;
            this.fromHourComboBox.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.fromHourComboBox.Location = new System.Drawing.Point(83, 59);
            this.fromHourComboBox.Name = "fromHourComboBox";
            this.fromHourComboBox.Size = new System.Drawing.Size(62, 23);
            this.fromHourComboBox.TabIndex = 3;
            // 
            // fromMinuteComboBox
            // 
            this.fromMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromMinuteComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromMinuteComboBox.FormattingEnabled = true;
            this.fromMinuteComboBox.Items.AddRange(new object[] {
            "00",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.fromMinuteComboBox.Location = new System.Drawing.Point(151, 59);
            this.fromMinuteComboBox.Name = "fromMinuteComboBox";
            this.fromMinuteComboBox.Size = new System.Drawing.Size(48, 23);
            this.fromMinuteComboBox.TabIndex = 4;
            // 
            // toLabel
            // 
            this.toLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toLabel.Location = new System.Drawing.Point(205, 59);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(40, 21);
            this.toLabel.TabIndex = 5;
            this.toLabel.Text = "to";
            this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toHourComboBox
            // 
            this.toHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toHourComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toHourComboBox.FormattingEnabled = true;
            this.toHourComboBox.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.toHourComboBox.Location = new System.Drawing.Point(251, 59);
            this.toHourComboBox.Name = "toHourComboBox";
            this.toHourComboBox.Size = new System.Drawing.Size(62, 23);
            this.toHourComboBox.TabIndex = 6;
            // 
            // toMinuteComboBox
            // 
            this.toMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toMinuteComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toMinuteComboBox.FormattingEnabled = true;
            this.toMinuteComboBox.Items.AddRange(new object[] {
            "00",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.toMinuteComboBox.Location = new System.Drawing.Point(319, 59);
            this.toMinuteComboBox.Name = "toMinuteComboBox";
            this.toMinuteComboBox.Size = new System.Drawing.Size(48, 23);
            this.toMinuteComboBox.TabIndex = 7;
            // 
            // timeNoteLabel
            // 
            this.timeNoteLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeNoteLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.timeNoteLabel.Location = new System.Drawing.Point(44, 95);
            this.timeNoteLabel.Name = "timeNoteLabel";
            this.timeNoteLabel.Size = new System.Drawing.Size(358, 61);
            this.timeNoteLabel.TabIndex = 8;
            this.timeNoteLabel.Text = "Notes: If the stop time is set earlier than the start time, the stop time will be during the next day. If the start time is equal to the stop time, the schedule will run for 24 hours.";
            // 
            // FgtSetupWizardPageAccessSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.restrictAccessGroupBox);
            this.Controls.Add(this.restrictAccessRadioButton);
            this.Controls.Add(this.alwaysAccessRadioButton);
            this.Controls.Add(this.allowAccessLabel);
            this.Name = "FgtSetupWizardPageAccessSchedule";
            this.WizCaption = "Internet Access Schedule";
            this.Controls.SetChildIndex(this.allowAccessLabel, 0);
            this.Controls.SetChildIndex(this.alwaysAccessRadioButton, 0);
            this.Controls.SetChildIndex(this.restrictAccessRadioButton, 0);
            this.Controls.SetChildIndex(this.restrictAccessGroupBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.restrictAccessGroupBox.ResumeLayout(false);
            this.restrictAccessGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WizardLabel allowAccessLabel;
        private WizardRadioButton alwaysAccessRadioButton;
        private WizardRadioButton restrictAccessRadioButton;
        private WizardGroupBox restrictAccessGroupBox;
        private WizardRadioButton everydayRadioButton;
        private WizardRadioButton weekdaysRadioButton;
        private WizardLabel fromLabel;
        private WizardComboBox fromHourComboBox;
        private WizardComboBox fromMinuteComboBox;
        private WizardLabel toLabel;
        private WizardComboBox toHourComboBox;
        private WizardComboBox toMinuteComboBox;
        private FsguiLabel timeNoteLabel;
    }
}
