/*
 * Drives a multi-page setup wizard for the device object held in UsbZalnoFen. It registers page
 * controls with the WizardControl base, turns pages on or off from the device's model queries and
 * the chosen WAN topology, and answers the base class's Next and Back requests by branching on
 * device type and topology. UsbZalnoFen must be assigned before the wizard is used, because nearly
 * every member reads it and falls back to defaults while it is null. LoadSettings copies the
 * device's WizardSettings into the pages, and each page's static addresses are checked for subnet
 * overlap when it is validated. Finish runs SaveSettings and then SaveConfig under a wait dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvleLix
{
    /// <summary>
    /// Members used here but not declared in this class (wizButtonBack, wizButtonFinish,
    /// wizButtonCancel, currentWizardPage, wizHeaderPanel, wizNavPanel, AddWizardPage,
    /// ShowWizardPage, OnWizButtonBackClick) must come from WizardControl, because the class is not
    /// partial. The overrides below supply the page order and validation that the base class asks
    /// for.
    /// </summary>
    public class FgtSetupWizard : WizardControl
    {
        // wizard pages
        public const int WIZID_NULL = 0;
        /// <summary>
        /// Page IDs passed to AddWizardPage in InitializeAfterCreated and compared against WizID in
        /// BackToWizardPage. WIZID_NULL, WIZID_WANPRIMARY and WIZID_WANSECONDARY are never
        /// registered to a page.
        /// </summary>
        public const int WIZID_WELCOME = 1000;
        public const int WIZID_PASSWORD = 1100;
        public const int WIZID_TIMEZONE = 1200;
        public const int WIZID_MGMT = 1800;
        public const int WIZID_WANTOPOLOGY = 2000;
        /// <summary>
        /// Role IDs rather than page IDs: BackToWizardPage turns them into the WizID of whichever
        /// page wizPageWanPrimary or wizPageWanSecondary resolves to for the current device, so
        /// callers can target "the primary WAN" without knowing whether that is ADSL or WAN1.
        /// </summary>
        public const int WIZID_WANPRIMARY = 2010;
        public const int WIZID_WANSECONDARY = 2011;
        public const int WIZID_ADSL = 2050;
        public const int WIZID_WAN1 = 2100;
        public const int WIZID_WAN2 = 2200;
        public const int WIZID_LOADBALANCING = 2300;
        public const int WIZID_MODEM = 2400;
        public const int WIZID_LAN = 2500;
        public const int WIZID_WIFI = 2600;
        public const int WIZID_SCHEDULE = 3100;
        public const int WIZID_POLICY = 3200;
        public const int WIZID_SERVER = 3300;
        public const int WIZID_VPN = 3400;
        public const int WIZID_SUMMARY = 9000;
        // wan topology
        public const int WAN_TOPOLOGY_1 = 1;
        /// <summary>
        /// Values read from wizPageWanTopology.WanTopology. They select page enablement in
        /// OnWanTopologyChanged, the Next and Back routes, the modem mode in GetModemMode and the
        /// changed flags cleared in SaveSettings. Any value outside 1..5 matches none of those
        /// branches.
        /// </summary>
        public const int WAN_TOPOLOGY_2 = 2;
        public const int WAN_TOPOLOGY_3 = 3;
        public const int WAN_TOPOLOGY_4 = 4;
        public const int WAN_TOPOLOGY_5 = 5;
        
        /// <summary>
        /// Null until a device is assigned through UsbZalnoFen. Every public query below checks it
        /// and returns false or a default instead of throwing.
        /// </summary>
        private ZalnoFen usbZalnoFen = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent and handed to the base class through the WizNavigator
        /// override. Each time a page's WizEnabled changes below, the matching Set...Visible call
        /// follows so that the navigator entries mirror the enabled pages.
        /// </summary>
        private FgtSetupWizardNavigator wizNavigator;
        private FgtSetupWizardHeader wizHeader;
        /// <summary>
        /// All pages are built by field initializers, which in C# run before any constructor body,
        /// so they already exist when InitializeAfterCreated registers them. They stay enabled or
        /// disabled according to their own defaults until UsbZalnoFen is set.
        /// </summary>
        protected FgtSetupWizardPageWelcome wizPageWelcome = new FgtSetupWizardPageWelcome();
        protected FgtSetupWizardPagePassword wizPagePassword = new FgtSetupWizardPagePassword();
        protected FgtSetupWizardPageTimezone wizPageTimezone = new FgtSetupWizardPageTimezone();
        protected FgtSetupWizardPageMgmt wizPageMgmt = new FgtSetupWizardPageMgmt();
        protected FgtSetupWizardPageWanTopology wizPageWanTopology = new FgtSetupWizardPageWanTopology();
        protected FgtSetupWizardPageAdsl wizPageAdsl = new FgtSetupWizardPageAdsl();
        protected FgtSetupWizardPageWan1 wizPageWan1 = new FgtSetupWizardPageWan1();
        protected FgtSetupWizardPageWan2 wizPageWan2 = new FgtSetupWizardPageWan2();
        protected FgtSetupWizardPageLoadBalancing wizPageLoadBalancing = new FgtSetupWizardPageLoadBalancing();
        protected FgtSetupWizardPageModem wizPageModem = new FgtSetupWizardPageModem();
        protected FgtSetupWizardPageLan wizPageLan = new FgtSetupWizardPageLan();
        protected FgtSetupWizardPageWifi wizPageWifi = new FgtSetupWizardPageWifi();
        protected FgtSetupWizardPageAccessSchedule wizPageAccessSchedule = new FgtSetupWizardPageAccessSchedule();
        protected FgtSetupWizardPageAccessPolicy wizPageAccessPolicy = new FgtSetupWizardPageAccessPolicy();
        protected FgtSetupWizardPageVirtualServer wizPageVirtualServer = new FgtSetupWizardPageVirtualServer();
        protected FgtSetupWizardPageVpn wizPageVpn = new FgtSetupWizardPageVpn();
        protected FgtSetupWizardPageSummary wizPageSummary = new FgtSetupWizardPageSummary();

        /// <summary>
        /// The order is required: InitializeComponent creates wizNavigator, and
        /// InitializeAfterCreated then sets its OwnerWizard. Swapping the two calls would
        /// dereference a null navigator.
        /// </summary>
        public FgtSetupWizard()
        {
            InitializeComponent();
            InitializeAfterCreated();
        }

        /// <summary>
        /// Registers all seventeen pages and shows the welcome page. No device-specific enabling
        /// happens here; that waits for the UsbZalnoFen setter, so a wizard with no device assigned
        /// routes as a non-switch, non-high-end unit.
        /// </summary>
        private void InitializeAfterCreated()
        {
            AddWizardPage(wizPageWelcome, WIZID_WELCOME);
            AddWizardPage(wizPagePassword, WIZID_PASSWORD);
            AddWizardPage(wizPageTimezone, WIZID_TIMEZONE);
            AddWizardPage(wizPageMgmt, WIZID_MGMT);
            AddWizardPage(wizPageWanTopology, WIZID_WANTOPOLOGY);
            AddWizardPage(wizPageAdsl, WIZID_ADSL);
            AddWizardPage(wizPageWan1, WIZID_WAN1);
            AddWizardPage(wizPageWan2, WIZID_WAN2);
            AddWizardPage(wizPageLoadBalancing, WIZID_LOADBALANCING);
            AddWizardPage(wizPageModem, WIZID_MODEM);
            AddWizardPage(wizPageLan, WIZID_LAN);
            AddWizardPage(wizPageWifi, WIZID_WIFI);
            AddWizardPage(wizPageAccessSchedule, WIZID_SCHEDULE);
            AddWizardPage(wizPageAccessPolicy, WIZID_POLICY);
            AddWizardPage(wizPageVirtualServer, WIZID_SERVER);
            AddWizardPage(wizPageVpn, WIZID_VPN);
            AddWizardPage(wizPageSummary, WIZID_SUMMARY);
            
            // InitializeComponent leaves OwnerWizard null. It is linked here, after the pages are
            // registered and before the first page is shown.
            wizNavigator.OwnerWizard = this;
            this.ShowWizardPage(wizPageWelcome);
        }

        /// <summary>
        /// Resolves the "primary WAN" role to a concrete page on each read. A device whose
        /// IsAdslPrimary is true gets the ADSL page; otherwise, including when no device is set,
        /// WAN1 is used. Because nothing is cached, changing the device changes the answer at once.
        /// </summary>
        private FgtSetupWizardPageWanBase wizPageWanPrimary
        {
            get
            {
                if (this.UsbZalnoFen != null && this.UsbZalnoFen.IsAdslPrimary() == true)
                {
                    return this.wizPageAdsl;
                }
                return this.wizPageWan1;
            }
        }

        /// <summary>
        /// Pairs with wizPageWanPrimary. With ADSL primary, WAN1 moves into the secondary role;
        /// otherwise WAN2 takes it. So WAN1 is primary in one layout and secondary in the other,
        /// and code that sets IsPrimary or IsSecondary through these properties touches different
        /// pages per device.
        /// </summary>
        private FgtSetupWizardPageWanBase wizPageWanSecondary
        {
            get
            {
                if (this.UsbZalnoFen != null && this.UsbZalnoFen.IsAdslPrimary() == true)
                {
                    return this.wizPageWan1;
                }
                return this.wizPageWan2;
            }
        }

        /// <summary>
        /// Setting the device configures every page and the navigator for that model. The switch
        /// path returns early after disabling the network pages; the other path enables the WAN,
        /// modem, LAN, WiFi, policy and server pages and sets their images and captions.
        /// </summary>
        public ZalnoFen UsbZalnoFen
        {
            get
            {
                return this.usbZalnoFen;
            }
            set
            {
                // Reassigning the same object returns at once, so the page setup below runs only
                // when the device reference actually changes.
                if (this.usbZalnoFen == value)
                {
                    return;
                }
                // Must be assigned before anything below. wizPageWanPrimary, wizPageWanSecondary
                // and IsGaldaviaSwitch all read the field, and would still resolve against the
                // previous device.
                this.usbZalnoFen = value;
                // Assigning null stores null and does nothing else; pages keep whatever enablement
                // the previous device gave them.
                if (this.usbZalnoFen != null)
                {
                    this.wizPageMgmt.WizEnabled = this.IsGaldaviaSwitch() || this.usbZalnoFen.IsDedicatedMgmtEnabled();
                    if (this.IsWizardTypeHighEnd() && this.IsMgmtWizardEnabled())
                    {
                        this.wizPageMgmt.WizEnabled = true;
                    }
                    if (this.wizPageMgmt.WizEnabled == true)
                    {
                        this.wizPageMgmt.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    }
                    // A switch only shows welcome, password, timezone, management and summary:
                    // GetNextWizardPage jumps from management straight to summary. The pages
                    // disabled here are therefore never reached, and the return skips all
                    // non-switch setup.
                    if (this.IsGaldaviaSwitch())
                    {
                        this.wizNavigator.PrepareForGaldaviaSwitch(this.usbZalnoFen);

                        this.wizPageAdsl.WizEnabled = false;
                        this.wizPageWanTopology.WizEnabled = false;
                        // This is the ADSL or WAN1 page, depending on IsAdslPrimary; the getter
                        // reads the device that was just stored.
                        this.wizPageWanPrimary.WizEnabled = false;
                        this.wizPageLoadBalancing.WizEnabled = false;
                        this.wizPageModem.WizEnabled = false;
                        this.wizPageLan.WizEnabled = false;
                        this.wizPageWifi.WizEnabled = false;
                        this.wizPageAccessSchedule.WizEnabled = false;
                        this.wizPageAccessPolicy.WizEnabled = false;
                        this.wizPageVirtualServer.WizEnabled = false;

                        this.wizPageSummary.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                        return;
                    }
                    // Non-switch path. Each WizEnabled is set before the matching navigator call
                    // that reads it, so the navigator shows exactly the enabled pages.
                    // OnWanTopologyChanged later narrows this full set to the chosen topology.
                    this.wizNavigator.PrepareForZalnoFen(this.usbZalnoFen);
                    this.wizPageWanTopology.WizEnabled = true;
                    this.wizPageWanTopology.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    this.wizPageWanPrimary.WizEnabled = true;
                    // IsPrimary and IsSecondary tell the page which role it plays. The same page
                    // object can be primary for one device (WAN1 without ADSL) and secondary for
                    // another (WAN1 with ADSL).
                    this.wizPageWanPrimary.IsPrimary = true;
                    this.wizPageWanPrimary.WanPictureBoxImage = this.usbZalnoFen.PrimaryWanPictureBoxImage;
                    this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                    this.wizPageWanSecondary.WizEnabled = true;
                    this.wizPageWanSecondary.IsSecondary = true;
                    this.wizPageWanSecondary.WanPictureBoxImage = this.usbZalnoFen.SecondaryWanPictureBoxImage;
                    this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                    this.wizPageAdsl.WizEnabled = this.usbZalnoFen.IsAdslPrimary();
                    this.wizPageWan2.WizEnabled = !this.usbZalnoFen.IsAdslPrimary();
                    this.wizPageLoadBalancing.WizEnabled = true;
                    this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                    this.wizPageModem.WizEnabled = true;
                    this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                    this.wizPageLan.LanPictureBoxImage = this.usbZalnoFen.LanPictureBoxImage;
                    this.wizPageLan.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    // The WiFi page exists only on models reporting WifiSupported.
                    // GetNextWizardPage and GetBackWizardPage use the same test through the
                    // WifiSupported property.
                    this.wizPageWifi.WizEnabled = this.usbZalnoFen.WifiSupported;
                    this.wizNavigator.SetWifiSettingsVisible(this.wizPageWifi.WizEnabled);
                    // When WiFi is bridged with the LAN, the LAN page also covers WiFi and the
                    // separate WiFi page is relabelled for guests. OnWizardPageChanged copies
                    // these captions into the header when the pages are shown.
                    if (this.usbZalnoFen.IsWifiBridgedWithLan() == true)
                    {
                        this.wizPageLan.WizCaption = "Local Area Network(LAN) and WiFi Settings";
                        this.wizPageWifi.WizCaption = "Guest WiFi Settings";
                    }
                    this.wizPageAccessSchedule.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    this.wizPageAccessPolicy.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    // The policy page is enabled only when IsGaldaviaOSv43orLater is true.
                    // AccessPolicySupported uses the same test for routing, so the navigator entry
                    // and the Next and Back route agree.
                    this.wizPageAccessPolicy.WizEnabled = this.usbZalnoFen.IsGaldaviaOSv43orLater();
                    this.wizNavigator.SetPolicySettingsVisible(this.wizPageAccessPolicy.WizEnabled);
                    this.wizPageVirtualServer.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                    this.wizPageVirtualServer.WizEnabled = true;
                    this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
                    // High-end models get extra navigator preparation after the general setup.
                    // Their routing skips the topology, WiFi, schedule, policy, server and VPN
                    // pages.
                    if (this.usbZalnoFen.IsWizardTypeHighEnd())
                    {
                        this.wizNavigator.PrepareForHighEndZalnoFen(this.usbZalnoFen);
                    }
                    // The summary page is initialised last, after every other page has been
                    // configured for the model.
                    this.wizPageSummary.InitBasedOnZalnoFenModel(this.usbZalnoFen);
                }
            }
        }

        /// <summary>
        /// This and the three queries that follow return false with no device. Routing and
        /// validation that call them before a device is set therefore behave as for an ordinary,
        /// non-switch, non-high-end unit.
        /// </summary>
        public bool IsGaldaviaSwitch()
        {
            if (this.UsbZalnoFen == null)
            {
                return false;
            }
            return this.UsbZalnoFen.IsGaldaviaSwitch();
        }

        public bool IsWizardTypeHighEnd()
        {
            if (this.UsbZalnoFen == null)
            {
                return false;
            }
            return this.UsbZalnoFen.IsWizardTypeHighEnd();
        }

        public bool IsMgmtWizardEnabled()
        {
            if (this.UsbZalnoFen == null)
            {
                return false;
            }
            return this.UsbZalnoFen.IsMgmtWizardEnabled();
        }

        public bool IsWan1WizardEnabled()
        {
            if (this.UsbZalnoFen == null)
            {
                return false;
            }
            return this.UsbZalnoFen.IsWan1WizardEnabled();
        }

        /// <summary>
        /// Drives the LAN→WiFi and schedule→WiFi routing and the "[n/a]" WiFi summary. SaveSettings
        /// also copies it into the settings.
        /// </summary>
        public bool WifiSupported
        {
            get
            {
                if (this.UsbZalnoFen == null)
                {
                    return false;
                }
                return this.UsbZalnoFen.WifiSupported;
            }
        }

        /// <summary>
        /// The same version test that enables the policy page in the UsbZalnoFen setter. It decides
        /// whether schedule leads to policy and whether Back from server or VPN returns to policy.
        /// </summary>
        public bool AccessPolicySupported
        {
            get
            {
                if (this.UsbZalnoFen == null)
                {
                    return false;
                }
                return this.UsbZalnoFen.IsGaldaviaOSv43orLater();
            }
        }

        /// <summary>
        /// Gives the base class the navigator created in InitializeComponent.
        /// </summary>
        protected override WizardNavigator WizNavigator
        {
            get
            {
                return this.wizNavigator;
            }
        }

        /// <summary>
        /// Pages are compared by reference. Only the welcome and summary page instances count as
        /// first and last, whatever route led to them.
        /// </summary>
        protected override bool IsWizardPageFirst(WizardPage wizPage)
        {
            return wizPage == this.wizPageWelcome;
        }

        protected override bool IsWizardPageLast(WizardPage wizPage)
        {
            return wizPage == this.wizPageSummary;
        }

        /// <summary>
        /// Applies a topology choice to the five topology-dependent pages and mirrors each into the
        /// navigator. 1: primary WAN only. 2: modem only, with DNS fields. 3: primary, secondary
        /// and load balancing, with the server page off. 4: primary plus modem, without DNS fields.
        /// 5: none of them. High-end and switch models are left untouched, and any other topology
        /// value changes nothing.
        /// </summary>
        public void OnWanTopologyChanged(int wanTopology)
        {
            if (this.IsWizardTypeHighEnd())
            {
                return;
            }
            if (this.IsGaldaviaSwitch())
            {
                return;
            }
            if (wanTopology == WAN_TOPOLOGY_1)
            {
                this.wizPageWanPrimary.WizEnabled = true;
                this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                this.wizPageWanSecondary.WizEnabled = false;
                this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                this.wizPageLoadBalancing.WizEnabled = false;
                this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                this.wizPageModem.WizEnabled = false;
                this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                // Outside topology 3, the virtual-server page follows the policy page's NAT
                // setting, the same rule OnAccessPolicyNatChanged applies when NAT is toggled.
                this.wizPageVirtualServer.WizEnabled = this.wizPageAccessPolicy.AccpNatEnabled;
                this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
            }
            else if (wanTopology == WAN_TOPOLOGY_2)
            {
                this.wizPageWanPrimary.WizEnabled = false;
                this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                this.wizPageWanSecondary.WizEnabled = false;
                this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                this.wizPageLoadBalancing.WizEnabled = false;
                this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                this.wizPageModem.WizEnabled = true;
                this.wizPageModem.DnsVisible = true;
                this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                this.wizPageVirtualServer.WizEnabled = this.wizPageAccessPolicy.AccpNatEnabled;
                this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
            }
            else if (wanTopology == WAN_TOPOLOGY_3)
            {
                this.wizPageWanPrimary.WizEnabled = true;
                this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                this.wizPageWanSecondary.WizEnabled = true;
                this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                this.wizPageLoadBalancing.WizEnabled = true;
                this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                this.wizPageModem.WizEnabled = false;
                this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                // Topology 3 turns the server page off regardless of NAT. GetNextWizardPage and
                // GetBackWizardPage also bypass it for topology 3.
                this.wizPageVirtualServer.WizEnabled = false;
                this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
            }
            else if (wanTopology == WAN_TOPOLOGY_4)
            {
                this.wizPageWanPrimary.WizEnabled = true;
                this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                this.wizPageWanSecondary.WizEnabled = false;
                this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                this.wizPageLoadBalancing.WizEnabled = false;
                this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                this.wizPageModem.WizEnabled = true;
                this.wizPageModem.DnsVisible = false;
                this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                this.wizPageVirtualServer.WizEnabled = this.wizPageAccessPolicy.AccpNatEnabled;
                this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
            }
            else if (wanTopology == WAN_TOPOLOGY_5)
            {
                this.wizPageWanPrimary.WizEnabled = false;
                this.wizNavigator.SetWanParimarySettingsVisible(this.wizPageWanPrimary.WizEnabled);
                this.wizPageWanSecondary.WizEnabled = false;
                this.wizNavigator.SetWanSecondarySettingsVisible(this.wizPageWanSecondary.WizEnabled);
                this.wizPageLoadBalancing.WizEnabled = false;
                this.wizNavigator.SetLoadBalancingSettingsVisible(this.wizPageLoadBalancing.WizEnabled);
                this.wizPageModem.WizEnabled = false;
                this.wizNavigator.SetModemSettingsVisible(this.wizPageModem.WizEnabled);
                this.wizPageVirtualServer.WizEnabled = this.wizPageAccessPolicy.AccpNatEnabled;
                this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);
            }
        }

        /// <summary>
        /// Keeps the server page in step with the NAT choice. Turning NAT off also clears
        /// VipEnabled, so SaveSettings writes zeroed virtual-server entries instead of the page's
        /// values. This method does not consult the topology; for topology 3 routing still skips
        /// the page.
        /// </summary>
        public void OnAccessPolicyNatChanged(bool natEnabled)
        {
            this.wizPageVirtualServer.WizEnabled = natEnabled;
            this.wizNavigator.SetServerSettingsVisible(this.wizPageVirtualServer.WizEnabled);

            if (natEnabled == false)
            {
                this.wizPageVirtualServer.VipEnabled = false;
            }
        }

        /// <summary>
        /// Computes the forward route from the current page alone, without a history. Pages are
        /// matched by reference, so the wizPageWanPrimary and wizPageWanSecondary branches match
        /// whichever concrete page the device maps to that role. A null result means there is no
        /// next page.
        /// </summary>
        protected override WizardPage GetNextWizardPage(WizardPage wizPage)
        {
            if (wizPage == null)
            {
                return null;
            }
            else if (wizPage == this.wizPageWelcome)
            {
                return this.wizPagePassword;
            }
            else if (wizPage == this.wizPagePassword)
            {
                return this.wizPageTimezone;
            }
            else if (wizPage == this.wizPageTimezone)
            {
                // After the timezone page: management if it is enabled. Otherwise a high-end model
                // goes to the primary WAN when IsWan1WizardEnabled is true, or else straight to
                // LAN. Every other model goes to the topology page.
                if (this.wizPageMgmt.WizEnabled)
                {
                    return this.wizPageMgmt;
                }
                else if (this.IsWizardTypeHighEnd())
                {
                    if (this.IsWan1WizardEnabled())
                    {
                        return this.wizPageWanPrimary;
                    }
                    return this.wizPageLan;
                }
                return this.wizPageWanTopology;
            }
            else if (wizPage == this.wizPageMgmt)
            {
                // A switch's route ends here; all network pages are skipped.
                if (this.IsGaldaviaSwitch())
                {
                    return this.wizPageSummary;
                }
                else if (this.IsWizardTypeHighEnd())
                {
                    if (this.IsWan1WizardEnabled())
                    {
                        return this.wizPageWanPrimary;
                    }
                    return this.wizPageLan;
                }
                return this.wizPageWanTopology;
            }
            else if (wizPage == this.wizPageWanTopology)
            {
                // Applies the topology before leaving the page so enablement and navigator entries
                // match the choice on every pass. For example, choosing 3 enables primary,
                // secondary and load balancing, disables the server page, and the route continues
                // to the primary WAN.
                this.OnWanTopologyChanged(this.wizPageWanTopology.WanTopology);
                if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_1)
                {
                    return this.wizPageWanPrimary;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_2)
                {
                    return this.wizPageModem;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    return this.wizPageWanPrimary;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_4)
                {
                    return this.wizPageWanPrimary;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_5)
                {
                    return this.wizPageLan;
                }
                // A topology value outside 1..5 yields no next page.
                return null;
            }
            else if (wizPage == this.wizPageWanPrimary)
            {
                // For a high-end model the primary WAN always leads to LAN, because those models
                // never visit the topology page. For the others the route follows the topology: 1
                // goes to LAN, 2 and 4 to the modem, 3 to the secondary WAN. Topology 2 normally
                // goes from topology straight to the modem and never reaches this branch.
                if (this.IsWizardTypeHighEnd())
                {
                    return this.wizPageLan;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_1)
                {
                    return this.wizPageLan;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_2)
                {
                    return this.wizPageModem;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    return this.wizPageWanSecondary;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_4)
                {
                    return this.wizPageModem;
                }
                return null;
            }
            else if (wizPage == this.wizPageWanSecondary)
            {
                // The secondary WAN is reached only in topology 3 and always continues to load
                // balancing, then to LAN.
                return this.wizPageLoadBalancing;
            }
            else if (wizPage == this.wizPageLoadBalancing)
            {
                return this.wizPageLan;
            }
            else if (wizPage == this.wizPageModem)
            {
                return this.wizPageLan;
            }
            else if (wizPage == this.wizPageLan)
            {
                // High-end models end after LAN. Other models go to WiFi when the model supports
                // it, otherwise to the access schedule.
                if (this.IsWizardTypeHighEnd())
                {
                    return this.wizPageSummary;
                }
                else if (this.WifiSupported)
                {
                    return this.wizPageWifi;
                }
                return this.wizPageAccessSchedule;
            }
            else if (wizPage == this.wizPageWifi)
            {
                return this.wizPageAccessSchedule;
            }
            else if (wizPage == this.wizPageAccessSchedule)
            {
                // From the schedule: policy when the OS test passes. Otherwise topology 3, or a
                // disabled server page, goes straight to VPN; the virtual-server page is shown
                // only when it is enabled.
                if (this.AccessPolicySupported)
                {
                    return this.wizPageAccessPolicy;
                }
                if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    return this.wizPageVpn;
                }

                if (this.wizPageVirtualServer.WizEnabled == false)
                {
                    return this.wizPageVpn;
                }
                return this.wizPageVirtualServer;
            }
            else if (wizPage == this.wizPageAccessPolicy)
            {
                // The same server-or-VPN choice as after the schedule, applied when the policy
                // page was visited.
                if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    return this.wizPageVpn;
                }

                if (this.wizPageVirtualServer.WizEnabled == false)
                {
                    return this.wizPageVpn;
                }
                return this.wizPageVirtualServer;
            }
            else if (wizPage == this.wizPageVirtualServer)
            {
                return this.wizPageVpn;
            }
            else if (wizPage == this.wizPageVpn)
            {
                return this.wizPageSummary;
            }
            return null;
        }

        /// <summary>
        /// The reverse route, also computed from the current page alone. It has to mirror
        /// GetNextWizardPage case by case, or Back would land on a page the forward route skipped.
        /// Example for topology 2: LAN→modem→topology→management or timezone.
        /// </summary>
        protected override WizardPage GetBackWizardPage(WizardPage wizPage)
        {
            if (wizPage == this.wizPageWelcome)
            {
                return null;
            }
            else if (wizPage == this.wizPagePassword)
            {
                return this.wizPageWelcome;
            }
            else if (wizPage == this.wizPageTimezone)
            {
                return this.wizPagePassword;
            }
            else if (wizPage == this.wizPageMgmt)
            {
                return this.wizPageTimezone;
            }
            else if (wizPage == this.wizPageWanTopology)
            {
                // Mirrors the timezone→management→topology forward route.
                if (this.wizPageMgmt.WizEnabled == true)
                {
                    return this.wizPageMgmt;
                }
                return this.wizPageTimezone;
            }
            else if (wizPage == this.wizPageWanPrimary)
            {
                // High-end models reach the primary WAN from management or timezone, not from the
                // topology page.
                if (this.IsWizardTypeHighEnd())
                {
                    if (this.wizPageMgmt.WizEnabled == true)
                    {
                        return this.wizPageMgmt;
                    }
                    return this.wizPageTimezone;
                }
                return this.wizPageWanTopology;
            }
            else if (wizPage == this.wizPageWanSecondary)
            {
                return this.wizPageWanPrimary;
            }
            else if (wizPage == this.wizPageLoadBalancing)
            {
                return this.wizPageWanSecondary;
            }
            else if (wizPage == this.wizPageModem)
            {
                // The modem follows the topology page directly only in topology 2; in topology 4
                // it follows the primary WAN.
                if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_2)
                {
                    return this.wizPageWanTopology;
                }
                return this.wizPageWanPrimary;
            }
            else if (wizPage == this.wizPageLan)
            {
                // For high-end models, Back from LAN repeats the forward choice after timezone or
                // management: primary WAN when IsWan1WizardEnabled, else management if enabled,
                // else timezone. For the others the topology picks the last WAN-side page: 1
                // primary WAN, 2 and 4 modem, 3 load balancing, 5 the topology page.
                if (this.IsWizardTypeHighEnd())
                {
                    if (this.IsWan1WizardEnabled())
                    {
                        return this.wizPageWanPrimary;
                    }
                    else if (this.wizPageMgmt.WizEnabled == true)
                    {
                        return this.wizPageMgmt;
                    }
                    return this.wizPageTimezone;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_1)
                {
                    return this.wizPageWanPrimary;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_2)
                {
                    return this.wizPageModem;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    return this.wizPageLoadBalancing;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_4)
                {
                    return this.wizPageModem;
                }
                else if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_5)
                {
                    return this.wizPageWanTopology;
                }
                return null;
            }
            else if (wizPage == this.wizPageWifi)
            {
                return this.wizPageLan;
            }
            else if (wizPage == this.wizPageAccessSchedule)
            {
                // Undoes the LAN→WiFi→schedule step; without WiFi support the schedule follows LAN
                // directly.
                if (this.WifiSupported)
                {
                    return this.wizPageWifi;
                }
                return this.wizPageLan;
            }
            else if (wizPage == this.wizPageAccessPolicy)
            {
                return this.wizPageAccessSchedule;
            }
            else if (wizPage == this.wizPageVirtualServer)
            {
                // The server page is entered from policy when AccessPolicySupported is true,
                // otherwise from the schedule.
                if (this.AccessPolicySupported)
                {
                    return this.wizPageAccessPolicy;
                }
                return this.wizPageAccessSchedule;
            }
            else if (wizPage == this.wizPageVpn)
            {
                // VPN can be entered from the server, policy or schedule page. Topology 3 or a
                // disabled server page means the server page was skipped, so Back returns to
                // policy or schedule.
                if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_3)
                {
                    if (this.AccessPolicySupported)
                    {
                        return this.wizPageAccessPolicy;
                    }
                    return this.wizPageAccessSchedule;
                }

                if (this.wizPageVirtualServer.WizEnabled == false)
                {
                    if (this.AccessPolicySupported)
                    {
                        return this.wizPageAccessPolicy;
                    }
                    return this.wizPageAccessSchedule;
                }
                return this.wizPageVirtualServer;
            }
            else if (wizPage == this.wizPageSummary)
            {
                // Three ways into the summary: a switch comes from management, a high-end model
                // from LAN, everything else from VPN.
                if (this.IsGaldaviaSwitch())
                {
                    return this.wizPageMgmt;
                }
                else if (this.IsWizardTypeHighEnd())
                {
                    return this.wizPageLan;
                }
                return this.wizPageVpn;
            }
            return null;
        }

        /// <summary>
        /// Walks backward by pressing Back until the current page has the requested WizID. The loop
        /// also stops when Back is disabled or no page is current, so a target that is not on the
        /// current back route stops only at one of those two conditions. Role IDs are resolved
        /// first; for example, WIZID_WANPRIMARY on an ADSL-primary device becomes the ADSL page's
        /// WizID.
        /// </summary>
        public void BackToWizardPage(int wizID)
        {
            switch (wizID)
            {
                case WIZID_WANPRIMARY:
                    wizID = this.wizPageWanPrimary.WizID;
                    break;
                case WIZID_WANSECONDARY:
                    wizID = this.wizPageWanSecondary.WizID;
                    break;
            }
            while (true)
            {
                if (this.wizButtonBack.Enabled == false)
                {
                    break;
                }
                if (this.currentWizardPage == null)
                {
                    break;
                }
                if (this.currentWizardPage.WizID == wizID)
                {
                    break;
                }
                // Calls the Back handler directly with null arguments, so each step takes the same
                // GetBackWizardPage route a real click would.
                this.OnWizButtonBackClick(null, null);
            }
        }

        /// <summary>
        /// Only WAN pages in static mode are checked here; DHCP, PPPoE and PPPoA pages go to the
        /// base check. LAN and WiFi pages are always checked. Each check shows its own message box
        /// before returning false to the base class.
        /// </summary>
        protected override bool DoWizardPageValidating(WizardPage wizPage)
        {
            if (wizPage == this.wizPageAdsl && this.wizPageAdsl.AddressMode == "static")
            {
                return this.DoWizPageAdslStaticValidating();
            }
            else if (wizPage == this.wizPageWan1 && this.wizPageWan1.AddressMode == "static")
            {
                return this.DoWizPageWan1StaticValidating();
            }
            else if (wizPage == this.wizPageWan2 && this.wizPageWan2.AddressMode == "static")
            {
                return this.DoWizPageWan2StaticValidating();
            }
            else if (wizPage == this.wizPageLan)
            {
                return this.DoWizPageLanValidating();
            }
            else if (wizPage == this.wizPageWifi)
            {
                return this.DoWizPageWifiValidating();
            }
            return base.DoWizardPageValidating(wizPage);
        }

        /// <summary>
        /// Asks the device for its WiFi interface name and falls back to the literal "wifi" when no
        /// device is set.
        /// </summary>
        private string GetWifiInterfaceName()
        {
            if (this.UsbZalnoFen != null)
            {
                return this.UsbZalnoFen.GetWifiInterfaceName();
            }
            return "wifi";
        }

        private bool IsSubnetOverlap(string niName, uint ip, uint mask, string niCompare)
        {
            if (niName == niCompare)
            {
                return false;
            }
            if (ip == 0)
            {
                return false;
            }
            if (mask == 0)
            {
                return false;
            }
            if (this.usbZalnoFen == null)
            {
                return false;
            }
            ZalnoFenNetworkInterface fgtNI = this.usbZalnoFen.NetworkInterfaceByName(niCompare);
            if (fgtNI == null)
            {
                return false;
            }
            uint ipComp = 0;
            uint maskComp = 0;
            // Dynamically addressed interfaces have no configured address, so the device is asked
            // for the address they currently hold; static interfaces use their configured
            // IpAddress and NetMask.
            if (fgtNI.AddressingMode == "dhcp" || fgtNI.AddressingMode == "pppoe" || fgtNI.AddressingMode == "pppoa")
            {
                FsFgtNetInterfaceInfo info;
                info.Name = niCompare;
                info.Vdom = "";
                info.Alias = "";
                info.Type = "";
                info.Mode = "";
                info.Mac = "";
                info.Ip = "0.0.0.0";
                info.Mask = "0.0.0.0";
                info.AllowAccess = "";
                info.Description = "";
                info.EnableGateway = "";
                info.Username = "";
                info.Password = "";
                info.Gateway = "";
                info.Dns1 = "";
                info.Dns2 = "";
                info.AdslMuxType = "";
                info.AdslVpi = 0;
                info.AdslVci = 0;
                info.AdslReserved1 = 0;
                info.AdslIsPrimary = 0;
                this.usbZalnoFen.QueryDynamicNetInterfaceInfo(ref info);
                ipComp = AppHelper.IPv4AddressToUint32(info.Ip);
                maskComp = AppHelper.IPv4AddressToUint32(info.Mask);
            }
            else
            {
                ipComp = AppHelper.IPv4AddressToUint32(fgtNI.IpAddress);
                maskComp = AppHelper.IPv4AddressToUint32(fgtNI.NetMask);
            }
            // An interface without an address cannot overlap, whatever the masks are.
            if (ipComp == 0)
            {
                return false;
            }
            if ((ip & mask) == (ipComp & mask))
            {
                return true;
            }
            if ((ip & maskComp) == (ipComp & maskComp))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a static ADSL address against the device's current wan1, wan2, dmz, internal and
        /// WiFi interfaces, stopping at the first overlap with a message that names the interface.
        /// It compares only with device-side settings, not with other pages.
        /// </summary>
        private bool DoWizPageAdslStaticValidating()
        {
            string myInterfaceName = "adsl";
            uint myIP = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Ip);
            uint myMask = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Mask);
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan1") == true)
            {
                MessageBox.Show("ADSL IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan2") == true)
            {
                MessageBox.Show("ADSL IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "dmz") == true)
            {
                MessageBox.Show("ADSL IP address is in same subnet as \"dmz\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "internal") == true)
            {
                MessageBox.Show("ADSL IP address is in same subnet as \"internal\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The WiFi interface name comes from the device, so the message quotes that name
            // rather than the literal "wifi".
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, this.GetWifiInterfaceName()) == true)
            {
                MessageBox.Show("ADSL IP address is in same subnet as \"" + this.GetWifiInterfaceName() + "\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks WAN1 first against the device's current interfaces, then against the ADSL page's
        /// not-yet-saved static values, so two pages edited in the same session cannot clash.
        /// </summary>
        private bool DoWizPageWan1StaticValidating()
        {
            string myInterfaceName = "wan1";
            uint myIP = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Ip);
            uint myMask = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Mask);
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "adsl") == true)
            {
                MessageBox.Show("WAN1 IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan2") == true)
            {
                MessageBox.Show("WAN1 IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "dmz") == true)
            {
                MessageBox.Show("WAN1 IP address is in same subnet as \"dmz\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "internal") == true)
            {
                MessageBox.Show("WAN1 IP address is in same subnet as \"internal\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, this.GetWifiInterfaceName()) == true)
            {
                MessageBox.Show("WAN1 IP address is in same subnet as \"" + this.GetWifiInterfaceName() + "\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.wizPageAdsl.WizEnabled == true && this.wizPageAdsl.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WAN1 IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks WAN2 against the device's interfaces, then against the ADSL and WAN1 pages. Both
        /// page checks apply only to enabled pages in static mode.
        /// </summary>
        private bool DoWizPageWan2StaticValidating()
        {
            string myInterfaceName = "wan2";
            uint myIP = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Ip);
            uint myMask = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Mask);
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "adsl") == true)
            {
                MessageBox.Show("WAN2 IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan1") == true)
            {
                MessageBox.Show("WAN2 IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "dmz") == true)
            {
                MessageBox.Show("WAN2 IP address is in same subnet as \"dmz\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "internal") == true)
            {
                MessageBox.Show("WAN2 IP address is in same subnet as \"internal\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, this.GetWifiInterfaceName()) == true)
            {
                MessageBox.Show("WAN2 IP address is in same subnet as \"" + this.GetWifiInterfaceName() + "\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.wizPageAdsl.WizEnabled == true && this.wizPageAdsl.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WAN2 IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            if (this.wizPageWan1.WizEnabled == true && this.wizPageWan1.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WAN2 IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The LAN is compared under the device name "internal", against the device's adsl, wan1,
        /// wan2, dmz and WiFi interfaces, and then against the ADSL, WAN1 and WAN2 pages when they
        /// are enabled and static.
        /// </summary>
        private bool DoWizPageLanValidating()
        {
            string myInterfaceName = "internal";
            uint myIP = AppHelper.IPv4AddressToUint32(this.wizPageLan.Ip);
            uint myMask = AppHelper.IPv4AddressToUint32(this.wizPageLan.Mask);
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "adsl") == true)
            {
                MessageBox.Show("LAN IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan1") == true)
            {
                MessageBox.Show("LAN IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan2") == true)
            {
                MessageBox.Show("LAN IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "dmz") == true)
            {
                MessageBox.Show("LAN IP address is in same subnet as \"dmz\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, this.GetWifiInterfaceName()) == true)
            {
                MessageBox.Show("LAN IP address is in same subnet as \"" + this.GetWifiInterfaceName() + "\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.wizPageAdsl.WizEnabled == true && this.wizPageAdsl.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("LAN IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            if (this.wizPageWan1.WizEnabled == true && this.wizPageWan1.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("LAN IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // The WAN2 page is enabled only when ADSL is not primary, so on ADSL-primary devices
            // this check is skipped.
            if (this.wizPageWan2.WizEnabled == true && this.wizPageWan2.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("LAN IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the WiFi page against the device's adsl, wan1, wan2, dmz and internal interfaces,
        /// then against the ADSL, WAN1, WAN2 and LAN pages.
        /// </summary>
        private bool DoWizPageWifiValidating()
        {
            string myInterfaceName = "wifi";
            uint myIP = AppHelper.IPv4AddressToUint32(this.wizPageWifi.Ip);
            uint myMask = AppHelper.IPv4AddressToUint32(this.wizPageWifi.Mask);
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "adsl") == true)
            {
                MessageBox.Show("WiFi IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan1") == true)
            {
                MessageBox.Show("WiFi IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "wan2") == true)
            {
                MessageBox.Show("WiFi IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "dmz") == true)
            {
                MessageBox.Show("WiFi IP address is in same subnet as \"dmz\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.IsSubnetOverlap(myInterfaceName, myIP, myMask, "internal") == true)
            {
                MessageBox.Show("WiFi IP address is in same subnet as \"internal\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.wizPageAdsl.WizEnabled == true && this.wizPageAdsl.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageAdsl.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WiFi IP address is in same subnet as \"adsl\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            if (this.wizPageWan1.WizEnabled == true && this.wizPageWan1.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageWan1.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WiFi IP address is in same subnet as \"wan1\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            if (this.wizPageWan2.WizEnabled == true && this.wizPageWan2.AddressMode == "static")
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageWan2.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WiFi IP address is in same subnet as \"wan2\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // The LAN page is compared whenever it is enabled, with no address-mode test, unlike
            // the WAN pages.
            if (this.wizPageLan.WizEnabled == true)
            {
                uint ipComp = AppHelper.IPv4AddressToUint32(this.wizPageLan.Ip);
                uint maskComp = AppHelper.IPv4AddressToUint32(this.wizPageLan.Mask);
                if (ipComp != 0)
                {
                    if ((myIP & myMask) == (ipComp & myMask) || (myIP & maskComp) == (ipComp & maskComp))
                    {
                        MessageBox.Show("WiFi IP address is in same subnet as \"internal\"", "IP Address or Subnet Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The base handler runs first, then the header shows the new page's caption. The summary
        /// is rebuilt each time it is shown, so it reflects edits made after any Back trip.
        /// </summary>
        protected override void OnWizardPageChanged(WizardPage wizPage)
        {
            base.OnWizardPageChanged(wizPage);

            this.wizHeader.WizCaption = wizPage.WizCaption;
            if (wizPage == this.wizPageSummary)
            {
                this.PrepareSummaryPage();
            }
        }

        /// <summary>
        /// Maps the topology to the modem mode: 2 is "standalone", 4 and 5 are "redundant", and
        /// anything else is empty. An empty result means the modem is off, both in the summary and
        /// in SaveSettings.
        /// </summary>
        private string GetModemMode()
        {
            if (this.wizPageWanTopology.WanTopology == FgtSetupWizard.WAN_TOPOLOGY_2)
            {
                return "standalone";
            }
            else if (this.wizPageWanTopology.WanTopology == FgtSetupWizard.WAN_TOPOLOGY_4)
            {
                return "redundant";
            }
            else if (this.wizPageWanTopology.WanTopology == FgtSetupWizard.WAN_TOPOLOGY_5)
            {
                return "redundant";
            }
            return "";
        }

        /// <summary>
        /// Fills the summary page's text fields with bracketed tags. A switch gets only password,
        /// timezone and management. Fields this method does not set keep their previous text, which
        /// LoadSettings clears to empty.
        /// </summary>
        private void PrepareSummaryPage()
        {
            ZalnoFen fgt = this.UsbZalnoFen;
            if (fgt == null)
            {
                return;
            }

            // An empty new password leaves the device password unchanged, so the summary only
            // states whether one was set and never shows it.
            wizPageSummary.AdminPassword = (this.wizPagePassword.NewPassword == "") ? "[Unmodified]" : "[Set]";
            wizPageSummary.TimeZone = "[" + this.wizPageTimezone.TimeZoneText + "]";

            if (this.IsGaldaviaSwitch() == true)
            {
                wizPageSummary.Management = "[" + this.wizPageMgmt.Ip + "/" + this.wizPageMgmt.Mask + "]";
                return;
            }

            // modem
            wizPageSummary.Modem = (this.GetModemMode() != "") ? "[Enabled]" : "[Not Enabled]";

            // management
            if (fgt.IsDedicatedMgmtEnabled() == true || (fgt.IsWizardTypeHighEnd() == true && fgt.IsMgmtWizardEnabled() == true))
            {
                // Uses the same condition under which the UsbZalnoFen setter enables the
                // management page for a non-switch. When it is false, Management keeps its
                // previous text.
                wizPageSummary.Management = "[" + this.wizPageMgmt.Ip + "/" + this.wizPageMgmt.Mask + "]";
            }

            // wan primary
            wizPageSummary.WanPrimary = "";
            if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_5)
            {
                wizPageSummary.WanPrimary += "[4G with 3G backup]";
            }
            else if (this.wizPageWanPrimary.AddressMode == "dhcp")
            {
                wizPageSummary.WanPrimary += "[DHCP]";
            }
            else if (this.wizPageWanPrimary.AddressMode == "pppoe")
            {
                wizPageSummary.WanPrimary += "[PPPoE]";
            }
            else if (this.wizPageWanPrimary.AddressMode == "pppoa")
            {
                wizPageSummary.WanPrimary += "[PPPoA]";
            }
            else
            {
                wizPageSummary.WanPrimary += "[" + this.wizPageWanPrimary.Ip + "/" + this.wizPageWanPrimary.Mask + "]";
            }

            // wan secondary
            wizPageSummary.WanSecondary = "";
            // A disabled secondary shows "[Not Enabled]", so topologies 1, 2 and 4, which disable
            // it, report that unless the topology is 5.
            if (this.wizPageWanTopology.WanTopology == WAN_TOPOLOGY_5)
            {
                wizPageSummary.WanSecondary = "[WAN1: DHCP]";
            }
            else if (this.wizPageWanSecondary.WizEnabled == false)
            {
                wizPageSummary.WanSecondary += "[Not Enabled]";
            }
            else if (this.wizPageWanSecondary.AddressMode == "dhcp")
            {
                wizPageSummary.WanSecondary += "[DHCP]";
            }
            else if (this.wizPageWanSecondary.AddressMode == "pppoe")
            {
                wizPageSummary.WanSecondary += "[PPPoE]";
            }
            else if (this.wizPageWanSecondary.AddressMode == "pppoa")
            {
                wizPageSummary.WanSecondary += "[PPPoA]";
            }
            else
            {
                wizPageSummary.WanSecondary += "[" + this.wizPageWanSecondary.Ip + "/" + this.wizPageWanSecondary.Mask + "]";
            }

            // Local Area Network(LAN)
            wizPageSummary.Lan = "[" + this.wizPageLan.Ip + "/" + this.wizPageLan.Mask + "]";
            if (fgt != null && fgt.IsWifiBridgedWithLan() == true)
            {
                if (wizPageLan.WifiEnabled == true)
                {
                    wizPageSummary.Lan += "[ssid:" + this.wizPageLan.WifiSsid + "]";
                }
                else
                {
                    wizPageSummary.Lan += "[WiFi: Disabled]";
                }
            }
            else
            {
                if (this.wizPageLan.DhcpEnabled == false)
                {
                    wizPageSummary.Lan += "[DHCP Server Disabled]";
                }
                else
                {
                    wizPageSummary.Lan += "[DHCP Server Enabled]";
                }
            }

            // Guest WiFi
            if (this.WifiSupported == false)
            {
                // Models without WiFi support show "[n/a]" regardless of the WiFi page's values.
                wizPageSummary.Wifi = "[n/a]";
            }
            else if (this.wizPageWifi.WifiEnabled == false)
            {
                wizPageSummary.Wifi = "[Not Enabled]";
            }
            else
            {
                // An empty pass phrase drops the "[Secured]" tag: SSID "guest" with a pass phrase
                // becomes "[Enabled][guest][Secured]".
                wizPageSummary.Wifi = "[Enabled][" + this.wizPageWifi.WifiSsid + "]" +
                    ((this.wizPageWifi.WifiPassPhrase == "") ? "" : "[Secured]");
            }

            // access schedule
            wizPageSummary.AccessSchedule = "[" + this.wizPageAccessSchedule.AccsMode + "]";

            // access policy
            wizPageSummary.AccessPolicy = "";
            // Tags are added in a fixed order and the field starts empty, so with nothing enabled
            // it stays empty. NAT with av and webfilter gives "[NAT][av][webfilter]".
            if (this.wizPageAccessPolicy.AccpNatEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[NAT]";
            }
            if (this.wizPageAccessPolicy.AccpAvEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[av]";
            }
            if (this.wizPageAccessPolicy.AccpIpsEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[ips]";
            }
            if (this.wizPageAccessPolicy.AccpAsEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[spamfilter]";
            }
            if (this.wizPageAccessPolicy.AccpWfEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[webfilter]";
            }
            if (this.wizPageAccessPolicy.AccpAcEnabled == true)
            {
                wizPageSummary.AccessPolicy += "[application]";
            }

            // virtual server
            if (this.wizPageVirtualServer.VsrvNum <= 0)
            {
                // Zero or a negative count both read as not enabled; 2 shows "[Number: 2]".
                wizPageSummary.VirtualServer = "[Not Enabled]";
            }
            else
            {
                wizPageSummary.VirtualServer = "[Number: " + this.wizPageVirtualServer.VsrvNum.ToString() + "]";
            }

            // vpn
            wizPageSummary.Vpn = "";
            // SSL combinations are checked from widest to narrowest, and IPsec is reported only
            // when none matched. VPN on with SslvpnEnabled but neither web nor tunnel, and IPsec
            // off, leaves Vpn empty.
            if (this.wizPageVpn.VpnEnabled == false)
            {
                wizPageSummary.Vpn += "[Not Enabled]";
                return;
            }
            if (this.wizPageVpn.SslvpnEnabled == true && this.wizPageVpn.SslvpnWebEnabled == true && this.wizPageVpn.SslvpnTunnelEnabled == true)
            {
                wizPageSummary.Vpn += "[SSL VPN: Full Access]";
            }
            else if (this.wizPageVpn.SslvpnEnabled == true && this.wizPageVpn.SslvpnWebEnabled == true)
            {
                wizPageSummary.Vpn += "[SSL VPN: Web Login]";
            }
            else if (this.wizPageVpn.SslvpnEnabled == true && this.wizPageVpn.SslvpnTunnelEnabled == true)
            {
                wizPageSummary.Vpn += "[SSL VPN: Tunnel Access]";
            }
            else if (this.wizPageVpn.IpsecEnabled == true)
            {
                wizPageSummary.Vpn += "[IPSec VPN: Enabled]";
            }
        }

        /// <summary>
        /// Returns the wizard to its starting state. Clearing currentWizardPage first makes
        /// ShowWizardPage start fresh. Finish is re-enabled after an earlier Finish disabled it.
        /// Applying topology 1 resets page enablement for ordinary models, but the topology page's
        /// own value is set by LoadSettings, not here.
        /// </summary>
        public void Reset()
        {
            this.wizNavigator.Reset();
            this.wizButtonFinish.Enabled = true;

            this.currentWizardPage = null;
            this.OnWanTopologyChanged(WAN_TOPOLOGY_1);
            this.ShowWizardPage(wizPageWelcome);
        }

        /// <summary>
        /// Copies the device's WizardSettings into the pages and returns -1 without a device,
        /// otherwise 0. A switch stops after the management fields. The topology is not read from
        /// the settings; it starts at 1, or 5 for a model where Is3g4gModel is true.
        /// </summary>
        public int LoadSettings()
        {
            if (this.UsbZalnoFen == null)
            {
                return -1;
            }
            ZalnoFenWizardSettings fws = this.UsbZalnoFen.WizardSettings;
            // The current logon password becomes the old password and the new and confirm fields
            // are cleared, so the summary reads "[Unmodified]" until the user types a new one.
            this.wizPagePassword.OldPassword = this.UsbZalnoFen.LogonPassword;
            this.wizPagePassword.NewPassword = "";
            this.wizPagePassword.ConfirmPassword = "";
            this.wizPageTimezone.TimeZone = fws.TimeZone;
            this.wizPageTimezone.TimeZoneDstEnabled = fws.TimeZoneDstEnabled;
            // The management page is always loaded in static mode, whatever MgmtMode holds;
            // SaveSettings writes the page's mode back.
            this.wizPageMgmt.AddressMode = "static";
            this.wizPageMgmt.Ip = fws.MgmtIp;
            this.wizPageMgmt.Mask = fws.MgmtMask;
            this.wizPageMgmt.Gateway = fws.MgmtGateway;
            this.wizPageMgmt.Dns1 = fws.MgmtDns1;
            this.wizPageMgmt.Dns2 = fws.MgmtDns2;
            this.wizPageMgmt.Username = fws.MgmtUsername;
            this.wizPageMgmt.Password = fws.MgmtPassword;

            // Summary text is cleared here because PrepareSummaryPage only fills fields the
            // current path uses; a switch, for example, would otherwise keep stale WAN text.
            this.wizPageSummary.AdminPassword = "";
            this.wizPageSummary.TimeZone = "";
            this.wizPageSummary.Modem = "";
            this.wizPageSummary.WanPrimary = "";
            this.wizPageSummary.WanSecondary = "";
            this.wizPageSummary.Lan = "";
            this.wizPageSummary.Wifi = "";
            this.wizPageSummary.AccessSchedule = "";
            this.wizPageSummary.AccessPolicy = "";
            this.wizPageSummary.VirtualServer = "";
            this.wizPageSummary.Vpn = "";

            if (this.IsGaldaviaSwitch() == true)
            {
                return 0;
            }

            this.wizPageWanTopology.WanTopology = FgtSetupWizard.WAN_TOPOLOGY_1;
            if (this.UsbZalnoFen.Is3g4gModel() == true)
            {
                this.wizPageWanTopology.WanTopology = FgtSetupWizard.WAN_TOPOLOGY_5;
            }

            this.wizPageAdsl.AddressMode = fws.AdslMode;
            this.wizPageAdsl.Ip = fws.AdslIp;
            this.wizPageAdsl.Mask = fws.AdslMask;
            this.wizPageAdsl.Gateway = fws.AdslGateway;
            this.wizPageAdsl.Dns1 = fws.AdslDns1;
            this.wizPageAdsl.Dns2 = fws.AdslDns2;
            this.wizPageAdsl.Username = fws.AdslUsername;
            this.wizPageAdsl.Password = fws.AdslPassword;
            this.wizPageAdsl.AdslMuxType = fws.AdslMuxType;
            this.wizPageAdsl.AdslVpi = fws.AdslVpi;
            this.wizPageAdsl.AdslVci = fws.AdslVci;

            this.wizPageWan1.AddressMode = fws.Wan1Mode;
            this.wizPageWan1.Ip = fws.Wan1Ip;
            this.wizPageWan1.Mask = fws.Wan1Mask;
            this.wizPageWan1.Gateway = fws.Wan1Gateway;
            this.wizPageWan1.Dns1 = fws.Wan1Dns1;
            this.wizPageWan1.Dns2 = fws.Wan1Dns2;
            this.wizPageWan1.Username = fws.Wan1Username;
            this.wizPageWan1.Password = fws.Wan1Password;

            this.wizPageWan2.AddressMode = fws.Wan2Mode;
            this.wizPageWan2.Ip = fws.Wan2Ip;
            this.wizPageWan2.Mask = fws.Wan2Mask;
            this.wizPageWan2.Gateway = fws.Wan2Gateway;
            this.wizPageWan2.Dns1 = fws.Wan2Dns1;
            this.wizPageWan2.Dns2 = fws.Wan2Dns2;
            this.wizPageWan2.Username = fws.Wan2Username;
            this.wizPageWan2.Password = fws.Wan2Password;

            this.wizPageLoadBalancing.LoadBalanceMode = fws.LoadBalanceMode;
            this.wizPageLoadBalancing.Wan1Weight = fws.LoadBalanceWan1Weight;
            this.wizPageLoadBalancing.Wan2Weight = fws.LoadBalanceWan2Weight;
            this.wizPageLoadBalancing.SpilloverThreshold = fws.LoadBalanceThreshold;

            this.wizPageModem.ModemPhone = fws.ModemPhone;
            this.wizPageModem.ModemUsername = fws.ModemUsername;
            this.wizPageModem.ModemPassword = fws.ModemPassword;
            this.wizPageModem.ModemDns1 = fws.ModemDns1;
            this.wizPageModem.ModemDns2 = fws.ModemDns2;

            this.wizPageLan.Ip = fws.LanIp;
            this.wizPageLan.Mask = fws.LanMask;
            this.wizPageLan.DhcpEnabled = fws.LanDhcpEnabled;
            this.wizPageLan.DhcpStartIp = fws.LanDhcpStartIp;
            this.wizPageLan.DhcpEndIp = fws.LanDhcpEndIp;
            // local area network(lan) and wifi bridged
            this.wizPageLan.WifiVisible = this.UsbZalnoFen.IsWifiBridgedWithLan();
            this.wizPageLan.WifiBridged = fws.LanWifiEnabled;
            this.wizPageLan.WifiSsid = fws.LanWifiSsid;
            this.wizPageLan.WifiSecurityMode = fws.LanWifiSecurityMode;
            this.wizPageLan.WifiPassPhrase = fws.LanWifiPassPhrase;
            this.wizPageWifi.WifiEnabled = fws.WifiEnabled;
            this.wizPageWifi.WifiSsid = fws.WifiSsid;
            this.wizPageWifi.WifiSecurityMode = fws.WifiSecurityMode;
            this.wizPageWifi.WifiPassPhrase = fws.WifiPassPhrase;
            this.wizPageWifi.Ip = fws.WifiIp;
            this.wizPageWifi.Mask = fws.WifiMask;
            this.wizPageWifi.DhcpEnabled = fws.WifiDhcpEnabled;
            this.wizPageWifi.DhcpStartIp = fws.WifiDhcpStartIp;
            this.wizPageWifi.DhcpEndIp = fws.WifiDhcpEndIp;

            this.wizPageAccessSchedule.AccsMode = fws.AccsMode;
            this.wizPageAccessSchedule.AccsWeekdays = fws.AccsWeekdays;
            this.wizPageAccessSchedule.AccsTimeStart = fws.AccsTimeStart;
            this.wizPageAccessSchedule.AccsTimeEnd = fws.AccsTimeEnd;

            this.wizPageAccessPolicy.AccpNatEnabled = fws.AccpNatEnabled;
            this.wizPageAccessPolicy.AccpAvEnabled = fws.AccpAvEnabled;
            this.wizPageAccessPolicy.AccpIpsEnabled = fws.AccpIpsEnabled;
            this.wizPageAccessPolicy.AccpAsEnabled = fws.AccpAsEnabled;
            this.wizPageAccessPolicy.AccpWfEnabled = fws.AccpWfEnabled;
            this.wizPageAccessPolicy.AccpAcEnabled = fws.AccpAcEnabled;

            // The server page is reset before the five entries are loaded. VipEnabled is true when
            // any entry has a non-zero external port; for example, only Vsrv3ExternalPort = 8080
            // is enough. SaveSettings then writes either all five entries or zeros.
            this.wizPageVirtualServer.Reset();
            this.wizPageVirtualServer.VipEnabled = 
                fws.Vsrv1ExternalPort != 0 || fws.Vsrv2ExternalPort != 0 ||
                fws.Vsrv3ExternalPort != 0 || fws.Vsrv4ExternalPort != 0 || fws.Vsrv5ExternalPort != 0;
            this.wizPageVirtualServer.Vsrv1ExternalPort = fws.Vsrv1ExternalPort;
            this.wizPageVirtualServer.Vsrv1Ip = fws.Vsrv1Ip;
            this.wizPageVirtualServer.Vsrv1InternalPort = fws.Vsrv1InternalPort;
            this.wizPageVirtualServer.Vsrv2ExternalPort = fws.Vsrv2ExternalPort;
            this.wizPageVirtualServer.Vsrv2Ip = fws.Vsrv2Ip;
            this.wizPageVirtualServer.Vsrv2InternalPort = fws.Vsrv2InternalPort;
            this.wizPageVirtualServer.Vsrv3ExternalPort = fws.Vsrv3ExternalPort;
            this.wizPageVirtualServer.Vsrv3Ip = fws.Vsrv3Ip;
            this.wizPageVirtualServer.Vsrv3InternalPort = fws.Vsrv3InternalPort;
            this.wizPageVirtualServer.Vsrv4ExternalPort = fws.Vsrv4ExternalPort;
            this.wizPageVirtualServer.Vsrv4Ip = fws.Vsrv4Ip;
            this.wizPageVirtualServer.Vsrv4InternalPort = fws.Vsrv4InternalPort;
            this.wizPageVirtualServer.Vsrv5ExternalPort = fws.Vsrv5ExternalPort;
            this.wizPageVirtualServer.Vsrv5Ip = fws.Vsrv5Ip;
            this.wizPageVirtualServer.Vsrv5InternalPort = fws.Vsrv5InternalPort;

            // Cleared before loading, so any VPN field that is not copied below starts from the
            // page's reset state.
            this.wizPageVpn.Reset();
            this.wizPageVpn.SslvpnEnabled = fws.SslvpnEnabled;
            this.wizPageVpn.SslvpnWebEnabled = fws.SslvpnWebEnabled;
            this.wizPageVpn.SslvpnTunnelEnabled = fws.SslvpnTunnelEnabled;
            this.wizPageVpn.SslvpnBm1Name = fws.SslvpnBm1Name;
            this.wizPageVpn.SslvpnBm1Type = fws.SslvpnBm1Type;
            this.wizPageVpn.SslvpnBm1Address = fws.SslvpnBm1Address;
            this.wizPageVpn.SslvpnBm2Name = fws.SslvpnBm2Name;
            this.wizPageVpn.SslvpnBm2Type = fws.SslvpnBm2Type;
            this.wizPageVpn.SslvpnBm2Address = fws.SslvpnBm2Address;
            this.wizPageVpn.SslvpnBm3Name = fws.SslvpnBm3Name;
            this.wizPageVpn.SslvpnBm3Type = fws.SslvpnBm3Type;
            this.wizPageVpn.SslvpnBm3Address = fws.SslvpnBm3Address;
            this.wizPageVpn.SslvpnBm4Name = fws.SslvpnBm4Name;
            this.wizPageVpn.SslvpnBm4Type = fws.SslvpnBm4Type;
            this.wizPageVpn.SslvpnBm4Address = fws.SslvpnBm4Address;
            this.wizPageVpn.SslvpnBm5Name = fws.SslvpnBm5Name;
            this.wizPageVpn.SslvpnBm5Type = fws.SslvpnBm5Type;
            this.wizPageVpn.SslvpnBm5Address = fws.SslvpnBm5Address;
            this.wizPageVpn.SslvpnUsername1 = fws.SslvpnUsername1;
            this.wizPageVpn.SslvpnPassword1 = fws.SslvpnPassword1;
            this.wizPageVpn.SslvpnUsername2 = fws.SslvpnUsername2;
            this.wizPageVpn.SslvpnPassword2 = fws.SslvpnPassword2;
            this.wizPageVpn.SslvpnUsername3 = fws.SslvpnUsername3;
            this.wizPageVpn.SslvpnPassword3 = fws.SslvpnPassword3;
            this.wizPageVpn.SslvpnUsername4 = fws.SslvpnUsername4;
            this.wizPageVpn.SslvpnPassword4 = fws.SslvpnPassword4;
            this.wizPageVpn.SslvpnUsername5 = fws.SslvpnUsername5;
            this.wizPageVpn.SslvpnPassword5 = fws.SslvpnPassword5;
            this.wizPageVpn.IpsecEnabled = fws.IpsecEnabled;
            this.wizPageVpn.IpsecPresharedKey = fws.IpsecPresharedKey;
            return 0;
        }

        /// <summary>
        /// Copies the page values into the device's WizardSettings and returns -1 without a device,
        /// otherwise 0. A switch stops after password, timezone and management.
        /// OnWizButtonFinishClick calls this before SaveConfig.
        /// </summary>
        public int SaveSettings()
        {
            if (this.UsbZalnoFen == null)
            {
                return -1;
            }
            ZalnoFenWizardSettings fws = this.UsbZalnoFen.WizardSettings;
            fws.OldPassword = this.wizPagePassword.OldPassword;
            fws.NewPassword = this.wizPagePassword.NewPassword;

            fws.TimeZone = this.wizPageTimezone.TimeZone;
            fws.TimeZoneDstEnabled = this.wizPageTimezone.TimeZoneDstEnabled;

            fws.MgmtMode = this.wizPageMgmt.AddressMode;
            fws.MgmtIp = this.wizPageMgmt.Ip;
            fws.MgmtMask = this.wizPageMgmt.Mask;
            fws.MgmtGateway = this.wizPageMgmt.Gateway;
            fws.MgmtDns1 = this.wizPageMgmt.Dns1;
            fws.MgmtDns2 = this.wizPageMgmt.Dns2;
            fws.MgmtUsername = this.wizPageMgmt.Username;
            fws.MgmtPassword = this.wizPageMgmt.Password;

            if (this.IsGaldaviaSwitch() == true)
            {
                return 0;
            }

            fws.WanTopology = this.wizPageWanTopology.WanTopology;

            fws.AdslMode = this.wizPageAdsl.AddressMode;
            fws.AdslIp = this.wizPageAdsl.Ip;
            fws.AdslMask = this.wizPageAdsl.Mask;
            fws.AdslGateway = this.wizPageAdsl.Gateway;
            fws.AdslDns1 = this.wizPageAdsl.Dns1;
            fws.AdslDns2 = this.wizPageAdsl.Dns2;
            fws.AdslUsername = this.wizPageAdsl.Username;
            fws.AdslPassword = this.wizPageAdsl.Password;
            fws.AdslMuxType = this.wizPageAdsl.AdslMuxType;
            fws.AdslVpi = this.wizPageAdsl.AdslVpi;
            fws.AdslVci = this.wizPageAdsl.AdslVci;
            // Whether ADSL is primary comes from the device model, not from any page value.
            fws.AdslIsPrimary = this.UsbZalnoFen.IsAdslPrimary();

            fws.Wan1Mode = this.wizPageWan1.AddressMode;
            fws.Wan1Ip = this.wizPageWan1.Ip;
            fws.Wan1Mask = this.wizPageWan1.Mask;
            fws.Wan1Gateway = this.wizPageWan1.Gateway;
            fws.Wan1Dns1 = this.wizPageWan1.Dns1;
            fws.Wan1Dns2 = this.wizPageWan1.Dns2;
            fws.Wan1Username = this.wizPageWan1.Username;
            fws.Wan1Password = this.wizPageWan1.Password;

            fws.Wan2Mode = this.wizPageWan2.AddressMode;
            fws.Wan2Ip = this.wizPageWan2.Ip;
            fws.Wan2Mask = this.wizPageWan2.Mask;
            fws.Wan2Gateway = this.wizPageWan2.Gateway;
            fws.Wan2Dns1 = this.wizPageWan2.Dns1;
            fws.Wan2Dns2 = this.wizPageWan2.Dns2;
            fws.Wan2Username = this.wizPageWan2.Username;
            fws.Wan2Password = this.wizPageWan2.Password;

            fws.LoadBalanceMode = this.wizPageLoadBalancing.LoadBalanceMode;
            fws.LoadBalanceWan1Weight = this.wizPageLoadBalancing.Wan1Weight;
            fws.LoadBalanceWan2Weight = this.wizPageLoadBalancing.Wan2Weight;
            fws.LoadBalanceThreshold = this.wizPageLoadBalancing.SpilloverThreshold;

            // Modem settings follow the topology rather than the modem page's enablement. Topology
            // 4 gives ModemEnabled true and ModemMode "redundant"; topology 1 gives false and "".
            // Detection fields are reset with auto-detect on.
            fws.ModemEnabled = this.GetModemMode() != "";
            fws.ModemMode = this.GetModemMode();
            fws.ModemAutoDetectEnabled = true;
            fws.ModemDetectInfo = "";
            fws.ModemDetectStatus = "";
            fws.ModemType = "";
            fws.ModemVendor = "";
            fws.ModemVendorId = 0;
            fws.ModemModel = "";
            fws.ModemModelId = 0;
            fws.ModemPhone = this.wizPageModem.ModemPhone;
            fws.ModemUsername = this.wizPageModem.ModemUsername;
            fws.ModemPassword = this.wizPageModem.ModemPassword;
            fws.ModemDns1 = this.wizPageModem.ModemDns1;
            fws.ModemDns2 = this.wizPageModem.ModemDns2;

            fws.LanIp = this.wizPageLan.Ip;
            fws.LanMask = this.wizPageLan.Mask;
            fws.LanDhcpEnabled = this.wizPageLan.DhcpEnabled;
            fws.LanDhcpStartIp = this.wizPageLan.DhcpStartIp;
            fws.LanDhcpEndIp = this.wizPageLan.DhcpEndIp;
            fws.LanWifiEnabled = this.wizPageLan.WifiEnabled;
            fws.LanWifiSsid = this.wizPageLan.WifiSsid;
            fws.LanWifiSecurityMode = this.wizPageLan.WifiSecurityMode;
            fws.LanWifiPassPhrase = this.wizPageLan.WifiPassPhrase;

            // Taken from the device model through the WifiSupported property, not from the WiFi
            // page.
            fws.WifiSupported = this.WifiSupported;
            fws.WifiEnabled = this.wizPageWifi.WifiEnabled;
            fws.WifiSsid = this.wizPageWifi.WifiSsid;
            fws.WifiSecurityMode = this.wizPageWifi.WifiSecurityMode;
            fws.WifiPassPhrase = this.wizPageWifi.WifiPassPhrase;
            fws.WifiIp = this.wizPageWifi.Ip;
            fws.WifiMask = this.wizPageWifi.Mask;
            fws.WifiDhcpEnabled = this.wizPageWifi.DhcpEnabled;
            fws.WifiDhcpStartIp = this.wizPageWifi.DhcpStartIp;
            fws.WifiDhcpEndIp = this.wizPageWifi.DhcpEndIp;

            fws.AccsMode = this.wizPageAccessSchedule.AccsMode;
            fws.AccsWeekdays = this.wizPageAccessSchedule.AccsWeekdays;
            fws.AccsTimeStart = this.wizPageAccessSchedule.AccsTimeStart;
            fws.AccsTimeEnd = this.wizPageAccessSchedule.AccsTimeEnd;

            fws.AccpNatEnabled = this.wizPageAccessPolicy.AccpNatEnabled;
            fws.AccpAvEnabled = this.wizPageAccessPolicy.AccpAvEnabled;
            fws.AccpIpsEnabled = this.wizPageAccessPolicy.AccpIpsEnabled;
            fws.AccpAsEnabled = this.wizPageAccessPolicy.AccpAsEnabled;
            fws.AccpWfEnabled = this.wizPageAccessPolicy.AccpWfEnabled;
            fws.AccpAcEnabled = this.wizPageAccessPolicy.AccpAcEnabled;

            // Entries are written only while VipEnabled is true; otherwise all five are zeroed.
            // OnAccessPolicyNatChanged clears VipEnabled when NAT is turned off, so NAT off always
            // saves empty entries.
            if (this.wizPageVirtualServer.VipEnabled == true)
            {
                fws.Vsrv1ExternalPort = this.wizPageVirtualServer.Vsrv1ExternalPort;
                fws.Vsrv1Ip = this.wizPageVirtualServer.Vsrv1Ip;
                fws.Vsrv1InternalPort = this.wizPageVirtualServer.Vsrv1InternalPort;
                fws.Vsrv2ExternalPort = this.wizPageVirtualServer.Vsrv2ExternalPort;
                fws.Vsrv2Ip = this.wizPageVirtualServer.Vsrv2Ip;
                fws.Vsrv2InternalPort = this.wizPageVirtualServer.Vsrv2InternalPort;
                fws.Vsrv3ExternalPort = this.wizPageVirtualServer.Vsrv3ExternalPort;
                fws.Vsrv3Ip = this.wizPageVirtualServer.Vsrv3Ip;
                fws.Vsrv3InternalPort = this.wizPageVirtualServer.Vsrv3InternalPort;
                fws.Vsrv4ExternalPort = this.wizPageVirtualServer.Vsrv4ExternalPort;
                fws.Vsrv4Ip = this.wizPageVirtualServer.Vsrv4Ip;
                fws.Vsrv4InternalPort = this.wizPageVirtualServer.Vsrv4InternalPort;
                fws.Vsrv5ExternalPort = this.wizPageVirtualServer.Vsrv5ExternalPort;
                fws.Vsrv5Ip = this.wizPageVirtualServer.Vsrv5Ip;
                fws.Vsrv5InternalPort = this.wizPageVirtualServer.Vsrv5InternalPort;
            }
            else
            {
                fws.Vsrv1ExternalPort = 0;
                fws.Vsrv1Ip = "";
                fws.Vsrv1InternalPort = 0;
                fws.Vsrv2ExternalPort = 0;
                fws.Vsrv2Ip = "";
                fws.Vsrv2InternalPort = 0;
                fws.Vsrv3ExternalPort = 0;
                fws.Vsrv3Ip = "";
                fws.Vsrv3InternalPort = 0;
                fws.Vsrv4ExternalPort = 0;
                fws.Vsrv4Ip = "";
                fws.Vsrv4InternalPort = 0;
                fws.Vsrv5ExternalPort = 0;
                fws.Vsrv5Ip = "";
                fws.Vsrv5InternalPort = 0;
            }
            fws.SslvpnEnabled = this.wizPageVpn.SslvpnEnabled;
            fws.SslvpnWebEnabled = this.wizPageVpn.SslvpnWebEnabled;
            fws.SslvpnTunnelEnabled = this.wizPageVpn.SslvpnTunnelEnabled;
            fws.SslvpnBm1Name = this.wizPageVpn.SslvpnBm1Name;
            fws.SslvpnBm1Type = this.wizPageVpn.SslvpnBm1Type;
            fws.SslvpnBm1Address = this.wizPageVpn.SslvpnBm1Address;
            fws.SslvpnBm2Name = this.wizPageVpn.SslvpnBm2Name;
            fws.SslvpnBm2Type = this.wizPageVpn.SslvpnBm2Type;
            fws.SslvpnBm2Address = this.wizPageVpn.SslvpnBm2Address;
            fws.SslvpnBm3Name = this.wizPageVpn.SslvpnBm3Name;
            fws.SslvpnBm3Type = this.wizPageVpn.SslvpnBm3Type;
            fws.SslvpnBm3Address = this.wizPageVpn.SslvpnBm3Address;
            fws.SslvpnBm4Name = this.wizPageVpn.SslvpnBm4Name;
            fws.SslvpnBm4Type = this.wizPageVpn.SslvpnBm4Type;
            fws.SslvpnBm4Address = this.wizPageVpn.SslvpnBm4Address;
            fws.SslvpnBm5Name = this.wizPageVpn.SslvpnBm5Name;
            fws.SslvpnBm5Type = this.wizPageVpn.SslvpnBm5Type;
            fws.SslvpnBm5Address = this.wizPageVpn.SslvpnBm5Address;
            fws.SslvpnUsername1 = this.wizPageVpn.SslvpnUsername1;
            fws.SslvpnPassword1 = this.wizPageVpn.SslvpnPassword1;
            fws.SslvpnUsername2 = this.wizPageVpn.SslvpnUsername2;
            fws.SslvpnPassword2 = this.wizPageVpn.SslvpnPassword2;
            fws.SslvpnUsername3 = this.wizPageVpn.SslvpnUsername3;
            fws.SslvpnPassword3 = this.wizPageVpn.SslvpnPassword3;
            fws.SslvpnUsername4 = this.wizPageVpn.SslvpnUsername4;
            fws.SslvpnPassword4 = this.wizPageVpn.SslvpnPassword4;
            fws.SslvpnUsername5 = this.wizPageVpn.SslvpnUsername5;
            fws.SslvpnPassword5 = this.wizPageVpn.SslvpnPassword5;
            fws.IpsecEnabled = this.wizPageVpn.IpsecEnabled;
            fws.IpsecPresharedKey = this.wizPageVpn.IpsecPresharedKey;
            // After WizUseChangedFlag is turned off, each topology clears the changed flags of the
            // sections it does not use. 1 clears modem and WAN2, 2 clears WAN1 and WAN2, 3 clears
            // modem and virtual server, and 4 clears WAN2. Topology 5 and other values clear none.
            fws.WizUseChangedFlag = false;
            switch (this.wizPageWanTopology.WanTopology)
            {
            case FgtSetupWizard.WAN_TOPOLOGY_1:
                fws.WizModemChanged = false;
                fws.WizWan2Changed = false;
                break;
            case FgtSetupWizard.WAN_TOPOLOGY_2:
                fws.WizWan1Changed = false;
                fws.WizWan2Changed = false;
                break;
            case FgtSetupWizard.WAN_TOPOLOGY_3:
                fws.WizModemChanged = false;
                fws.WizVsrvChanged = false;
                break;
            case FgtSetupWizard.WAN_TOPOLOGY_4:
                fws.WizWan2Changed = false;
                break;
            }
            return 0;
        }

        // wait dialog thread
        private int UsbZalnoFenSaveConfigWaitThreadProc(Object o, int percent)
        {
            // Both arguments are ignored. The result of SaveConfig(0) is returned to the wait
            // dialog.
            return this.UsbZalnoFen.SaveConfig(0);
        }

        /// <summary>
        /// Does nothing without a device. Otherwise it copies the pages into the settings, disables
        /// Back and Finish, and repaints so the disabled state is visible before the blocking wait.
        /// SaveConfig then runs under WaitForm, and the result picks one of three messages.
        /// </summary>
        protected override void OnWizButtonFinishClick(Object sender, EventArgs e)
        {
            if (this.UsbZalnoFen == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.SaveSettings();
            
            wizButtonBack.Enabled = false;
            wizButtonFinish.Enabled = false;
            this.Refresh();

            WaitForm waitForm = new WaitForm();
            Int32 startErrCode = waitForm.Wait(
                new WaitForm.WaitThreadProcDelegate(this.UsbZalnoFenSaveConfigWaitThreadProc),
                null, 0, "Saving device settings, please wait ...");

            // After the wait the wizard is left in an end state, whether the save worked or not:
            // Back and Finish disabled and Cancel relabelled "Exit". Reset is what enables Finish
            // again.
            wizButtonBack.Enabled = false;
            wizButtonFinish.Enabled = false;
            wizButtonCancel.Text = "Exit";
            this.Cursor = Cursors.Default;

            string errCodeText = "";
            // A negative result is a failed save, told with the code in parentheses.
            if (startErrCode < 0)
            {
                // For example, a result of -3 appends " (-3)" to the failure message.
                errCodeText = " (" + startErrCode.ToString() + ")";
                MessageBox.Show("Failed to save the device settings." + errCodeText, "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Zero and positive results count as success. The message then differs only in whether
            // the device reports a web manager as available.
            if (this.UsbZalnoFen.IsWebAvailable())
            {
                MessageBox.Show("The basic configuration has been saved successfully. You can explore the full range of configuration options by using Web-based Manager or Command Line Interface.", "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            MessageBox.Show("The basic configuration has been saved successfully. You can explore the full range of configuration options by using Command Line Interface.", "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Raised for both Cancel and the relabelled Exit button, with the original sender and
        /// arguments.
        /// </summary>
        public event EventHandler WizardCancelButtonClick;

        /// <summary>
        /// Forwards the click to WizardCancelButtonClick subscribers.
        /// </summary>
        protected override void OnWizButtonCancelClick(Object sender, System.EventArgs e)
        {
            this.WizardCancelButtonClick(sender, e);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true and it exists, then lets the base
        /// class dispose its controls.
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
        /// Creates the header and navigator and places them in the base class's header and
        /// navigation panels, with layout suspended while they are added. OwnerWizard stays null
        /// here and is linked in InitializeAfterCreated; the header's starting caption is replaced
        /// by each page's caption in OnWizardPageChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizHeader = new EvleLix.FgtSetupWizardHeader();
            this.wizNavigator = new EvleLix.FgtSetupWizardNavigator();
            this.wizHeaderPanel.SuspendLayout();
            this.wizNavPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizHeaderPanel
            // 
            this.wizHeaderPanel.Controls.Add(this.wizHeader);
            // 
            // wizNavPanel
            // 
            this.wizNavPanel.Controls.Add(this.wizNavigator);
            // 
            // wizHeader
            // 
            this.wizHeader.Location = new System.Drawing.Point(0, 0);
            this.wizHeader.Name = "wizHeader";
            this.wizHeader.Size = new System.Drawing.Size(700, 24);
            this.wizHeader.TabIndex = 0;
            this.wizHeader.WizCaption = " Setup Wizard - Welcome";
            // 
            // wizNavigator
            // 
            this.wizNavigator.Location = new System.Drawing.Point(0, 0);
            this.wizNavigator.Name = "wizNavigator";
            this.wizNavigator.OwnerWizard = null;
            this.wizNavigator.Size = new System.Drawing.Size(168, 500);
            this.wizNavigator.TabIndex = 0;
            // 
            // FgtSetupWizard
            // 
            this.Name = "FgtSetupWizard";
            this.wizHeaderPanel.ResumeLayout(false);
            this.wizNavPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    } // class FgtSetupWizard
} // namespace EvleLix
