/*
 * Exposes the access policy page's NAT and inspection check boxes as boolean properties, each
 * reading and writing its box's Checked state directly. The NAT box is the only one wired to a
 * handler, so any change to it is passed on to the owning setup wizard, whether the user makes it
 * or the AccpNatEnabled setter does.
 */
using System;
using System.Windows.Forms;


namespace EvleLix
{
    public partial class FgtSetupWizardPageAccessPolicy : FgtSetupWizardPage
    {
        public FgtSetupWizardPageAccessPolicy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For models without WiFi, drops the WiFi mention from the help text. A null model leaves
        /// the designer text as it is, and a second call finds nothing left to replace.
        /// </summary>
        public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
        {
            if (fgt == null) return;

            if (!fgt.WifiSupported) helpLabel.Text = helpLabel.Text.Replace(" and WiFi", "");
        }

        public bool AccpNatEnabled
        {
            get
            {
                return natCheckBox.Checked;
            }
            set
            {
                natCheckBox.Checked = value;
            }
        }

        public bool AccpAvEnabled
        {
            get
            {
                return avCheckBox.Checked;
            }
            set
            {
                avCheckBox.Checked = value;
            }
        }

        public bool AccpIpsEnabled
        {
            get
            {
                return ipsCheckBox.Checked;
            }
            set
            {
                ipsCheckBox.Checked = value;
            }
        }

        public bool AccpAsEnabled
        {
            get
            {
                return asCheckBox.Checked;
            }
            set
            {
                asCheckBox.Checked = value;
            }
        }

        public bool AccpWfEnabled
        {
            get
            {
                return wfCheckBox.Checked;
            }
            set
            {
                wfCheckBox.Checked = value;
            }
        }

        public bool AccpAcEnabled
        {
            get
            {
                return acCheckBox.Checked;
            }
            set
            {
                acCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Runs on every NAT check change, including ones made through AccpNatEnabled. It does
        /// nothing while the page has no owner or the owner is another wizard type.
        /// </summary>
        private void OnNatCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (OwnerWizard == null) return;
            if (!(OwnerWizard is FgtSetupWizard)) return;

            (OwnerWizard as FgtSetupWizard).OnAccessPolicyNatChanged(natCheckBox.Checked);
        }

        /// <summary>
        /// No combination of options is rejected, so the page always passes validation.
        /// </summary>
        public override bool DoValidating()
        {
            return true;
        }
    }
}
