/*
 * Shows a wizard page where the user picks a time zone from a fixed drop-down list. The choice is
 * exposed as a list index, its display text and a daylight-saving flag, and that flag is read even
 * though its checkbox starts hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
    public class FgtSetupWizardPageTimezone : FgtSetupWizardPage
    {
        private System.ComponentModel.IContainer components;
        private EvleLix.WizardLabel tzLabel;
        private EvleLix.WizardComboBox tzComboBox;
        private EvleLix.WizardCheckBox daylightCheckBox;

        public FgtSetupWizardPageTimezone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The value is the position in the list below, where -1 means nothing is selected. For
        /// example, Caracas is 74 because it sits last, out of offset order.
        /// </summary>
        public int TimeZone
        {
            get { return this.tzComboBox.SelectedIndex; }
            set { this.tzComboBox.SelectedIndex = value; }
        }

        public string TimeZoneText
        {
            get { return this.tzComboBox.Text; }
        }

        public bool TimeZoneDstEnabled
        {
            get { return this.daylightCheckBox.Checked; }
            set { this.daylightCheckBox.Checked = value; }
        }

        /// <summary>
        /// Accepts every state, including no selection.
        /// </summary>
        public override bool DoValidating()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tzLabel = new EvleLix.WizardLabel();
            this.tzComboBox = new EvleLix.WizardComboBox();
            this.daylightCheckBox = new EvleLix.WizardCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // helpLabel
            // 
            this.helpLabel.Text = "Select the appropriate time zone for your location.";
            // 
            // tzLabel
            // 
            this.tzLabel.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tzLabel.Location = new System.Drawing.Point(24, 140);
            this.tzLabel.Name = "tzLabel";
            this.tzLabel.Size = new System.Drawing.Size(89, 21);
            this.tzLabel.TabIndex = 0;
            this.tzLabel.Text = "Time Zone:";
            this.tzLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tzComboBox
            // 
            this.tzComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tzComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tzComboBox.Items.AddRange(new object[] {
            "(GMT-12:00) Eniwetok, Kwajalein",
            "(GMT-11:00) Midway Island, Samoa",
            "(GMT-10:00) Hawaii",
            "(GMT-9:00) Alaska",
            "(GMT-8:00) Pacific Time (US&Canada)",
            "(GMT-7:00) Arizona",
            "(GMT-7:00) Mountain Time (US&Canada)",
            "(GMT-6:00) Central America",
            "(GMT-6:00) Central Time (US&Canada)",
            "(GMT-6:00) Mexico City",
            "(GMT-6:00) Saskatchewan",
            "(GMT-5:00) Bogota, Lima, Quito",
            "(GMT-5:00) Eastern Time (US & Canada)",
            "(GMT-5:00) Indiana (East)",
            "(GMT-4:00) Atlantic Time (Canada)",
            "(GMT-4:00) La Paz",
            "(GMT-4:00) Santiago",
            "(GMT-3:30) Newfoundland",
            "(GMT-3:00) Brasilia",
            "(GMT-3:00) Buenos Aires, Georgetown",
            "(GMT-3:00) Nuuk (Greenland)",
            "(GMT-2:00) Mid-Atlantic",
            "(GMT-1:00) Azores",
            "(GMT-1:00) Cape Verde Is.",
            "(GMT) Casablanca, Monrouia",
            "(GMT) Greenwich Mean Time: Dublin, Edinburgh, Lisbon, London",
            "(GMT+1:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna",
            "(GMT+1:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague",
            "(GMT+1:00) Brussels, Copenhagen, Madrid, Paris",
            "(GMT+1:00) Sarajevo, Skopje, Sofija, Warsaw, Zagreb",
            "(GMT+1:00) West Central Africa",
            "(GMT+2:00) Athens, Istanbul, Minsk",
            "(GMT+2:00) Bucharest",
            "(GMT+2:00) Cairo",
            "(GMT+2:00) Harare, Pretoria",
            "(GMT+2:00) Helsinki, Riga, Tallinn",
            "(GMT+2:00) Jerusalem",
            "(GMT+3:00) Baghdad",
            "(GMT+3:00) Kuwait, Riyadh",
            "(GMT+3:00) Moscow, St.Petersburg, Volgograd",
            "(GMT+3:00) Nairobi",
            "(GMT+3:30) Tehran",
            "(GMT+4:00) Abu Dhabi, Muscat",
            "(GMT+4:00) Baku",
            "(GMT+4:30) Kabul",
            "(GMT+5:00) Ekaterinburg",
            "(GMT+5:00) Islamabad, Karachi, Tashkent",
            "(GMT+5:30) Calcutta, Chennai, Mumbai, New Delhi",
            "(GMT+5:45) Kathmandu",
            "(GMT+6:00) Almaty, Novosibirsk",
            "(GMT+6:00) Astana, Dhaka",
            "(GMT+6:00) Sri Jayawardenepara",
            "(GMT+6:30) Rangoon",
            "(GMT+7:00) Bangkok, Hanoi, Jakarta",
            "(GMT+7:00) Krasnoyarsk",
            "(GMT+8:00) Beijing, ChongQing, HongKong, Urumgi",
            "(GMT+8:00) Irkutsk, Ulaan Bataar",
            "(GMT+8:00) Kuala Lumpur, Singapore",
            "(GMT+8:00) Perth",
            "(GMT+8:00) Taipei",
            "(GMT+9:00) Osaka, Sapporo, Tokyo, Seoul",
            "(GMT+9:00) Yakutsk",
            "(GMT+9:30) Adelaide",
            "(GMT+9:30) Darwin",
            "(GMT+10:00) Brisbane",
            "(GMT+10:00) Canberra, Melbourne, Sydney",
            "(GMT+10:00) Guam, Port Moresby",
            "(GMT+10:00) Hobart",
            "(GMT+10:00) Vladivostok",
            "(GMT+11:00) Magadan",
            "(GMT+11:00) Solomon Is., New Caledonia",
            "(GMT+12:00) Auckland, Wellington",
            "(GMT+12:00) Fiji, Kamchatka, Marshall Is.",
            "(GMT+13:00) Nuku\'alofa",
            "(GMT-4:30) Caracas"});
            this.tzComboBox.Location = new System.Drawing.Point(119, 140);
            this.tzComboBox.Name = "tzComboBox";
            this.tzComboBox.Size = new System.Drawing.Size(375, 23);
            this.tzComboBox.TabIndex = 1;
            // 
            // daylightCheckBox
            // 
            this.daylightCheckBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.daylightCheckBox.AutoSize = true;
            this.daylightCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.daylightCheckBox.Location = new System.Drawing.Point(119, 181);
            this.daylightCheckBox.Name = "daylightCheckBox";
            this.daylightCheckBox.Size = new System.Drawing.Size(318, 19);
            this.daylightCheckBox.TabIndex = 2;
            this.daylightCheckBox.Text = "Automatically adjust clock for daylight saving changes";
            this.daylightCheckBox.Visible = false;
            // 
            // FgtSetupWizardPageTimezone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tzComboBox);
            this.Controls.Add(this.tzLabel);
            this.Controls.Add(this.daylightCheckBox);
            this.Name = "FgtSetupWizardPageTimezone";
            this.WizCaption = "Select Time Zone";
            this.Controls.SetChildIndex(this.daylightCheckBox, 0);
            this.Controls.SetChildIndex(this.tzLabel, 0);
            this.Controls.SetChildIndex(this.tzComboBox, 0);
            this.Controls.SetChildIndex(this.helpPictureBox, 0);
            this.Controls.SetChildIndex(this.helpLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
