/*
 * Maps the access schedule page's radio buttons and hour and minute drop-downs to the string
 * values the wizard reads and writes: a mode of "always" or "restrict", a space-separated day
 * list, and start and end times as "HH:MM". The schedule group box starts disabled in the
 * designer, and the CheckedChanged handler enables it only while the restrict option is checked.
 * InitBasedOnZalnoFenModel adjusts the help text to match the device model.
 */
using System;
using System.Windows.Forms;


namespace EvleLix
{
    public partial class FgtSetupWizardPageAccessSchedule : FgtSetupWizardPage
    {
        public FgtSetupWizardPageAccessSchedule()
        {
            InitializeComponent();
        }

        public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
        {
            if (fgt == null) return;

            // The WiFi edit runs first and leaves "(ports 1-5)" in place, so the model edits below
            // still match it. On a WiFi 20C, for example, the text ends as "(LAN ports 1-4)/WiFi".
            if (fgt.WifiSupported) helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(ports 1-5)/WiFi");

            if (fgt.IsZalnoFen20C() || fgt.IsGaldaviaWifi20C() || fgt.IsZalnoFen20CA() || fgt.IsGaldaviaWifi20CA())
            {
                helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(LAN ports 1-4)");
            }
            else if (fgt.IsZalnoFen60CP())
            {
                helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(ports 1-48)");
            }
            else if (fgt.IsZalnoFen100D())
            {
                helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(ports 1-16)");
            }
            else if (fgt.IsZalnoFen300C())
            {
                helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(port4)");
            }
            else if (fgt.IsZalnoFen600C() || fgt.IsZalnoFen800C() || fgt.IsZalnoFen1000C())
            {
                helpLabel.Text = helpLabel.Text.Replace("(ports 1-5)", "(port1)");
            }
        }

        public string AccsMode
        {
            get
            {
                if (restrictAccessRadioButton.Checked) return "restrict";
                return "always";
            }
            set
            {
                // Only the exact string "always" selects the always option. Any other value,
                // including an empty one, selects restrict, which enables the schedule group
                // through the handler.
                if (value == "always")
                {
                    alwaysAccessRadioButton.Checked = true;
                    restrictAccessRadioButton.Checked = false;
                }
                else
                {
                    alwaysAccessRadioButton.Checked = false;
                    restrictAccessRadioButton.Checked = true;
                }
            }
        }

        public string AccsWeekdays
        {
            get
            {
                if (weekdaysRadioButton.Checked) return "monday tuesday wednesday thursday friday";
                return "sunday monday tuesday wednesday thursday friday saturday";
            }
            set
            {
                // Any list that names sunday counts as everyday, and anything else is shown as
                // weekdays only, so a custom day list is not kept.
                if (value.Contains("sunday"))
                {
                    weekdaysRadioButton.Checked = false;
                    everydayRadioButton.Checked = true;
                }
                else
                {
                    weekdaysRadioButton.Checked = true;
                    everydayRadioButton.Checked = false;
                }
            }
        }

        public string AccsTimeStart
        {
            get
            {
                // Reading fills an empty selection with the first entry, so the getter can change
                // the drop-downs; an untouched page reads as "00:00".
                if (fromHourComboBox.SelectedIndex < 0) fromHourComboBox.SelectedIndex = 0;
                if (fromMinuteComboBox.SelectedIndex < 0) fromMinuteComboBox.SelectedIndex = 0;
                return fromHourComboBox.Text + ":" + fromMinuteComboBox.Text;
            }
            set
            {
               // 11:59
                int ihour = 0;
                // The hour comes from characters 0-1 and the minute from characters 3-4, and a
                // part that fails to parse becomes 0. If the drop-down is left with no selection,
                // its first entry "00" is used; for example, a minute of 37 matches none of the
                // five-minute steps.
                int.TryParse(value.Substring(0, 2), out ihour);
                fromHourComboBox.Text = ihour.ToString("D2");
                if (fromHourComboBox.SelectedIndex < 0) fromHourComboBox.SelectedIndex = 0;
                
                ihour = 0;
                int.TryParse(value.Substring(3, 2), out ihour);
                fromMinuteComboBox.Text = ihour.ToString("D2");
                if (fromMinuteComboBox.SelectedIndex < 0) fromMinuteComboBox.SelectedIndex = 0;
            }
        }

        public string AccsTimeEnd
        {
            get
            {
                if (toHourComboBox.SelectedIndex < 0) toHourComboBox.SelectedIndex = 0;
                if (toMinuteComboBox.SelectedIndex < 0) toMinuteComboBox.SelectedIndex = 0;
                return toHourComboBox.Text + ":" + toMinuteComboBox.Text;
            }
            set
            {
                // 11:59
                int ihour = 0;
                // Parses the value the same way as the start time, but fills the end-time
                // drop-downs.
                int.TryParse(value.Substring(0, 2), out ihour);
                toHourComboBox.Text = ihour.ToString("D2");
                if (toHourComboBox.SelectedIndex < 0) toHourComboBox.SelectedIndex = 0;

                ihour = 0;
                int.TryParse(value.Substring(3, 2), out ihour);
                toMinuteComboBox.Text = ihour.ToString("D2");
                if (toMinuteComboBox.SelectedIndex < 0) toMinuteComboBox.SelectedIndex = 0;
            }
        }

        private void OnRestrictAccessRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Makes the day and time controls usable only in restrict mode.
            restrictAccessGroupBox.Enabled = restrictAccessRadioButton.Checked;
        }

        public override bool DoValidating()
        {
            return true;
        }
    }
}
