/*
 * Builds a File, Tools and Help menu in code and wires each leaf item to a private handler. Each
 * handler forwards the click, with its sender and arguments, to the matching OnMainMenu method of
 * the MainFrameControl in GuiController. GuiController must be set before any item is clicked,
 * because the handlers call it without a check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Top strip of the main window. It hosts the main menu and hands every menu click to
	/// GuiController.
	/// </summary>
	public class MainFrameTopControl : FsguiControl
	{
		private MainFrameControl guiController;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MainFrameMenuStrip mainMenuStrip;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem fileExitMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem toolsWebMenuItem;
		private ToolStripMenuItem toolsCliMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem helpCheckForUpdatesMenuItem;
		private ToolStripMenuItem helpAboutMenuItem;

		public MainFrameTopControl()
		{
			InitializeComponent();
		}

		public MainFrameControl GuiController
		{
			get { return guiController; }
			set { guiController = value; }
		}

		private void OnFileExitClick(object sender, EventArgs e)
		{
			GuiController.OnMainMenuFileExitClick(sender, e);
		}

		private void OnToolsWebClick(object sender, EventArgs e)
		{
			GuiController.OnMainMenuToolsWebClick(sender, e);
		}

		private void OnToolsCliClick(object sender, EventArgs e)
		{
			GuiController.OnMainMenuToolsCliClick(sender, e);
		}

		private void OnHelpCheckForUpdatesClick(object sender, EventArgs e)
		{
			GuiController.OnMainMenuHelpCheckForUpdatesClick(sender, e);
		}

		private void OnHelpAboutClick(object sender, EventArgs e)
		{
			GuiController.OnMainMenuHelpAboutClick(sender, e);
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenuStrip = new MainFrameMenuStrip();
			this.fileMenuItem = new ToolStripMenuItem("&File");
			this.fileExitMenuItem = new ToolStripMenuItem("E&xit", null, this.OnFileExitClick);
			this.toolsMenuItem = new ToolStripMenuItem("&Tools");
			this.toolsWebMenuItem = new ToolStripMenuItem("&Web", null, this.OnToolsWebClick);
			this.toolsCliMenuItem = new ToolStripMenuItem("&CLI", null, this.OnToolsCliClick);
			this.helpMenuItem = new ToolStripMenuItem("&Help");
			this.helpCheckForUpdatesMenuItem = new ToolStripMenuItem("Check for &Updates", null, this.OnHelpCheckForUpdatesClick);
			this.helpAboutMenuItem = new ToolStripMenuItem("&About", null, this.OnHelpAboutClick);
			this.mainMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenuStrip
			// 
			this.fileMenuItem.DropDownItems.Add(this.fileExitMenuItem);
			this.toolsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.toolsWebMenuItem, this.toolsCliMenuItem });
			this.helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpCheckForUpdatesMenuItem, this.helpAboutMenuItem });
			this.mainMenuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.toolsMenuItem, this.helpMenuItem });
			this.mainMenuStrip.Dock = DockStyle.Fill;
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.TabIndex = 0;
			// 
			// MainFrameTopControl
			// 
			this.Controls.Add(this.mainMenuStrip);
			this.Name = "MainFrameTopControl";
			this.Size = new System.Drawing.Size(1008, 28);
			this.mainMenuStrip.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
