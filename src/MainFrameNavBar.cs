/*
 * A navigation row made of a small icon and a text label that changes its background image to show
 * hover, press and highlight, and hands clicks to the pane that owns it. Mouse events are wired on
 * both the bar and its label, so pointing at or clicking the label acts on the bar. A primary
 * (header) bar reports clicks through its pane's OnNavBarClick, any other bar through
 * OnChildNavBarClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	public class MainFrameNavBar : FsguiControl
	{
		MainFrameNavPane navPane;
		bool primary = false;
		int navID = MainFrameNavControl.NAVID_NULL;
		MainFrameView mainView = null;
		/// <summary>
		/// Makes a second enter without a leave in between, or a second leave without an enter, do
		/// nothing.
		/// </summary>
		bool isMousePointerInside = false;
		bool isHighlighted = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected FsguiLabel textLabel;
		protected FsguiPictureBox iconPictureBox;

		#region Initialization, Destructor
		public MainFrameNavBar()
		{
			InitializeComponent();
			InitializeComponentAfterCreated();
		}

		void InitializeComponentAfterCreated()
		{

		}

		#endregion

		#region Properties and Access Methods

		public MainFrameNavPane NavPane
		{
			get { return navPane; }
			set { navPane = value; }
		}

		public bool Primary
		{
			get { return primary; }
			set { primary = value; }
		}

		public int NavID
		{
			get { return navID; }
			set { navID = value; }
		}

		public MainFrameView MainView
		{
			get { return mainView; }
			set { mainView = value; }
		}

		public bool Highlighted
		{
			get { return isHighlighted;  }
			set
			{
				// Only a real change swaps the background: Bkg2 when highlighted, no image when
				// plain, the same pair the mouse-leave handler restores.
				if (isHighlighted == value)
					return;
				isHighlighted = value;

				if (isHighlighted)
				{
					BackgroundImage = EvleLix.Properties.Resources.MainNavBarBkg2;
				}
				else
				{
					BackgroundImage = null;
				}
			}
		} 
		
		public PictureBox IconPictureBox
		{
			get { return iconPictureBox; }
		}

		public Label TextLabel
		{
			get { return textLabel; }
		}

		/// <summary>
		/// With the icon hidden the label starts at the left edge, and the resize handler leaves it
		/// there because it only moves the label while the icon is visible.
		/// </summary>
		public void HideIcon()
		{
			iconPictureBox.Visible = false;
			textLabel.Left = 0;
		}

		#endregion

		#region Event Handling

		private void OnNavBarResize(object sender, EventArgs e)
		{
			// With the designer's 16x16 icon at top 2 and a bar height of 24, 2+16 fits, so top
			// becomes (24-16)/2 = 4 and the label moves to 4+16+2 = 22; at a height of 12 the icon
			// becomes 12x12 at top 0.
			if (IconPictureBox.Top + IconPictureBox.Height > this.Height)
			{
				IconPictureBox.Top = 0;
				IconPictureBox.Height = this.Height;
				IconPictureBox.Width = IconPictureBox.Height;
			}
			else
			{
				IconPictureBox.Top = (this.Height - IconPictureBox.Height) / 2;
			}

			if (IconPictureBox.Visible)
			{
				TextLabel.Left = IconPictureBox.Left + IconPictureBox.Width + 2;
			}
		}

		private void OnNavBarMouseEnter(object sender, EventArgs e)
		{
			if (isMousePointerInside)
				return;
			isMousePointerInside = true;

			// Hover shows Bkg3 on a highlighted bar and Bkg1 on a plain one.
			if (Highlighted)
			{
				BackgroundImage = EvleLix.Properties.Resources.MainNavBarBkg3;
			}
			else
			{
				BackgroundImage = EvleLix.Properties.Resources.MainNavBarBkg1;
			}
		}

		private void OnNavBarMouseLeave(object sender, EventArgs e)
		{
			if (!isMousePointerInside)
				return;

			isMousePointerInside = false;

			if (Highlighted)
			{
				BackgroundImage = EvleLix.Properties.Resources.MainNavBarBkg2;
			}
			else
			{
				BackgroundImage = null;
			}
		}

		private void OnNavBarMouseDown(object sender, MouseEventArgs e)
		{
			// Pressing shows Bkg3 whatever the highlight, until the pointer leaves or Highlighted
			// changes.
			BackgroundImage = EvleLix.Properties.Resources.MainNavBarBkg3;
		}

		private void OnNavBarMouseClick(object sender, MouseEventArgs e)
		{
			// A bar with no pane drops the click.
			if (NavPane != null)
			{
				if (Primary)
				{
					NavPane.OnNavBarClick(this);
				}
				else
				{
					NavPane.OnChildNavBarClick(this);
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
			this.textLabel = new FsguiLabel();
			this.iconPictureBox = new FsguiPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.BackColor = System.Drawing.Color.Transparent;
			this.textLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.textLabel.Location = new System.Drawing.Point(28, 0);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(277, 20);
			this.textLabel.TabIndex = 0;
			this.textLabel.Text = "Hello.";
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textLabel.MouseLeave += new System.EventHandler(this.OnNavBarMouseLeave);
			this.textLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnNavBarMouseClick);
			this.textLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNavBarMouseDown);
			this.textLabel.MouseEnter += new System.EventHandler(this.OnNavBarMouseEnter);
			// 
			// iconPictureBox
			// 
			this.iconPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.iconPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.iconPictureBox.Location = new System.Drawing.Point(4, 2);
			this.iconPictureBox.Name = "iconPictureBox";
			this.iconPictureBox.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iconPictureBox.TabIndex = 1;
			this.iconPictureBox.TabStop = false;
			// 
			// MainFrameNavBar
			// 
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.iconPictureBox);
			this.Controls.Add(this.textLabel);
			this.Name = "MainFrameNavBar";
			this.Size = new System.Drawing.Size(325, 20);
			this.MouseLeave += new System.EventHandler(this.OnNavBarMouseLeave);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnNavBarMouseClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNavBarMouseDown);
			this.Resize += new System.EventHandler(this.OnNavBarResize);
			this.MouseEnter += new System.EventHandler(this.OnNavBarMouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
