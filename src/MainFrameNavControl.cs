/*
 * Stacks four top-level navigation panes in one panel and passes bar clicks up to the
 * MainFrameControl set in GuiController. Devices are added, removed and looked up in the console
 * pane when they report being a serial console device, and in the device pane otherwise.
 * Highlighting is pushed to every pane so that only the chosen bar stays lit. The NavID constants
 * nest by digits: 2110 sits under 2100, which sits under 2000.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	public class MainFrameNavControl : FsguiControl
	{
		/// <summary>
		/// Zero is the NavID a bar has until one is assigned.
		/// </summary>
		public const int NAVID_NULL = 0;
		public const int NAVID_FORTIGUARD = 1000;
		public const int NAVID_FORTIGUARD_FIRMWARE = 1100;
		public const int NAVID_DEVICE = 2000;
		public const int NAVID_DEVICE_ZALNOFEN = 2100;
		public const int NAVID_DEVICE_ZALNOFEN_WEB = 2110;
		public const int NAVID_DEVICE_ZALNOFEN_CLI = 2120;
		public const int NAVID_DEVICE_ZALNOFEN_WIZ = 2130;
		public const int NAVID_CONSOLE = 3000;
		public const int NAVID_CONSOLE_ZALNOFEN = 3100;
		public const int NAVID_TOOLS = 4000;
		public const int NAVID_TOOLS_WATERMARK = 4100;
		public const int NAVID_TOOLS_FORTICAMERA = 4200;

		/// <summary>
		/// Must be set before any click arrives, because OnNavBarClicked calls through it without a
		/// null check.
		/// </summary>
		private MainFrameControl guiController;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MainFrameNavPaneGaldaviaGuard navPaneGaldaviaGuard;
		private MainFrameNavPaneDevice navPaneDevice;
		private MainFrameNavPaneConsole navPaneConsole;
		private MainFrameNavPaneTools navPaneTools;
		private FsguiPanel navLine2;

		#region Constructor, Destructor, Initialization

		public MainFrameNavControl()
		{
			InitializeComponent();
			InitializeAfterCreated();
		}

		/// <summary>
		/// Runs after InitializeComponent because the designer leaves every pane with NavID 0 and
		/// no NavControl; the console pane stays hidden until a console device is added.
		/// </summary>
		private void InitializeAfterCreated()
		{
			AddNavPane(navPaneGaldaviaGuard, NAVID_FORTIGUARD);
			AddNavPane(navPaneDevice, NAVID_DEVICE);
			AddNavPane(navPaneConsole, NAVID_CONSOLE);
			AddNavPane(navPaneTools, NAVID_TOOLS);

			navPaneConsole.Visible = false;
		}

		#endregion

		#region Properties, Access Methods

		public MainFrameControl GuiController
		{
			get { return guiController; }
			set { guiController = value; }
		}

		public MainFrameNavPane NavPaneDevice
		{
			get { return navPaneDevice; }
		}

		/// <summary>
		/// A null NavPaneParent makes each of these panes a root, so clicks bubbling up through
		/// OnChildNavBarClick stop here and reach OnNavBarClicked.
		/// </summary>
		private void AddNavPane(MainFrameNavPane navPane, int navID)
		{
			if (navPane != null)
			{
				navPane.NavID = navID;
				navPane.NavControl = this;
				navPane.NavPaneParent = null;
			}
		}

		public void OnNavBarClicked(MainFrameNavBar navBar)
		{
			GuiController.OnNavBarClicked(navBar);
		}

		public void AddZalnoFen(ZalnoFen fgt)
		{
			if (fgt.IsSerialConsoleDevice())
			{
				navPaneConsole.AddZalnoFen(fgt);
				// Visibility follows the count after every add or remove, while the device pane
				// stays visible even when empty.
				navPaneConsole.Visible = navPaneConsole.ZalnoFenCount > 0;
			}
			else
			{
				navPaneDevice.AddZalnoFen(fgt);
			}
		}

		public void RemoveZalnoFen(ZalnoFen fgt)
		{
			if (fgt.IsSerialConsoleDevice())
			{
				// Removing a device that was never added changes nothing.
				navPaneConsole.RemoveZalnoFen(fgt);
				navPaneConsole.Visible = navPaneConsole.ZalnoFenCount > 0;
			}
			else
			{
				navPaneDevice.RemoveZalnoFen(fgt);
			}
		}

		/// <summary>
		/// return the pane of the given device.
		/// </summary>
		public MainFrameNavPaneZalnoFen GetZalnoFenNavPane(ZalnoFen fgt)
		{
			// A null device gives null, so GetZalnoFenNavBar also returns null.
			if (fgt == null)
			{
				return null;
			}

			// A device must give the same IsSerialConsoleDevice answer as when it was added, or
			// the lookup searches the other pane and returns null.
			if (fgt.IsSerialConsoleDevice())
			{
				return navPaneConsole.GetZalnoFenNavPane(fgt);
			}
			else
			{
				return navPaneDevice.GetZalnoFenNavPane(fgt);
			}
		}

		/// <summary>
		/// Highlight the passed navBar, de-highlight all other navBars
		/// </summary>
		/// <param name="navBar">The navBar to be hightlighted</param>
		public void HighlightNavBar(MainFrameNavBar navBar)
		{
			if (navBar == null)
				return;

			// Every pane clears its bars that differ from navBar, so asking all four leaves at
			// most that one bar lit; a null argument keeps the current highlight.
			navPaneGaldaviaGuard.HighlightNavBar(navBar);
			navPaneDevice.HighlightNavBar(navBar);
			navPaneConsole.HighlightNavBar(navBar);
			navPaneTools.HighlightNavBar(navBar);
		}

		/// <summary>
		/// Get the navigation bar for specific ZalnoFen
		/// </summary>
		/// <param name="fgt">the ZalnoFen device</param>
		/// <param name="navID">The navigation link ID</param>
		/// <returns>the navigation bar</returns>
		public MainFrameNavBar GetZalnoFenNavBar(ZalnoFen fgt, int navID)
		{
			MainFrameNavPaneZalnoFen pane = GetZalnoFenNavPane(fgt);
			if (pane == null)
				return null;

			// The row pane finds its own link bar, for example the one with
			// NAVID_DEVICE_ZALNOFEN_WEB.
			return pane.GetNavBar(navID);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.navPaneGaldaviaGuard = new MainFrameNavPaneGaldaviaGuard();
			this.navPaneDevice = new MainFrameNavPaneDevice();
			this.navPaneConsole = new MainFrameNavPaneConsole();
			this.navPaneTools = new MainFrameNavPaneTools();
			this.navLine2 = new FsguiPanel();
			this.navLine2.SuspendLayout();
			this.SuspendLayout();
			// 
			// navPaneGaldaviaGuard
			// 
			this.navPaneGaldaviaGuard.Dock = System.Windows.Forms.DockStyle.Top;
			this.navPaneGaldaviaGuard.Location = new System.Drawing.Point(0, 0);
			this.navPaneGaldaviaGuard.Name = "navPaneGaldaviaGuard";
			this.navPaneGaldaviaGuard.NavControl = null;
			this.navPaneGaldaviaGuard.NavID = 0;
			this.navPaneGaldaviaGuard.NavLineVisible = false;
			this.navPaneGaldaviaGuard.NavPaneParent = null;
			this.navPaneGaldaviaGuard.Size = new System.Drawing.Size(386, 51);
			this.navPaneGaldaviaGuard.TabIndex = 2;
			// 
			// navPaneDevice
			// 
			this.navPaneDevice.Dock = System.Windows.Forms.DockStyle.Top;
			this.navPaneDevice.Location = new System.Drawing.Point(0, 51);
			this.navPaneDevice.Name = "navPaneDevice";
			this.navPaneDevice.NavControl = null;
			this.navPaneDevice.NavID = 0;
			this.navPaneDevice.NavLineVisible = true;
			this.navPaneDevice.NavPaneParent = null;
			this.navPaneDevice.Size = new System.Drawing.Size(386, 29);
			this.navPaneDevice.TabIndex = 1;
			// 
			// navPaneConsole
			// 
			this.navPaneConsole.Dock = System.Windows.Forms.DockStyle.Top;
			this.navPaneConsole.Location = new System.Drawing.Point(0, 80);
			this.navPaneConsole.Name = "navPaneConsole";
			this.navPaneConsole.NavControl = null;
			this.navPaneConsole.NavID = 0;
			this.navPaneConsole.NavLineVisible = true;
			this.navPaneConsole.NavPaneParent = null;
			this.navPaneConsole.Size = new System.Drawing.Size(386, 29);
			this.navPaneConsole.TabIndex = 3;
			// 
			// navPaneTools
			// 
			this.navPaneTools.Dock = System.Windows.Forms.DockStyle.Top;
			this.navPaneTools.Location = new System.Drawing.Point(0, 109);
			this.navPaneTools.Name = "navPaneTools";
			this.navPaneTools.NavControl = null;
			this.navPaneTools.NavID = 0;
			this.navPaneTools.NavLineVisible = true;
			this.navPaneTools.NavPaneParent = null;
			this.navPaneTools.Size = new System.Drawing.Size(386, 79);
			this.navPaneTools.TabIndex = 4;
			// 
			// navLine2
			// 
			this.navLine2.Controls.Add(this.navPaneTools);
			this.navLine2.Controls.Add(this.navPaneConsole);
			this.navLine2.Controls.Add(this.navPaneDevice);
			this.navLine2.Controls.Add(this.navPaneGaldaviaGuard);
			this.navLine2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLine2.Location = new System.Drawing.Point(0, 0);
			this.navLine2.Name = "navLine2";
			this.navLine2.Size = new System.Drawing.Size(386, 425);
			this.navLine2.TabIndex = 0;
			// 
			// MainFrameNavControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.Controls.Add(this.navLine2);
			this.Name = "MainFrameNavControl";
			this.Size = new System.Drawing.Size(386, 425);
			this.navLine2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
