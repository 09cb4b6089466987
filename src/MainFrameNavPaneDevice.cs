using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Pane for managed devices; unlike the console pane it stays visible with no rows.
	/// </summary>
	public class MainFrameNavPaneDevice : MainFrameNavPane
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructor, Destructor, Initialization

		public MainFrameNavPaneDevice()
		{
			InitializeComponent();
			InitializeAfterCreated();
		}

		private void InitializeAfterCreated()
		{
			navBar.HideIcon();
			navBar.TextLabel.Font = MainFrameForm.FontNavH1;
			navBar.TextLabel.ForeColor = MainFrameForm.ColorNavH1;

			navBar.TextLabel.Text = "Devices";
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

			navPanel.SuspendLayout();
			this.SuspendLayout();
			fgtNavPane.NavControl = null;
			fgtNavPane.NavPaneParent = this;
			// Rows here get NAVID_DEVICE_ZALNOFEN and console rows NAVID_CONSOLE_ZALNOFEN, so
			// the same row type can be told apart by its ID.
			fgtNavPane.NavID = MainFrameNavControl.NAVID_DEVICE_ZALNOFEN;
			fgtNavPane.Dock = System.Windows.Forms.DockStyle.Top;
			fgtNavPane.UsbZalnoFen = fgt;
			// Pane and panel grow by the row height together; RemoveZalnoFen shrinks both by
			// the same amount.
			this.Height += fgtNavPane.Height;
			navPanel.Height += fgtNavPane.Height;
			// The last row added docks at the top of the panel.
			navPanel.Controls.Add(fgtNavPane);
			navPanel.ResumeLayout(true);
			this.ResumeLayout(false);
		}

		public void RemoveZalnoFen(ZalnoFen fgt)
		{
			// Stops after the first match because the collection was just changed. A device with
			// no row leaves the heights untouched.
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
			// The header is highlighted only when it is the passed bar itself; each row then
			// handles its own bars.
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
			this.navBar.Size = new System.Drawing.Size(300, 24);
			// 
			// navPanel
			// 
			this.navPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navPanel.Size = new System.Drawing.Size(300, 277);
			// 
			// MainFrameNavPaneDevice
			// 
			this.Name = "MainFrameNavPaneDevice";
			this.Size = new System.Drawing.Size(300, 301);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
