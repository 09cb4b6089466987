using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLix
{
	public class MainFrameForm : FsguiForm
	{
		/// <summary>
		/// Private message number, handled in WndProc just like a device arrival: bring to front,
		/// repaint, rescan.
		/// </summary>
		private const int WM_USB_INTERFACE_CHANGE = 0x8888;

		MainFrameControl mainFrameControl = new MainFrameControl();
		public static Font FontNavH1 = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
		public static Font FontNavH2 = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
		public static Font FontNavH3 = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));

		public static Color ColorNavH1 = Color.FromArgb(62, 114, 166);
		public static Color ColorNavH2 = Color.Black;
		public static Color ColorNavH3 = Color.Black;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MainFrameForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the control is added on top of the designer's
			// layout and isn't wiped by the designer code.
			InitializeAfterCreated();
		}

		void InitializeAfterCreated()
		{
			//
			// mainFrameControl
			// 
			SuspendLayout();
			mainFrameControl.AutoScaleDimensions = new SizeF(6F, 13F);
			mainFrameControl.AutoScaleMode = AutoScaleMode.Font;
			// Fill docking makes the control take the whole client area, so Location is only a
			// starting value.
			mainFrameControl.Dock = DockStyle.Fill;
			mainFrameControl.Location = new Point(0, 0);
			mainFrameControl.Name = "mainFrameControl";
			mainFrameControl.TabIndex = 0;
			Controls.Add(mainFrameControl);
			ResumeLayout(false);
		}

		private void OnMainFrameFormLoad(object sender, EventArgs e)
		{
			// Done in Load, when Handle exists and before any scan; the handle goes to both
			// libraries as an int.
			FsutpDll.FsutpInitialize(Handle.ToInt32());
			FsupdDll.FsupdInitialize(Handle.ToInt32());

			// Called with 0 here and again on closing.
			FspnpDll.FspnpDeleteIPv4Address(0);

			FsutpDll.SetForegroundWindow(Handle.ToInt32());

			mainFrameControl.ShowMainViewDevice();
		}

		private void OnMainFrameShown(object sender, EventArgs e)
		{
			// Refresh paints at once, so the window is drawn before the arrival handling below
			// starts.
			Refresh();
			// Shown fires after Load, so devices already plugged in at start-up go through the
			// same path as a later arrival.
			mainFrameControl.OnUsbDeviceArrival();
		}

		private void OnMainFrameFormClosing(object sender, FormClosingEventArgs e)
		{
			// These calls run before the control's closing handler, so they happen even if that
			// handler cancels the close.
			FsutpDll.FsutpOnMainWindowClosing();
			FspnpDll.FspnpDeleteIPv4Address(0);

			mainFrameControl.OnMainFrameFormClosing(sender, e);
		}

		private void OnMainFrameFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case FsutpDll.WM_DEVICECHANGE:
					switch (m.WParam.ToInt32())
					{
						case FsutpDll.DBT_DEVICEARRIVAL:
							// Only arrivals the library reports as a matching device interface are
							// acted on; all others are ignored.
							if (FsutpDll.FsutpIsFgtDeviceInterface(m.LParam.ToInt32()) != 0)
							{
								FsutpDll.SetForegroundWindow(Handle.ToInt32());
								Refresh();
								mainFrameControl.OnUsbDeviceArrival();
							}
							break;

						case FsutpDll.DBT_DEVICEREMOVECOMPLETE:
							if (FsutpDll.FsutpIsFgtDeviceInterface(m.LParam.ToInt32()) != 0)
							{
								mainFrameControl.OnUsbDeviceRemoveComplete();
							}
							break;

						// Node changes are ignored; only arrival and remove-complete are acted on.
						case FsutpDll.DBT_DEVNODES_CHANGED:
							break;
					}
					break;

				case WM_USB_INTERFACE_CHANGE:
					FsutpDll.SetForegroundWindow(Handle.ToInt32());
					Refresh();
					mainFrameControl.OnUsbDeviceArrival();
					break;

				case FsupdDll.WM_POWERBROADCAST:
					switch (m.WParam.ToInt32())
					{
						case FsupdDll.PBT_APMPOWERSTATUSCHANGE: // Sent when the power status has changed.
							break;

						case FsupdDll.PBT_APMRESUMEAUTOMATIC:   // Operation is resuming automatically from a low-power state. // This message is sent every time the system resumes.
							break;

						case FsupdDll.PBT_APMRESUMECRITICAL:    // Operation is resuming from a low-power state. // This message is sent after PBT_APMRESUMESUSPEND if the system has resumed operation due to a critical event such as a low battery.
							break;

						case FsupdDll.PBT_APMRESUMESUSPEND:     // Operation is resuming from a low-power state. // This message is sent after PBT_APMRESUMEAUTOMATIC if the resume is triggered by user input, such as pressing a key.
							mainFrameControl.OnSystemResumed();
							break;

						case FsupdDll.PBT_APMSUSPEND:           // System is suspending operation.
							mainFrameControl.OnSystemSuspended();
							break;

						case FsupdDll.PBT_POWERSETTINGCHANGE:   // A power setting change event has been received.
							break;
					}
					break;
			}

			// Every message, handled or not, still reaches the base, so default processing is
			// kept.
			base.WndProc(ref m);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrameForm));
			this.SuspendLayout();
			// 
			// MainFrameForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(904, 599);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainFrameForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EvlaNia - Garleto Device Easy Configuration Utility";
			this.Load += new System.EventHandler(this.OnMainFrameFormLoad);
			this.Shown += new System.EventHandler(this.OnMainFrameShown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainFrameFormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFrameFormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
