/*
 * Shows the setup wizard's read-only summary page as caption/value rows and can write the visible
 * rows to a text file. InitializeComponent places every row at a fixed designer position.
 * InitBasedOnZalnoFenModel then hides, renames and moves rows to suit the unit's model, and the
 * string properties fill in the value texts. The save handler reads back the same Visible and Text
 * state, so it writes only the rows the model setup left visible. Row moves are added to the
 * current Top values, so they start from the designer layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvleLix
{
	public class FgtSetupWizardPageSummary : FgtSetupWizardPage
	{
		/// <summary>
		/// Only used so Dispose can release it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Rows come in pairs: the ...Label control holds the caption and the ...Text control holds
		/// its value. The save handler tests only the caption's Visible flag.
		/// </summary>
		private WizardLabel passwordLabel;
		private WizardLabel passwordText;
		private WizardLabel timezoneLabel;
		private WizardLabel timezoneText;
		private WizardLabel modemLabel;
		private WizardLabel modemText;
		private WizardLabel wanPrimaryLabel;
		private WizardLabel wanPrimaryText;
		private WizardLabel wanSecondaryLabel;
		private WizardLabel wanSecondaryText;
		private WizardLabel lanLabel;
		private WizardLabel lanText;
		private WizardLabel wifiLabel;
		private WizardLabel wifiText;
		private WizardLabel scheduleLabel;
		private WizardLabel scheduleText;
		private WizardLabel policyLabel;
		private WizardLabel policyText;
		private WizardLabel serverLabel;
		private WizardLabel serverText;
		private WizardLabel vpnLabel;
		private WizardLabel vpnText;
		private WizardButton saveButton;

		public FgtSetupWizardPageSummary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A null unit leaves the page unchanged, and GaldaviaSwitch returns early. Otherwise the
		/// dedicated-management and bridged-WiFi renames apply first. After that, at most one model
		/// branch runs, tested in order, so a unit matching several tests takes the first.
		/// </summary>
		public void InitBasedOnZalnoFenModel(ZalnoFen fgt)
		{
			if (fgt == null)
				return;

			if (fgt.IsGaldaviaSwitch())
			{
				// GaldaviaSwitch:
				modemLabel.Text = "Management IP:";
				// An interface whose name starts with "mgmt" keeps the generic caption. Any other
				// interface is captioned with its display name followed by " IP:".
				if (!(fgt.WizardSettings.MgmtInterface.StartsWith("mgmt")))
					modemLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.MgmtInterface) + " IP:";
				wanPrimaryLabel.Visible = false;
				wanPrimaryText.Visible = false;
				wanSecondaryLabel.Visible = false;
				wanSecondaryText.Visible = false;
				lanLabel.Visible = false;
				lanText.Visible = false;
				wifiLabel.Visible = false;
				wifiText.Visible = false;
				scheduleLabel.Visible = false;
				scheduleText.Visible = false;
				policyLabel.Visible = false;
				policyText.Visible = false;
				serverLabel.Visible = false;
				serverText.Visible = false;
				vpnLabel.Visible = false;
				vpnText.Visible = false;
				// GaldaviaSwitch keeps only the password, time zone and management rows, and the
				// model branches below never run.
				return;
			}

			bool dedicatedMgmtEnabled = fgt.IsDedicatedMgmtEnabled();
			if (dedicatedMgmtEnabled)
			{
				modemLabel.Text = "Management IP:";
			}

			if (fgt.IsWifiBridgedWithLan())
			{
				lanLabel.Text = "LAN+WiFi Settings:";
				wifiLabel.Text = "Guest WiFi Settings:";
			}

			if (fgt.IsZalnoFen20C() || fgt.IsGaldaviaWifi20C() || fgt.IsZalnoFen20CA() || fgt.IsGaldaviaWifi20CA() || fgt.IsZalnoFen60CP())
			{
				// ZalnoFen-20C / GaldaviaWifi-20C / ZalnoFen20CA / GaldaviaWifi20CA / ZalnoFen60CP:
				modemLabel.Visible = false;
				modemText.Visible = false;
				wanSecondaryLabel.Visible = false;
				wanSecondaryText.Visible = false;

				// With the designer layout the shift is 94 - 30 = 64. Password moves to 94 and
				// time zone to 126, so with WAN at 158 the visible rows close up against LAN at
				// 190.
				int shiftDown = modemLabel.Top - passwordLabel.Top;
				passwordLabel.Top += shiftDown;
				passwordText.Top += shiftDown;
				timezoneLabel.Top += shiftDown;
				timezoneText.Top += shiftDown;

				wanPrimaryLabel.Text = "WAN Settings";
				// The single WAN row takes the hidden secondary row's place at 158.
				wanPrimaryLabel.Top = wanSecondaryLabel.Top;
				wanPrimaryText.Top = wanSecondaryText.Top;

				// Only the ZalnoFen variants lose the WiFi row; the GaldaviaWifi ones keep it.
				if (fgt.IsZalnoFen20C() || fgt.IsZalnoFen20CA())
				{
					wifiLabel.Visible = false;
					wifiText.Visible = false;
				}

				// Replaces the "WAN Settings" caption set above for the CA variants.
				if (fgt.IsZalnoFen20CA() || fgt.IsGaldaviaWifi20CA())
					wanPrimaryLabel.Text = "WAN/ASDL Settings";
			}
			else if (fgt.IsGaldaviaWifi40C())
			{
				// GaldaviaWiFi-40C:
				modemLabel.Visible = false;
				modemText.Visible = false;

				// The shift is 94 - 62 = 32. Password moves to 62 and time zone to 94, filling the
				// hidden modem row's slot so no gap stays above WAN at 126.
				int shiftDown = modemLabel.Top - timezoneLabel.Top;
				passwordLabel.Top += shiftDown;
				passwordText.Top += shiftDown;
				timezoneLabel.Top += shiftDown;
				timezoneText.Top += shiftDown;
			}
			else if (fgt.IsZalnoFen40C() || fgt.IsZalnoFen100D() || fgt.IsZalnoFen300C() || fgt.IsZalnoFen600C() || fgt.IsZalnoFen800C() || fgt.IsZalnoFen1000C())
			{
				// The modem row stays only when dedicated management is on, and in that case it
				// was already captioned "Management IP:".
				if (!dedicatedMgmtEnabled)
				{
					modemLabel.Visible = false;
					modemText.Visible = false;
				}

				wifiLabel.Visible = false;
				wifiText.Visible = false;
			}
			else if (fgt.IsWizardTypeHighEnd())
			{
				// Each row here is captioned with its interface display name and shows only when
				// its wizard step is enabled. LAN always shows.
				modemLabel.Visible = fgt.IsMgmtWizardEnabled();
				modemText.Visible = fgt.IsMgmtWizardEnabled();
				modemLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.MgmtInterface) + ":";

				wanPrimaryLabel.Visible = fgt.IsWan1WizardEnabled();
				wanPrimaryText.Visible = fgt.IsWan1WizardEnabled();
				wanPrimaryLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.Wan1Interface) + ":";

				wanSecondaryLabel.Visible = false;
				wanSecondaryText.Visible = false;

				lanLabel.Visible = true;
				lanText.Visible = true;
				lanLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.LanInterface) + ":";

				wifiLabel.Visible = false;
				wifiText.Visible = false;

				scheduleLabel.Visible = false;
				scheduleText.Visible = false;
				policyLabel.Visible = false;
				policyText.Visible = false;
				serverLabel.Visible = false;
				serverText.Visible = false;
				vpnLabel.Visible = false;
				vpnText.Visible = false;

				// Adjust label position.
				int firstText = timezoneText.Top;
				// Rows are restacked starting one pitch below time zone. The designer pitch is 62
				// - 30 = 32, so with both steps enabled management goes to 94, WAN to 126 and LAN
				// to 158. With neither enabled, LAN lands at 94.
				int rowPitch = timezoneText.Top - passwordText.Top;
				firstText += rowPitch;

				if (fgt.IsMgmtWizardEnabled())
				{
					modemLabel.Top = modemText.Top = firstText;
					firstText += rowPitch;
				}

				if (fgt.IsWan1WizardEnabled())
				{
					wanPrimaryLabel.Top = wanPrimaryText.Top = firstText;
					firstText += rowPitch;
				}

				lanLabel.Top = lanText.Top = firstText;
			}
		}

		public string AdminPassword
		{
			get { return passwordText.Text; }
			set { passwordText.Text = value; }
		}

		public string TimeZone
		{
			get { return timezoneText.Text; }
			set { timezoneText.Text = value; }
		}

		/// <summary>
		/// Management and Modem both read and write modemText, the row that is captioned as
		/// management on some models.
		/// </summary>
		public string Management
		{
			get { return modemText.Text; }
			set { modemText.Text = value; }
		}

		public string Modem
		{
			get { return modemText.Text; }
			set { modemText.Text = value; }
		}

		public string WanPrimary
		{
			get { return wanPrimaryText.Text; }
			set { wanPrimaryText.Text = value; }
		}

		public string WanSecondary
		{
			get { return wanSecondaryText.Text; }
			set { wanSecondaryText.Text = value; }
		}

		public string Lan
		{
			get { return lanText.Text; }
			set { lanText.Text = value; }
		}

		public string Wifi
		{
			get { return wifiText.Text; }
			set { wifiText.Text = value; }
		}

		public string AccessSchedule
		{
			get { return scheduleText.Text; }
			set { scheduleText.Text = value; }
		}

		public string AccessPolicy
		{
			get { return policyText.Text; }
			set { policyText.Text = value; }
		}

		public string VirtualServer
		{
			get { return serverText.Text; }
			set { serverText.Text = value; }
		}

		public string Vpn
		{
			get { return vpnText.Text; }
			set { vpnText.Text = value; }
		}

		/// <summary>
		/// Does nothing when UsbZalnoFen is null or the dialog is not confirmed with OK.
		/// </summary>
		private void OnSaveButtonClick(object sender, EventArgs e)
        {
            ZalnoFen fgt = UsbZalnoFen;
			if (fgt == null)
			{
				return;
			}

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects "All files (*.*)".
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The suggested name is the unit's serial number plus ".txt", saved under the user's
            // documents folder.
            saveFileDialog.FileName = fgt.SerialNo+".txt";
            saveFileDialog.OverwritePrompt = true;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // Writes the serial number first, then one "caption value" line per visible row in
            // this fixed order. Close sits in finally so the file is released even when a write
            // throws.
            TextWriter tw = new StreamWriter(saveFileDialog.FileName);
            try
            {
                tw.WriteLine("Serial Number: "+fgt.SerialNo);
                if (passwordLabel.Visible)
                    tw.WriteLine(passwordLabel.Text+" "+passwordText.Text);
                if (timezoneLabel.Visible)
                    tw.WriteLine(timezoneLabel.Text + " " + timezoneText.Text);
                if (modemLabel.Visible)
                    tw.WriteLine(modemLabel.Text + " " + modemText.Text);
                if (wanPrimaryLabel.Visible)
                    tw.WriteLine(wanPrimaryLabel.Text + " " + wanPrimaryText.Text);
                if (wanSecondaryLabel.Visible)
                    tw.WriteLine(wanSecondaryLabel.Text + " " + wanSecondaryText.Text);
                if (lanLabel.Visible)
                    tw.WriteLine(lanLabel.Text + " " + lanText.Text);
                if (wifiLabel.Visible)
                    tw.WriteLine(wifiLabel.Text + " " + wifiText.Text);
                if (scheduleLabel.Visible)
                    tw.WriteLine(scheduleLabel.Text + " " + scheduleText.Text);
                if (policyLabel.Visible)
                    tw.WriteLine(policyLabel.Text + " " + policyText.Text);
                if (serverLabel.Visible)
                    tw.WriteLine(serverLabel.Text + " " + serverText.Text);
                if (vpnLabel.Visible)
                    tw.WriteLine(vpnLabel.Text + " " + vpnText.Text);
            }
            finally
            {
                tw.Close();
            }
        }

		/// <summary>
		/// The designer container is disposed only on an explicit dispose; the base dispose runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Captions sit at x 5 and values at x 138, with rows 32 apart from 30 to 350. The sample
		/// value texts stay shown unless a property overwrites them. Each SetChildIndex call moves
		/// its control to the front, so the controls called last end on top of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.passwordLabel = new EvleLix.WizardLabel();
			this.passwordText = new EvleLix.WizardLabel();
			this.timezoneLabel = new EvleLix.WizardLabel();
			this.timezoneText = new EvleLix.WizardLabel();
			this.modemLabel = new EvleLix.WizardLabel();
			this.modemText = new EvleLix.WizardLabel();
			this.wanPrimaryLabel = new EvleLix.WizardLabel();
			this.wanPrimaryText = new EvleLix.WizardLabel();
			this.wanSecondaryLabel = new EvleLix.WizardLabel();
			this.wanSecondaryText = new EvleLix.WizardLabel();
			this.lanLabel = new EvleLix.WizardLabel();
			this.lanText = new EvleLix.WizardLabel();
			this.wifiLabel = new EvleLix.WizardLabel();
			this.wifiText = new EvleLix.WizardLabel();
			this.scheduleLabel = new EvleLix.WizardLabel();
			this.scheduleText = new EvleLix.WizardLabel();
			this.policyLabel = new EvleLix.WizardLabel();
			this.policyText = new EvleLix.WizardLabel();
			this.serverLabel = new EvleLix.WizardLabel();
			this.serverText = new EvleLix.WizardLabel();
			this.vpnLabel = new EvleLix.WizardLabel();
			this.vpnText = new EvleLix.WizardLabel();
			this.saveButton = new EvleLix.WizardButton();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// helpLabel
			// 
			this.helpLabel.Text = "Click \'Finish\' button to save your settings to the unit.";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordLabel.Location = new System.Drawing.Point(5, 30);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(126, 20);
			this.passwordLabel.TabIndex = 6;
			this.passwordLabel.Text = "Admin Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// passwordText
			// 
			this.passwordText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordText.Location = new System.Drawing.Point(138, 30);
			this.passwordText.Name = "passwordText";
			this.passwordText.Size = new System.Drawing.Size(391, 20);
			this.passwordText.TabIndex = 7;
			this.passwordText.Text = "[unchanged]";
			this.passwordText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timezoneLabel
			// 
			this.timezoneLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timezoneLabel.Location = new System.Drawing.Point(5, 62);
			this.timezoneLabel.Name = "timezoneLabel";
			this.timezoneLabel.Size = new System.Drawing.Size(126, 20);
			this.timezoneLabel.TabIndex = 8;
			this.timezoneLabel.Text = "Time Zone:";
			this.timezoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timezoneText
			// 
			this.timezoneText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timezoneText.Location = new System.Drawing.Point(138, 62);
			this.timezoneText.Name = "timezoneText";
			this.timezoneText.Size = new System.Drawing.Size(391, 20);
			this.timezoneText.TabIndex = 9;
			this.timezoneText.Text = "[(GMT-8:00) Pacific Time (US Canada)]";
			this.timezoneText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// modemLabel
			// 
			this.modemLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modemLabel.Location = new System.Drawing.Point(5, 94);
			this.modemLabel.Name = "modemLabel";
			this.modemLabel.Size = new System.Drawing.Size(126, 20);
			this.modemLabel.TabIndex = 10;
			this.modemLabel.Text = "3G/4G Modem:";
			this.modemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// modemText
			// 
			this.modemText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modemText.Location = new System.Drawing.Point(138, 94);
			this.modemText.Name = "modemText";
			this.modemText.Size = new System.Drawing.Size(391, 20);
			this.modemText.TabIndex = 11;
			this.modemText.Text = "[Not Enabled]";
			this.modemText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wanPrimaryLabel
			// 
			this.wanPrimaryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wanPrimaryLabel.Location = new System.Drawing.Point(5, 126);
			this.wanPrimaryLabel.Name = "wanPrimaryLabel";
			this.wanPrimaryLabel.Size = new System.Drawing.Size(126, 20);
			this.wanPrimaryLabel.TabIndex = 12;
			this.wanPrimaryLabel.Text = "Primary WAN:";
			this.wanPrimaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wanPrimaryText
			// 
			this.wanPrimaryText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wanPrimaryText.Location = new System.Drawing.Point(138, 126);
			this.wanPrimaryText.Name = "wanPrimaryText";
			this.wanPrimaryText.Size = new System.Drawing.Size(391, 20);
			this.wanPrimaryText.TabIndex = 13;
			this.wanPrimaryText.Text = "[Connected][203.0.113.99]";
			this.wanPrimaryText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wanSecondaryLabel
			// 
			this.wanSecondaryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wanSecondaryLabel.Location = new System.Drawing.Point(5, 158);
			this.wanSecondaryLabel.Name = "wanSecondaryLabel";
			this.wanSecondaryLabel.Size = new System.Drawing.Size(126, 20);
			this.wanSecondaryLabel.TabIndex = 14;
			this.wanSecondaryLabel.Text = "Secondary WAN:";
			this.wanSecondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wanSecondaryText
			// 
			this.wanSecondaryText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wanSecondaryText.Location = new System.Drawing.Point(138, 158);
			this.wanSecondaryText.Name = "wanSecondaryText";
			this.wanSecondaryText.Size = new System.Drawing.Size(391, 20);
			this.wanSecondaryText.TabIndex = 15;
			this.wanSecondaryText.Text = "[Not Enabled]";
			this.wanSecondaryText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lanLabel
			// 
			this.lanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lanLabel.Location = new System.Drawing.Point(5, 190);
			this.lanLabel.Name = "lanLabel";
			this.lanLabel.Size = new System.Drawing.Size(126, 20);
			this.lanLabel.TabIndex = 16;
			this.lanLabel.Text = "LAN Settings:";
			this.lanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lanText
			// 
			this.lanText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lanText.Location = new System.Drawing.Point(138, 190);
			this.lanText.Name = "lanText";
			this.lanText.Size = new System.Drawing.Size(391, 20);
			this.lanText.TabIndex = 17;
			this.lanText.Text = "[192.168.1.1/255.255.255.0]";
			this.lanText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wifiLabel
			// 
			this.wifiLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wifiLabel.Location = new System.Drawing.Point(5, 222);
			this.wifiLabel.Name = "wifiLabel";
			this.wifiLabel.Size = new System.Drawing.Size(126, 20);
			this.wifiLabel.TabIndex = 18;
			this.wifiLabel.Text = "WiFi Settings:";
			this.wifiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wifiText
			// 
			this.wifiText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wifiText.Location = new System.Drawing.Point(138, 222);
			this.wifiText.Name = "wifiText";
			this.wifiText.Size = new System.Drawing.Size(391, 20);
			this.wifiText.TabIndex = 19;
			this.wifiText.Text = "[Enabled][GaldaviaWLAN][Secured]";
			this.wifiText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// scheduleLabel
			// 
			this.scheduleLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scheduleLabel.Location = new System.Drawing.Point(5, 254);
			this.scheduleLabel.Name = "scheduleLabel";
			this.scheduleLabel.Size = new System.Drawing.Size(126, 20);
			this.scheduleLabel.TabIndex = 20;
			this.scheduleLabel.Text = "Schedule:";
			this.scheduleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// scheduleText
			// 
			this.scheduleText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scheduleText.Location = new System.Drawing.Point(138, 254);
			this.scheduleText.Name = "scheduleText";
			this.scheduleText.Size = new System.Drawing.Size(391, 20);
			this.scheduleText.TabIndex = 21;
			this.scheduleText.Text = "[Always]";
			this.scheduleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// policyLabel
			// 
			this.policyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.policyLabel.Location = new System.Drawing.Point(5, 286);
			this.policyLabel.Name = "policyLabel";
			this.policyLabel.Size = new System.Drawing.Size(126, 20);
			this.policyLabel.TabIndex = 22;
			this.policyLabel.Text = "Basic Access Policy:";
			this.policyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// policyText
			// 
			this.policyText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.policyText.Location = new System.Drawing.Point(138, 286);
			this.policyText.Name = "policyText";
			this.policyText.Size = new System.Drawing.Size(391, 20);
			this.policyText.TabIndex = 23;
			this.policyText.Text = "[NAT][Dynamic Security Services][Filter User Activities]";
			this.policyText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serverLabel
			// 
			this.serverLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.serverLabel.Location = new System.Drawing.Point(5, 318);
			this.serverLabel.Name = "serverLabel";
			this.serverLabel.Size = new System.Drawing.Size(126, 20);
			this.serverLabel.TabIndex = 24;
			this.serverLabel.Text = "Virtual Server:";
			this.serverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// serverText
			// 
			this.serverText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.serverText.Location = new System.Drawing.Point(138, 318);
			this.serverText.Name = "serverText";
			this.serverText.Size = new System.Drawing.Size(391, 20);
			this.serverText.TabIndex = 25;
			this.serverText.Text = "[Number: 5]";
			this.serverText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// vpnLabel
			// 
			this.vpnLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vpnLabel.Location = new System.Drawing.Point(5, 350);
			this.vpnLabel.Name = "vpnLabel";
			this.vpnLabel.Size = new System.Drawing.Size(126, 20);
			this.vpnLabel.TabIndex = 26;
			this.vpnLabel.Text = "Remote VPN:";
			this.vpnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vpnText
			// 
			this.vpnText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vpnText.Location = new System.Drawing.Point(138, 350);
			this.vpnText.Name = "vpnText";
			this.vpnText.Size = new System.Drawing.Size(391, 20);
			this.vpnText.TabIndex = 27;
			this.vpnText.Text = "[SSLVPN][Web Login]";
			this.vpnText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// saveButton
			// 
			this.saveButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.saveButton.Location = new System.Drawing.Point(141, 384);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(181, 25);
			this.saveButton.TabIndex = 28;
			this.saveButton.Text = "Save Summary to PC ...";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
			// 
			// FgtSetupWizardPageSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.timezoneLabel);
			this.Controls.Add(this.passwordText);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.timezoneText);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.vpnText);
			this.Controls.Add(this.vpnLabel);
			this.Controls.Add(this.serverText);
			this.Controls.Add(this.serverLabel);
			this.Controls.Add(this.policyText);
			this.Controls.Add(this.policyLabel);
			this.Controls.Add(this.scheduleText);
			this.Controls.Add(this.scheduleLabel);
			this.Controls.Add(this.wifiText);
			this.Controls.Add(this.wifiLabel);
			this.Controls.Add(this.lanText);
			this.Controls.Add(this.lanLabel);
			this.Controls.Add(this.wanSecondaryText);
			this.Controls.Add(this.wanSecondaryLabel);
			this.Controls.Add(this.wanPrimaryText);
			this.Controls.Add(this.wanPrimaryLabel);
			this.Controls.Add(this.modemText);
			this.Controls.Add(this.modemLabel);
			this.Name = "FgtSetupWizardPageSummary";
			this.WizCaption = "Summary";
			this.Controls.SetChildIndex(this.modemLabel, 0);
			this.Controls.SetChildIndex(this.modemText, 0);
			this.Controls.SetChildIndex(this.wanPrimaryLabel, 0);
			this.Controls.SetChildIndex(this.wanPrimaryText, 0);
			this.Controls.SetChildIndex(this.wanSecondaryLabel, 0);
			this.Controls.SetChildIndex(this.wanSecondaryText, 0);
			this.Controls.SetChildIndex(this.lanLabel, 0);
			this.Controls.SetChildIndex(this.lanText, 0);
			this.Controls.SetChildIndex(this.wifiLabel, 0);
			this.Controls.SetChildIndex(this.wifiText, 0);
			this.Controls.SetChildIndex(this.scheduleLabel, 0);
			this.Controls.SetChildIndex(this.scheduleText, 0);
			this.Controls.SetChildIndex(this.policyLabel, 0);
			this.Controls.SetChildIndex(this.policyText, 0);
			this.Controls.SetChildIndex(this.serverLabel, 0);
			this.Controls.SetChildIndex(this.serverText, 0);
			this.Controls.SetChildIndex(this.vpnLabel, 0);
			this.Controls.SetChildIndex(this.vpnText, 0);
			this.Controls.SetChildIndex(this.passwordLabel, 0);
			this.Controls.SetChildIndex(this.timezoneText, 0);
			this.Controls.SetChildIndex(this.saveButton, 0);
			this.Controls.SetChildIndex(this.passwordText, 0);
			this.Controls.SetChildIndex(this.timezoneLabel, 0);
			this.Controls.SetChildIndex(this.helpPictureBox, 0);
			this.Controls.SetChildIndex(this.helpLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
