using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Pane for serial-console devices, one MainFrameNavPaneZalnoFen row per device in navPanel.
	/// </summary>
	public class MainFrameNavPaneConsole : MainFrameNavPane
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructor, Destructor, Initialization

		public MainFrameNavPaneConsole()
		{
			InitializeComponent();
			InitializeAfterCreated();
		}

		private void InitializeAfterCreated()
		{
			navBar.HideIcon();
			navBar.TextLabel.Font = MainFrameForm.FontNavH1;
			navBar.TextLabel.ForeColor = MainFrameForm.ColorNavH1;
			navBar.TextLabel.Text = "USB Serial Console";
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Add new ZalnoFen to the nav bar
		/// </summary>
		/// <param name="fgt"></param>
		public void AddZalnoFen(ZalnoFen fgt)
		{
			MainFrameNavPaneZalnoFen fgtNavPane = new MainFrameNavPaneZalnoFen();

			// Layout is suspended so the height changes and the added row are laid out once.
			navPanel.SuspendLayout();
			this.SuspendLayout();
			fgtNavPane.NavControl = null;
			fgtNavPane.NavPaneParent = this;
			fgtNavPane.NavID = MainFrameNavControl.NAVID_CONSOLE_ZALNOFEN;
			fgtNavPane.Dock = System.Windows.Forms.DockStyle.Top;
			fgtNavPane.UsbZalnoFen = fgt;
			// The pane and the panel both grow by the row height, e.g. pane 301 plus a 50 high row
			// gives 351; removal subtracts the same amount.
			this.Height += fgtNavPane.Height;
			navPanel.Height += fgtNavPane.Height;
			// With Top docking, the last row added is shown first.
			navPanel.Controls.Add(fgtNavPane);
			navPanel.ResumeLayout(true);
			this.ResumeLayout(false);
		}

		public void RemoveZalnoFen(ZalnoFen fgt)
		{
			// Only the first matching row is removed and the loop stops right after, since the
			// collection has changed. An unknown device changes nothing.
			foreach (Control c in navPanel.Controls)
			{
				if (c is MainFrameNavPaneZalnoFen)
				{
					MainFrameNavPaneZalnoFen pane = c as MainFrameNavPaneZalnoFen;
					if (pane.UsbZalnoFen == fgt)
					{
						navPanel.Controls.Remove(c);
						navPanel.Height -= pane.Height;
						this.Height -= pane.Height;
						pane.Dispose();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Counts only device rows, so other controls in navPanel are never counted.
		/// </summary>
		public int ZalnoFenCount
		{
			get
			{
				int count = 0;

				foreach (Control c in navPanel.Controls)
				{
					if (c is MainFrameNavPaneZalnoFen)
					{
						count++;
					}
				}

				return count;
			}
		}

		/// <summary>
		/// Get the navigation pane for the specified ZalnoFen object.
		/// </summary>
		/// <param name="fgt">the ZalnoFen object</param>
		/// <returns>the navigation pane that represent the give teh ZalnoFen object, 
		///		or null if the ZalnoFen is not specified or not found</returns>
		public MainFrameNavPaneZalnoFen GetZalnoFenNavPane(ZalnoFen fgt)
		{
			foreach (Control c in navPanel.Controls)
			{
				if (c is MainFrameNavPaneZalnoFen)
				{
					MainFrameNavPaneZalnoFen pane = c as MainFrameNavPaneZalnoFen;
					if (pane.UsbZalnoFen == fgt)
					{
						return c as MainFrameNavPaneZalnoFen;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Highlight the passed navBar, de-highlight all other navBars
		/// </summary>
		/// <param name="navBar">the navBar to be hightlighted</param>
		public void HighlightNavBar(MainFrameNavBar navBar)
		{
			// The header is highlighted only if it is the bar passed in; each row then decides for
			// its own bars.
			this.navBar.Highlighted = this.navBar == navBar;

			foreach (Control c in navPanel.Controls)
			{
				if (c is MainFrameNavPaneZalnoFen)
				{
					MainFrameNavPaneZalnoFen pane = c as MainFrameNavPaneZalnoFen;
					if (pane != null)
					{
						pane.HighlightNavBar(navBar);
					}
				}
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
			this.SuspendLayout();
			// 
			// navBar
			// 
			this.navBar.Location = new System.Drawing.Point(0, 8);
			this.navBar.Size = new System.Drawing.Size(300, 24);
			// 
			// navPanel
			// 
			this.navPanel.Location = new System.Drawing.Point(0, 32);
			this.navPanel.Size = new System.Drawing.Size(300, 269);
			// 
			// MainFrameNavPaneConsole
			// 
			this.Name = "MainFrameNavPaneConsole";
			this.Size = new System.Drawing.Size(300, 301);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
