using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Base of every page shown in the right-hand panel of the main window. MainFrameControl sets
	/// NavBar and GuiController, calls OnShown each time the view is brought up and, for device home
	/// views, OnMainFrameRefreshTimer once a second.
	/// </summary>
	public class MainFrameView : FsguiControl
	{
		MainFrameNavBar navBar = null;
		MainFrameControl guiController = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MainFrameView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The nav bar that opened the view; it is highlighted while the view is shown.
		/// </summary>
		public MainFrameNavBar NavBar
		{
			get { return navBar; }
			set { navBar = value; }
		}

		public MainFrameControl GuiController
		{
			get { return guiController; }
			set { guiController = value; }
		}

		public virtual void OnShown(object sender, EventArgs e)
		{
		}

		public virtual void OnMainFrameRefreshTimer()
		{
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
			this.components = new Container();
		}
	}
}
