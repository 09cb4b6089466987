/*
 * Base for a navigation section: a header bar, a separator image and a navPanel holding child bars
 * or nested panes. Panes form a tree through NavPaneParent; a click on any bar climbs to the root
 * pane, which hands it to its NavControl. Subclasses add rows with AddChildNavBar and light one
 * bar with HighlightChildNavBars.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	public class MainFrameNavPane : FsguiControl
	{
		private MainFrameNavControl navControl;
		private MainFrameNavPane navPaneParent;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected MainFrameNavBar navBar;
		protected FsguiPanel navPanel;
		private System.Windows.Forms.PictureBox navLine;

		#region Initialization, Destruction

		public MainFrameNavPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitializeAfterCreated();
		}

		private void InitializeAfterCreated()
		{
			// The designer leaves the header with no pane and Primary false; this makes its clicks
			// go through OnNavBarClick.
			navBar.NavPane = this;
			navBar.Primary = true;
		}

		#endregion

		#region Access Methods and Properties

		public virtual MainFrameNavControl NavControl
		{
			get { return navControl; }
			set { navControl = value; }
		}

		public MainFrameNavPane NavPaneParent
		{
			get { return navPaneParent; }
			set { navPaneParent = value; }
		}

		public bool NavLineVisible
		{
			get { return navLine.Visible; }
			set { navLine.Visible = value; }
		}

		public MainFrameNavBar NavBar
		{
			get { return navBar; }
		}

		/// <summary>
		/// The pane keeps no ID of its own; it reads and writes its header bar's.
		/// </summary>
		public int NavID
		{
			get { return navBar.NavID; }
			set { navBar.NavID = value;  }
		}

		public void OnNavBarClick(MainFrameNavBar navBar)
		{
			// A header click on a nested pane is passed to the parent as a child click.
			if (NavPaneParent != null)
			{
				NavPaneParent.OnChildNavBarClick(navBar);
				return;
			}

			if (NavControl != null)
			{
				NavControl.OnNavBarClicked(navBar);
			}
		}

		public void OnChildNavBarClick(MainFrameNavBar navBar)
		{
			// A child bar in a device row climbs from the row pane to its parent pane and then to
			// NavControl; a root pane with no NavControl drops the click.
			if (NavPaneParent != null)
			{
				NavPaneParent.OnChildNavBarClick(navBar);
				return;
			}

			if (NavControl != null)
			{
				NavControl.OnNavBarClicked(navBar);
			}
		}

		/// <summary>
		/// Adds a child bar below the ones added before. Its clicks climb the panes through
		/// OnChildNavBarClick.
		/// </summary>
		protected MainFrameNavBar AddChildNavBar(string text, int navID)
		{
			MainFrameNavBar childBar = new MainFrameNavBar();
			childBar.NavPane = this;
			childBar.Primary = false;
			childBar.NavID = navID;
			childBar.Dock = DockStyle.Top;
			childBar.TextLabel.Font = MainFrameForm.FontNavH3;
			childBar.TextLabel.ForeColor = MainFrameForm.ColorNavH3;
			childBar.TextLabel.Text = text;
			navPanel.Controls.Add(childBar);
			// Index 0 docks last, so the bars stand in the order they were added.
			navPanel.Controls.SetChildIndex(childBar, 0);
			return childBar;
		}

		/// <summary>
		/// Highlights the header or the child bar equal to navBar and clears all the others.
		/// </summary>
		protected void HighlightChildNavBars(MainFrameNavBar navBar)
		{
			// Only the header and bars directly inside navPanel are checked; bars inside nested
			// panes are left as they are.
			this.navBar.Highlighted = this.navBar == navBar;
			foreach (Control c in navPanel.Controls)
			{
				if (c is MainFrameNavBar)
					(c as MainFrameNavBar).Highlighted = c == navBar;
			}
		}

		#endregion

		#region Component Designer generated code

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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.navBar = new MainFrameNavBar();
			this.navPanel = new EvleLix.FsguiPanel();
			this.navLine = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.navLine)).BeginInit();
			this.SuspendLayout();
			// 
			// navLine
			// 
			this.navLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.navLine.Image = EvleLix.Properties.Resources.MainNavLine;
			this.navLine.Location = new System.Drawing.Point(0, 24);
			this.navLine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.navLine.Name = "navLine";
			this.navLine.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.navLine.Size = new System.Drawing.Size(338, 8);
			this.navLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.navLine.TabIndex = 0;
			this.navLine.TabStop = false;
			// 
			// navBar
			// 
			this.navBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.navBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.navBar.Highlighted = false;
			this.navBar.Location = new System.Drawing.Point(0, 0);
			this.navBar.MainView = null;
			this.navBar.Name = "navBar";
			this.navBar.NavID = 0;
			this.navBar.NavPane = null;
			this.navBar.Primary = false;
			this.navBar.Size = new System.Drawing.Size(338, 24);
			this.navBar.TabIndex = 1;
			// 
			// navPanel
			// 
			this.navPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navPanel.Location = new System.Drawing.Point(0, 24);
			this.navPanel.Name = "navPanel";
			this.navPanel.Size = new System.Drawing.Size(338, 231);
			this.navPanel.TabIndex = 2;
			// 
			// MainFrameNavPane
			// 
			this.Controls.Add(this.navPanel);
			this.Controls.Add(this.navBar);
			this.Controls.Add(this.navLine);
			this.Name = "MainFrameNavPane";
			this.Size = new System.Drawing.Size(338, 255);
			((System.ComponentModel.ISupportInitialize)(this.navLine)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
