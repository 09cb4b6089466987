/*
 * Builds the step list at the side of a setup wizard: a column of labels, grouped under heading
 * labels, that hides rows for each device type, highlights the current page's row, colours rows
 * above it as visited and lets the user click a visited row to jump back. The constructor creates
 * the designer labels, then an array that pairs each label with a page ID in top-to-bottom order.
 * Hiding or showing a row shifts every later row in that array by the row's height, so the visited
 * test, which compares Top positions, keeps working. The owner wizard reports page changes through
 * OnWizardPageChanged, and clicks are sent back to it through BackToWizardPage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvleLix
{
	public class FgtSetupWizardNavigator : WizardNavigator
	{	
		/// <summary>
		/// Pairs a navigator label with the wizard page ID a click on it jumps to; heading rows
		/// carry WIZID_NULL, so they never become click targets.
		/// </summary>
		private class LocalNavLabel
		{
			public WizardLabel WizLabel;
			public int WizID;
			public LocalNavLabel(WizardLabel wizLabel, int wizID)
			{
				WizLabel = wizLabel;
				WizID = wizID;
			}
		}
		
		/// <summary>
		/// Must list labels in the same order as their vertical layout, because
		/// SetWizardLabelVisible shifts only the entries after the one it changes.
		/// </summary>
		private LocalNavLabel[] localNavLabelsFromTopToBottom;
		/// <summary>
		/// The row highlighted for the current page; null before the first page change and after
		/// Reset.
		/// </summary>
		protected WizardLabel currentNavLabel;
		/// <summary>
		/// Serves both as the visited text colour and as the marker OnNavLabelClick tests to decide
		/// whether a row is clickable.
		/// </summary>
		private System.Drawing.Color WIZARD_LABEL_VISITED_FORECOLOR = System.Drawing.Color.FromArgb(21, 66, 139);
		
		public FgtSetupWizardNavigator()
		{
			InitializeComponent();
			// Must run after InitializeComponent, which creates the label fields this array refers
			// to; before that they are null.
			InitializeComponentAfterCreated();
		}

		private void InitializeComponentAfterCreated()
		{	
			this.localNavLabelsFromTopToBottom = new LocalNavLabel[]{
				new LocalNavLabel(this.navWelcomeLabel, FgtSetupWizard.WIZID_WELCOME),
				new LocalNavLabel(this.navSystemGroupLabel, FgtSetupWizard.WIZID_NULL),
				new LocalNavLabel(this.navPasswordLabel, FgtSetupWizard.WIZID_PASSWORD),
				new LocalNavLabel(this.navTimezoneLabel, FgtSetupWizard.WIZID_TIMEZONE),
				new LocalNavLabel(this.navNetworkGroupLabel, FgtSetupWizard.WIZID_NULL),
				new LocalNavLabel(this.navMgmtLabel, FgtSetupWizard.WIZID_MGMT),
				new LocalNavLabel(this.navWanTopologyLabel, FgtSetupWizard.WIZID_WANTOPOLOGY),
				new LocalNavLabel(this.navWanPrimaryLabel, FgtSetupWizard.WIZID_WANPRIMARY),
				new LocalNavLabel(this.navWanSecondaryLabel, FgtSetupWizard.WIZID_WANSECONDARY),
				new LocalNavLabel(this.navLoadBalancingLabel, FgtSetupWizard.WIZID_LOADBALANCING),
				new LocalNavLabel(this.navModemLabel, FgtSetupWizard.WIZID_MODEM),
				new LocalNavLabel(this.navLanLabel, FgtSetupWizard.WIZID_LAN),
				new LocalNavLabel(this.navWifiLabel, FgtSetupWizard.WIZID_WIFI),
				new LocalNavLabel(this.navSecurityGroupLabel, FgtSetupWizard.WIZID_NULL),
				new LocalNavLabel(this.navScheduleLabel, FgtSetupWizard.WIZID_SCHEDULE),
				new LocalNavLabel(this.navPolicyLabel, FgtSetupWizard.WIZID_POLICY),
				new LocalNavLabel(this.navServerLabel, FgtSetupWizard.WIZID_SERVER),
				new LocalNavLabel(this.navVpnLabel, FgtSetupWizard.WIZID_VPN),
				new LocalNavLabel(this.navSummaryLabel, FgtSetupWizard.WIZID_SUMMARY),
			};
		}

		private void SetWizardLabelVisible(WizardLabel wizLabel, bool isVisible)
		{
			if (wizLabel == null) 
				return;
			
			// Returning when nothing changes keeps repeated calls from shifting the rows below a
			// second time.
			if (wizLabel.Visible == isVisible) 
				return;
			
			wizLabel.Visible = isVisible;
			
			// Example: hiding navModemLabel (height 25) moves LAN from 275 to 250 and WiFi from
			// 300 to 275, and so on down to Summary; showing it again moves them back by the same
			// 25.
			int yDiff = 
				isVisible 
				? wizLabel.Height
				: -1 * wizLabel.Height;

			bool isPassed = false;
			// Only entries after the matching one move; a label that is not in the array causes no
			// shift at all.
			foreach (LocalNavLabel localLabel in this.localNavLabelsFromTopToBottom)
			{
				if (localLabel.WizLabel == wizLabel)
				{
					isPassed = true;
					continue;
				}
				else if (isPassed)
				{
					localLabel.WizLabel.Top += yDiff;
				}
			}
		}
		
		public void PrepareForZalnoFen(ZalnoFen fgt)
		{
			// Shows the management row only when the device reports dedicated management, and
			// renames the LAN and WiFi rows when WiFi is bridged with LAN.
			if (fgt == null) return;
			
			SetWizardLabelVisible(navMgmtLabel, 
				                  fgt.IsDedicatedMgmtEnabled());
			if (fgt != null && fgt.IsWifiBridgedWithLan())
			{
				this.navLanLabel.Text = "LAN + WiFi Settings";
				this.navWifiLabel.Text = "Guest WiFi";
			}
		}

		public void PrepareForGaldaviaSwitch(ZalnoFen fsw)
		{
			// Hides every row from WAN Topology through Remote VPN, including the Security
			// heading, leaving Welcome, the System rows, the Network heading, Management IP and
			// Summary.
			SetWizardLabelVisible(navWanTopologyLabel, false);
			SetWizardLabelVisible(navWanPrimaryLabel, false);
			SetWizardLabelVisible(navWanSecondaryLabel, false);
			SetWizardLabelVisible(navLoadBalancingLabel, false);
			SetWizardLabelVisible(navModemLabel, false);
			SetWizardLabelVisible(navLanLabel, false);
			SetWizardLabelVisible(navWifiLabel, false);
			SetWizardLabelVisible(navSecurityGroupLabel, false);
			SetWizardLabelVisible(navScheduleLabel, false);
			SetWizardLabelVisible(navPolicyLabel, false);
			SetWizardLabelVisible(navServerLabel, false);
			SetWizardLabelVisible(navVpnLabel, false);
			
			// A null device or an interface name starting with "mgmt" keeps the designer text; any
			// other interface renames the row to the text GetInterfaceDisplayName returns for it,
			// followed by " IP".
			if (fsw != null && !fsw.WizardSettings.MgmtInterface.StartsWith("mgmt"))
			{
				navMgmtLabel.Text = ZalnoFen.GetInterfaceDisplayName(fsw.WizardSettings.MgmtInterface) + " IP";
			}
		}
		
		public void PrepareForHighEndZalnoFen(ZalnoFen fgt)
		{
			if (fgt == null) return;
			
			// In the Network group, only Management (when the device enables it), Primary WAN
			// (when enabled) and LAN stay shown, and the whole security section is hidden; those
			// three rows are then named after their interfaces.
			SetWizardLabelVisible(navMgmtLabel, 
				                  fgt.IsMgmtWizardEnabled());
			SetWizardLabelVisible(navWanTopologyLabel, false);
			SetWizardLabelVisible(navWanPrimaryLabel, 
				                  fgt.IsWan1WizardEnabled());
			SetWizardLabelVisible(navWanSecondaryLabel, false);
			SetWizardLabelVisible(navLoadBalancingLabel, 
				                  false);
			SetWizardLabelVisible(navModemLabel, false);
			SetWizardLabelVisible(navLanLabel, true);
			SetWizardLabelVisible(navWifiLabel, false);
			SetWizardLabelVisible(navSecurityGroupLabel, false);
			SetWizardLabelVisible(navScheduleLabel, false);
			SetWizardLabelVisible(navPolicyLabel, false);
			SetWizardLabelVisible(navServerLabel, false);
			SetWizardLabelVisible(navVpnLabel, false);
			
			navMgmtLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.MgmtInterface);
			navWanPrimaryLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.Wan1Interface);
			navLanLabel.Text = ZalnoFen.GetInterfaceDisplayName(fgt.WizardSettings.LanInterface);
		}

		/// <summary>
		/// These setters let the wizard show or hide single rows as settings change; each one goes
		/// through SetWizardLabelVisible, so the rows below shift with it.
		/// </summary>
		public void SetWanParimarySettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navWanPrimaryLabel, isVisible);
		}

		public void SetWanSecondarySettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navWanSecondaryLabel, isVisible);
		}

		public void SetLoadBalancingSettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navLoadBalancingLabel, isVisible);
		}

		public void SetModemSettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navModemLabel, isVisible);
		}

		public void SetWifiSettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navWifiLabel, isVisible);
		}

		public void SetPolicySettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navPolicyLabel, isVisible);
		}

		public void SetServerSettingsVisible(bool isVisible)
		{
			SetWizardLabelVisible(navServerLabel, isVisible);
		}
		
		private void SetWizardLabelVisited(WizardLabel wizLabel, bool isVisited)
		{
			// Visited rows get the visited colour; only rows with a page ID also get a hand
			// cursor, so headings look visited without inviting a click.
			if (isVisited)
			{
				wizLabel.BackColor = System.Drawing.SystemColors.Control;
				wizLabel.ForeColor = this.WIZARD_LABEL_VISITED_FORECOLOR;
				
				foreach (LocalNavLabel localLabel in this.localNavLabelsFromTopToBottom)
				{
					if (localLabel.WizLabel == wizLabel)
					{
						if (localLabel.WizID != FgtSetupWizard.WIZID_NULL)
							wizLabel.Cursor = System.Windows.Forms.Cursors.Hand;
						return;
					}
				}
			}
			else
			{
				// Unvisited rows return to the grey text set by the designer and to the default
				// cursor.
				wizLabel.BackColor = System.Drawing.SystemColors.Control;
				wizLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
				wizLabel.Cursor = Cursors.Default;

			}
		}

		public void Reset()
		{
			// Clearing the current row means the next page change recolours only the newly reached
			// row and the headings; the heading labels are not recoloured by this method.
			this.currentNavLabel = null;
			
			this.SetWizardLabelVisited(this.navWelcomeLabel, false);
			this.SetWizardLabelVisited(this.navPasswordLabel, false);
			this.SetWizardLabelVisited(this.navTimezoneLabel, false);
			this.SetWizardLabelVisited(this.navMgmtLabel, false);
			this.SetWizardLabelVisited(this.navWanTopologyLabel, false);
			this.SetWizardLabelVisited(this.navWanPrimaryLabel, false);
			this.SetWizardLabelVisited(this.navWanSecondaryLabel, false);
			this.SetWizardLabelVisited(this.navLoadBalancingLabel, false);
			this.SetWizardLabelVisited(this.navModemLabel, false);
			this.SetWizardLabelVisited(this.navLanLabel, false);
			this.SetWizardLabelVisited(this.navWifiLabel, false);
			this.SetWizardLabelVisited(this.navScheduleLabel, false);
			this.SetWizardLabelVisited(this.navPolicyLabel, false);
			this.SetWizardLabelVisited(this.navServerLabel, false);
			this.SetWizardLabelVisited(this.navVpnLabel, false);
			this.SetWizardLabelVisited(this.navSummaryLabel, false);
		}
		
		public override void OnWizardPageChanged(WizardPage wizPage)
		{
			if (wizPage == null) return;
			
			WizardLabel newNavLabel = null;
			// Maps the page ID to its row; an ID with no case leaves newNavLabel null, and the
			// method then returns without recolouring.
			switch (wizPage.WizID)
			{
				case FgtSetupWizard.WIZID_WELCOME: newNavLabel = this.navWelcomeLabel; break;
				case FgtSetupWizard.WIZID_PASSWORD: newNavLabel = this.navPasswordLabel; break;
				case FgtSetupWizard.WIZID_TIMEZONE: newNavLabel = this.navTimezoneLabel; break;
				case FgtSetupWizard.WIZID_MGMT: newNavLabel = this.navMgmtLabel; break;
				case FgtSetupWizard.WIZID_WANTOPOLOGY: newNavLabel = this.navWanTopologyLabel; break;
				
				case FgtSetupWizard.WIZID_WANPRIMARY:
				case FgtSetupWizard.WIZID_WANSECONDARY:
				case FgtSetupWizard.WIZID_ADSL:
				case FgtSetupWizard.WIZID_WAN1:
				case FgtSetupWizard.WIZID_WAN2:
					// WAN pages share several IDs, so the row is chosen by the page's IsPrimary or
					// IsSecondary flag; a page of another type, or one with neither flag set, gets
					// no row.
					if (wizPage is FgtSetupWizardPageWanBase)
					{
						FgtSetupWizardPageWanBase wizPageWan = wizPage as FgtSetupWizardPageWanBase;
						if (wizPageWan.IsPrimary) newNavLabel = this.navWanPrimaryLabel;
						else if (wizPageWan.IsSecondary) newNavLabel = this.navWanSecondaryLabel;
					}
					break;
					
				case FgtSetupWizard.WIZID_LOADBALANCING: newNavLabel = this.navLoadBalancingLabel; break;
				case FgtSetupWizard.WIZID_MODEM: newNavLabel = this.navModemLabel; break;
				case FgtSetupWizard.WIZID_LAN: newNavLabel = this.navLanLabel; break;
				case FgtSetupWizard.WIZID_WIFI: newNavLabel = this.navWifiLabel; break;
				case FgtSetupWizard.WIZID_SCHEDULE: newNavLabel = this.navScheduleLabel; break;
				case FgtSetupWizard.WIZID_POLICY: newNavLabel = this.navPolicyLabel; break;
				case FgtSetupWizard.WIZID_SERVER: newNavLabel = this.navServerLabel; break;
				case FgtSetupWizard.WIZID_VPN: newNavLabel = this.navVpnLabel; break;
				case FgtSetupWizard.WIZID_SUMMARY: newNavLabel = this.navSummaryLabel; break;
				default: break;
			}
			
			// Re-entering the same step, or a page with no step label, leaves the colors as they are.
			if (this.currentNavLabel == newNavLabel || newNavLabel == null)
			{
				return;
			}
			
			if (this.currentNavLabel != null)
			{
				// The previous row becomes visited if it sits above the new row and unvisited if
				// it sits below, so stepping back greys out later rows. Example: moving from LAN
				// (top 275) back to Primary WAN (top 175) sets LAN to unvisited.
				this.SetWizardLabelVisited(this.currentNavLabel, 
					                       (this.currentNavLabel.Top < newNavLabel.Top));
			}
			
			// Headings are marked visited once the current row lies below them. With the Security
			// heading at 335, it turns visited only for rows such as Access Schedule at 353, not
			// for LAN at 275.
			this.SetWizardLabelVisited(this.navSystemGroupLabel, 
				                       (this.navSystemGroupLabel.Top < newNavLabel.Top));
			this.SetWizardLabelVisited(this.navNetworkGroupLabel, 
				                       (this.navNetworkGroupLabel.Top < newNavLabel.Top));
			this.SetWizardLabelVisited(this.navSecurityGroupLabel, 
				                       (this.navSecurityGroupLabel.Top < newNavLabel.Top));
			
			this.currentNavLabel = newNavLabel;
			
			if (this.currentNavLabel != null)
			{
				// The highlight colours replace the visited colour, so the current row fails the
				// colour test in OnNavLabelClick and cannot be clicked.
				this.currentNavLabel.BackColor = System.Drawing.SystemColors.Highlight;
				this.currentNavLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
			}
		}

		private void OnNavLabelClick(object sender, System.EventArgs e)
		{
			if (!(sender is WizardLabel)) 
				return;
			
			WizardLabel navLabel = sender as WizardLabel;
			
			//
			// only clicable if visited.
			//
			if (navLabel.ForeColor != this.WIZARD_LABEL_VISITED_FORECOLOR)
			{
				return;
			}
			
			// Headings map to WIZID_NULL and are rejected below, even when they are coloured as
			// visited.
			int targetWizID = FgtSetupWizard.WIZID_NULL;
			foreach (LocalNavLabel localLabel in this.localNavLabelsFromTopToBottom)
			{
				if (localLabel.WizLabel == sender)
				{
					targetWizID = localLabel.WizID;
					break;
				}
			}
			
			if (targetWizID == FgtSetupWizard.WIZID_NULL)
			{
				return;
			}
			
			if (this.OwnerWizard == null) return;
			
			// Jumping back needs the owner to be an FgtSetupWizard; any other owner, or none,
			// makes the click do nothing.
			if (!(this.OwnerWizard is FgtSetupWizard))
				return;
			
			FgtSetupWizard fgtWiz = this.OwnerWizard as FgtSetupWizard;
			// The owner wizard performs the navigation itself; this class only turns the clicked
			// row into a page ID.
			fgtWiz.BackToWizardPage(targetWizID);
		}

		#region Designer Generated Code
		
		/// <summary>
		/// Disposes the designer component container only when called with disposing true, then
		/// always lets the base class release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Designer container; this class only reads it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WizardLabel navWelcomeLabel;
		private WizardLabel navPasswordLabel;
		private WizardLabel navTimezoneLabel;
		private WizardLabel navWanPrimaryLabel;
		private WizardLabel navWanSecondaryLabel;
		private WizardLabel navLanLabel;
		private WizardLabel navWifiLabel;
		private WizardLabel navScheduleLabel;
		private WizardLabel navPolicyLabel;
		private WizardLabel navServerLabel;
		private WizardLabel navVpnLabel;
		private WizardLabel navSummaryLabel;
		/// <summary>
		/// A docked separator on the right edge; it is not in the navigation array, so it is never
		/// shifted, and it has no click handler.
		/// </summary>
		private WizardLabel rightLineLabel;
		/// <summary>
		/// The three heading labels use AutoSize and have no click handler, so their Height, and
		/// with it the shift applied when one is hidden, comes from their text.
		/// </summary>
		private WizardLabel navSystemGroupLabel;
		private WizardLabel navNetworkGroupLabel;
		private WizardLabel navSecurityGroupLabel;
		private WizardLabel navLoadBalancingLabel;
		private WizardLabel navWanTopologyLabel;
		private WizardLabel navModemLabel;
		private WizardLabel navMgmtLabel;
		
		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent() {
			this.navWelcomeLabel = new WizardLabel();
			this.navPasswordLabel = new WizardLabel();
			this.navTimezoneLabel = new WizardLabel();
			this.navWanPrimaryLabel = new WizardLabel();
			this.navWanSecondaryLabel = new WizardLabel();
			this.navLanLabel = new WizardLabel();
			this.navWifiLabel = new WizardLabel();
			this.navScheduleLabel = new WizardLabel();
			this.navPolicyLabel = new WizardLabel();
			this.navServerLabel = new WizardLabel();
			this.navVpnLabel = new WizardLabel();
			this.navSummaryLabel = new WizardLabel();
			this.rightLineLabel = new WizardLabel();
			this.navSystemGroupLabel = new WizardLabel();
			this.navNetworkGroupLabel = new WizardLabel();
			this.navSecurityGroupLabel = new WizardLabel();
			this.navLoadBalancingLabel = new WizardLabel();
			this.navWanTopologyLabel = new WizardLabel();
			this.navModemLabel = new WizardLabel();
			this.navMgmtLabel = new WizardLabel();
			this.SuspendLayout();
			// 
			// navWelcomeLabel
			// 
			this.navWelcomeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navWelcomeLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navWelcomeLabel.Location = new System.Drawing.Point(6, 4);
			this.navWelcomeLabel.Name = "navWelcomeLabel";
			this.navWelcomeLabel.Size = new System.Drawing.Size(156, 25);
			this.navWelcomeLabel.TabIndex = 0;
			this.navWelcomeLabel.Text = "Welcome";
			this.navWelcomeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navWelcomeLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navPasswordLabel
			// 
			this.navPasswordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navPasswordLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navPasswordLabel.Location = new System.Drawing.Point(28, 50);
			this.navPasswordLabel.Name = "navPasswordLabel";
			this.navPasswordLabel.Size = new System.Drawing.Size(134, 25);
			this.navPasswordLabel.TabIndex = 2;
			this.navPasswordLabel.Text = "Admin Password";
			this.navPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navPasswordLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navTimezoneLabel
			// 
			this.navTimezoneLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navTimezoneLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navTimezoneLabel.Location = new System.Drawing.Point(28, 75);
			this.navTimezoneLabel.Name = "navTimezoneLabel";
			this.navTimezoneLabel.Size = new System.Drawing.Size(134, 25);
			this.navTimezoneLabel.TabIndex = 3;
			this.navTimezoneLabel.Text = "Time Zone";
			this.navTimezoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navTimezoneLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navWanPrimaryLabel
			// 
			this.navWanPrimaryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navWanPrimaryLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navWanPrimaryLabel.Location = new System.Drawing.Point(28, 175);
			this.navWanPrimaryLabel.Name = "navWanPrimaryLabel";
			this.navWanPrimaryLabel.Size = new System.Drawing.Size(134, 25);
			this.navWanPrimaryLabel.TabIndex = 7;
			this.navWanPrimaryLabel.Text = "Primary WAN";
			this.navWanPrimaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navWanPrimaryLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navWanSecondaryLabel
			// 
			this.navWanSecondaryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navWanSecondaryLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navWanSecondaryLabel.Location = new System.Drawing.Point(28, 200);
			this.navWanSecondaryLabel.Name = "navWanSecondaryLabel";
			this.navWanSecondaryLabel.Size = new System.Drawing.Size(134, 25);
			this.navWanSecondaryLabel.TabIndex = 8;
			this.navWanSecondaryLabel.Text = "Secondary WAN";
			this.navWanSecondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navWanSecondaryLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navLanLabel
			// 
			this.navLanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLanLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navLanLabel.Location = new System.Drawing.Point(28, 275);
			this.navLanLabel.Name = "navLanLabel";
			this.navLanLabel.Size = new System.Drawing.Size(134, 25);
			this.navLanLabel.TabIndex = 11;
			this.navLanLabel.Text = "LAN Settings";
			this.navLanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navLanLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navWifiLabel
			// 
			this.navWifiLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navWifiLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navWifiLabel.Location = new System.Drawing.Point(28, 300);
			this.navWifiLabel.Name = "navWifiLabel";
			this.navWifiLabel.Size = new System.Drawing.Size(134, 25);
			this.navWifiLabel.TabIndex = 12;
			this.navWifiLabel.Text = "WiFi Settings";
			this.navWifiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navWifiLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navScheduleLabel
			// 
			this.navScheduleLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navScheduleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navScheduleLabel.Location = new System.Drawing.Point(28, 353);
			this.navScheduleLabel.Name = "navScheduleLabel";
			this.navScheduleLabel.Size = new System.Drawing.Size(134, 25);
			this.navScheduleLabel.TabIndex = 14;
			this.navScheduleLabel.Text = "Access Schedule";
			this.navScheduleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navScheduleLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navPolicyLabel
			// 
			this.navPolicyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navPolicyLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navPolicyLabel.Location = new System.Drawing.Point(28, 378);
			this.navPolicyLabel.Name = "navPolicyLabel";
			this.navPolicyLabel.Size = new System.Drawing.Size(134, 25);
			this.navPolicyLabel.TabIndex = 15;
			this.navPolicyLabel.Text = "Internet Access Policy";
			this.navPolicyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navPolicyLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navServerLabel
			// 
			this.navServerLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navServerLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navServerLabel.Location = new System.Drawing.Point(28, 403);
			this.navServerLabel.Name = "navServerLabel";
			this.navServerLabel.Size = new System.Drawing.Size(134, 25);
			this.navServerLabel.TabIndex = 16;
			this.navServerLabel.Text = "Virtual Server";
			this.navServerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navServerLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navVpnLabel
			// 
			this.navVpnLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navVpnLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navVpnLabel.Location = new System.Drawing.Point(28, 428);
			this.navVpnLabel.Name = "navVpnLabel";
			this.navVpnLabel.Size = new System.Drawing.Size(134, 25);
			this.navVpnLabel.TabIndex = 17;
			this.navVpnLabel.Text = "Remote VPN";
			this.navVpnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navVpnLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navSummaryLabel
			// 
			this.navSummaryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navSummaryLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navSummaryLabel.Location = new System.Drawing.Point(6, 458);
			this.navSummaryLabel.Name = "navSummaryLabel";
			this.navSummaryLabel.Size = new System.Drawing.Size(156, 25);
			this.navSummaryLabel.TabIndex = 18;
			this.navSummaryLabel.Text = "Summary";
			this.navSummaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navSummaryLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// rightLineLabel
			// 
			this.rightLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.rightLineLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightLineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rightLineLabel.Location = new System.Drawing.Point(164, 0);
			this.rightLineLabel.Name = "rightLineLabel";
			this.rightLineLabel.Size = new System.Drawing.Size(2, 534);
			this.rightLineLabel.TabIndex = 11;
			// 
			// navSystemGroupLabel
			// 
			this.navSystemGroupLabel.AutoSize = true;
			this.navSystemGroupLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navSystemGroupLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navSystemGroupLabel.Location = new System.Drawing.Point(6, 32);
			this.navSystemGroupLabel.Name = "navSystemGroupLabel";
			this.navSystemGroupLabel.Size = new System.Drawing.Size(100, 15);
			this.navSystemGroupLabel.TabIndex = 1;
			this.navSystemGroupLabel.Text = "System Settings";
			// 
			// navNetworkGroupLabel
			// 
			this.navNetworkGroupLabel.AutoSize = true;
			this.navNetworkGroupLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navNetworkGroupLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navNetworkGroupLabel.Location = new System.Drawing.Point(6, 107);
			this.navNetworkGroupLabel.Name = "navNetworkGroupLabel";
			this.navNetworkGroupLabel.Size = new System.Drawing.Size(55, 15);
			this.navNetworkGroupLabel.TabIndex = 4;
			this.navNetworkGroupLabel.Text = "Network";
			// 
			// navSecurityGroupLabel
			// 
			this.navSecurityGroupLabel.AutoSize = true;
			this.navSecurityGroupLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navSecurityGroupLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navSecurityGroupLabel.Location = new System.Drawing.Point(6, 335);
			this.navSecurityGroupLabel.Name = "navSecurityGroupLabel";
			this.navSecurityGroupLabel.Size = new System.Drawing.Size(54, 15);
			this.navSecurityGroupLabel.TabIndex = 13;
			this.navSecurityGroupLabel.Text = "Security";
			// 
			// navLoadBalancingLabel
			// 
			this.navLoadBalancingLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLoadBalancingLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navLoadBalancingLabel.Location = new System.Drawing.Point(28, 225);
			this.navLoadBalancingLabel.Name = "navLoadBalancingLabel";
			this.navLoadBalancingLabel.Size = new System.Drawing.Size(134, 25);
			this.navLoadBalancingLabel.TabIndex = 9;
			this.navLoadBalancingLabel.Text = "Load Balancing";
			this.navLoadBalancingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navLoadBalancingLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navWanTopologyLabel
			// 
			this.navWanTopologyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navWanTopologyLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navWanTopologyLabel.Location = new System.Drawing.Point(28, 150);
			this.navWanTopologyLabel.Name = "navWanTopologyLabel";
			this.navWanTopologyLabel.Size = new System.Drawing.Size(134, 25);
			this.navWanTopologyLabel.TabIndex = 6;
			this.navWanTopologyLabel.Text = "WAN Topology";
			this.navWanTopologyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navWanTopologyLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navModemLabel
			// 
			this.navModemLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navModemLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navModemLabel.Location = new System.Drawing.Point(28, 250);
			this.navModemLabel.Name = "navModemLabel";
			this.navModemLabel.Size = new System.Drawing.Size(134, 25);
			this.navModemLabel.TabIndex = 10;
			this.navModemLabel.Text = "3G/4G Modem";
			this.navModemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navModemLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// navMgmtLabel
			// 
			this.navMgmtLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navMgmtLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.navMgmtLabel.Location = new System.Drawing.Point(28, 125);
			this.navMgmtLabel.Name = "navMgmtLabel";
			this.navMgmtLabel.Size = new System.Drawing.Size(134, 25);
			this.navMgmtLabel.TabIndex = 5;
			this.navMgmtLabel.Text = "Management IP";
			this.navMgmtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.navMgmtLabel.Click += new System.EventHandler(this.OnNavLabelClick);
			// 
			// FgtSetupWizardNavigator
			// 
			this.Controls.Add(this.navMgmtLabel);
			this.Controls.Add(this.navModemLabel);
			this.Controls.Add(this.navWanTopologyLabel);
			this.Controls.Add(this.navLoadBalancingLabel);
			this.Controls.Add(this.navSecurityGroupLabel);
			this.Controls.Add(this.navNetworkGroupLabel);
			this.Controls.Add(this.navSystemGroupLabel);
			this.Controls.Add(this.navWelcomeLabel);
			this.Controls.Add(this.navPasswordLabel);
			this.Controls.Add(this.navTimezoneLabel);
			this.Controls.Add(this.navWanPrimaryLabel);
			this.Controls.Add(this.navWanSecondaryLabel);
			this.Controls.Add(this.navLanLabel);
			this.Controls.Add(this.navWifiLabel);
			this.Controls.Add(this.navScheduleLabel);
			this.Controls.Add(this.navPolicyLabel);
			this.Controls.Add(this.navServerLabel);
			this.Controls.Add(this.navVpnLabel);
			this.Controls.Add(this.navSummaryLabel);
			this.Controls.Add(this.rightLineLabel);
			this.Name = "FgtSetupWizardNavigator";
			this.Size = new System.Drawing.Size(166, 534);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
