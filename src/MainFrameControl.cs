/*
 * Hosts the main window's layout and acts as its controller: it tracks USB-attached ZalnoFen
 * devices, swaps views in a central panel as nav bars are clicked, and runs a background
 * software-update check. OnUsbDeviceArrival probes devices into a locked queue. A one-second UI
 * timer moves at most one queued device per tick into the device list and the nav control. The
 * same tick polls listed devices and removes a dead one. Per-device views are created on first
 * click and stored on their nav bar, while Tools, firmware and device views are created once and
 * kept in fields. The update worker thread sends all UI work back through Invoke.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net;

namespace EvleLix
{
	public class MainFrameControl : FsguiControl
	{
		/// <summary>
		/// The view now visible in mainViewPanel, or null before the first one is shown.
		/// ShowMainView hides it when switching, and RemoveZalnoFen compares against it to decide
		/// whether to fall back to the device view.
		/// </summary>
		MainFrameView currentMainView = null;
		/// <summary>
		/// Views created lazily on first use and kept for the control's lifetime. Each one keeps
		/// the NavBar it was created with.
		/// </summary>
		MainFrameViewGaldaviaGuard mainViewGaldaviaGuard = null;
		MainFrameViewFdsFirmware mainViewFdsFirmware = null;
		MainFrameViewDevice mainViewDevice = null;
		MainFrameViewToolsWatermark mainViewToolsWatermark = null;
		MainFrameViewToolsUpnpGaldaviaCamera mainViewToolsUpnpGaldaviaCamera = null;

		/// <summary>
		/// Devices found by OnUsbDeviceArrival that are waiting to be added by the timer. Every
		/// access to it is made under lock on the queue itself.
		/// </summary>
		Queue<ZalnoFen> fgtQueue = new Queue<ZalnoFen>();
		/// <summary>
		/// Devices that currently have a nav pane. AddZalnoFen and RemoveZalnoFen keep it in step
		/// with mainNavControl, and the timer polls it in order.
		/// </summary>
		List<ZalnoFen> fgtList = new List<ZalnoFen>();
		/// <summary>
		/// Stops a tick from running DoUsbDeviceMonitoring while an earlier tick's run is still on
		/// the stack, which can happen if work inside it pumps messages.
		/// </summary>
		bool inUsbDeviceMonitorTimerTickProcessing = false;

		/// <summary>
		/// Non-null while an update check is running. StartCheckForUpdateThread refuses to start a
		/// second one, CheckForUpdateThreadProc clears it when done, and form closing aborts it.
		/// </summary>
		System.Threading.Thread checkForUpdateThread = null;
		/// <summary>
		/// One dialog reused for every manual check. The worker only reports errors and "no
		/// updates" while it is Visible, so those results from the Load-time check are dropped
		/// silently.
		/// </summary>
		SoftwareUpdateForm softwareUpdateForm = new SoftwareUpdateForm();
		/// <summary>
		/// Passed by ref to both FsupdFxpCheckForUpdate calls of a check, so the same instance is
		/// shared across calls.
		/// </summary>
		FsUtpProgressStatus progressStatus = new FsUtpProgressStatus();

		/// <summary>
		/// If set, the matching Show method uses this view instead of creating one, then clears the
		/// field so it is handed out only once.
		/// </summary>
		MainFrameViewFgtWeb precreatedMainFrameViewFgtWeb = null;
		MainFrameViewFgtWebWizard precreatedMainFrameViewFgtWebWizard = null;

		public MainFrameControl()
		{
			InitializeComponent();
			InitializeAfterCreated();
		}

		/// <summary>
		/// Gives the top and nav controls a back reference to this controller. It must run after
		/// InitializeComponent, because those fields are null until then.
		/// </summary>
		void InitializeAfterCreated()
		{
			mainTopControl.GuiController = this;
			mainNavControl.GuiController = this;
		}

		/// <summary>
		/// Starts the one-second USB polling and an update check that runs with no dialog shown.
		/// Only the new-version questions from that check reach the user.
		/// </summary>
		private void OnMainFrameControlLoad(object sender, EventArgs e)
		{
			usbDeviceMonitorTimer.Enabled = true;
			StartCheckForUpdateThread();
		}

		public void OnMainMenuFileExitClick(object sender, EventArgs e)
		{
			FindForm().Close();
		}

		/// <summary>
		/// Returns null unless a device-bound view is current, so menu handlers must treat null as
		/// "nothing to act on".
		/// </summary>
		public ZalnoFen GetCurrentZalnoFen()
		{
			if (currentMainView == null)
				return null;
			// Only device-bound views carry a ZalnoFen. With any other view, the Tools menu
			// actions do nothing.
			if (currentMainView is MainFrameViewFgtBase == false)
				return null;

			return (currentMainView as MainFrameViewFgtBase).UsbZalnoFen;
		}

		public void OnMainMenuToolsWebClick(object sender, EventArgs e)
		{
			ZalnoFen fgt = GetCurrentZalnoFen();
			if (fgt == null || fgt.UpdatingFirmware)
				return;
			if (fgt.IsWebAvailable() == false || fgt.IsHQIP())
				return;

			try
			{
				FsupdDll.FsupdFxpAccessModule((uint)FsupdDll.FsupdFxpAccessTechnology.WEB_BROWSER);
				Process.Start("http://" + fgt.TcpHostWeb + ":" + fgt.TcpPortWeb);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Launches an external telnet client with host and port as its arguments. Unlike the Web
		/// action, there is no web-availability check here.
		/// </summary>
		public void OnMainMenuToolsCliClick(object sender, EventArgs e)
		{
			ZalnoFen fgt = GetCurrentZalnoFen();
			if (fgt == null || fgt.UpdatingFirmware)
				return;

			try
			{
				FsupdDll.FsupdFxpAccessModule((uint)FsupdDll.FsupdFxpAccessTechnology.TELNET_CLIENT);
				// Process.Start throws when the command cannot be run, such as when no telnet
				// client is installed. The user is told, and nothing opens.
				Process.Start("telnet", fgt.TcpHostTelnet + " " + fgt.TcpPortTelnet);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to start the Telnet client.\n\n" + ex.Message, "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// StartCheckForUpdateThread does nothing if a check is already running, such as the one
		/// started at Load. In that case the dialog shown here receives that running check's
		/// results.
		/// </summary>
		public void OnMainMenuHelpCheckForUpdatesClick(object sender, EventArgs e)
		{
			// DUT can't check for software update because DUT has no internet connection
			if (FsutpDll.FsutpIsFexpForDUT() != 0)
				return;

			StartCheckForUpdateThread();
			softwareUpdateForm.Start();
			DialogResult dr = softwareUpdateForm.ShowDialog();
		}

		public void OnMainMenuHelpAboutClick(object sender, EventArgs e)
		{
			FsutpDll.FsutpRefreshDebugOptions(0xFFFFFFFF);

			AboutForm aboutForm = new AboutForm();
			Form mainFrameForm = FindForm();
			// Centres the about box on the main form. For example, a form at Left 100 and Width
			// 1008 with a 400-wide box gives 100 + (1008 - 400) / 2 = 404.
			aboutForm.Left = mainFrameForm.Left + (mainFrameForm.Width - aboutForm.Width) / 2;
			aboutForm.Top = mainFrameForm.Top + (mainFrameForm.Height - aboutForm.Height) / 2;

			aboutForm.ShowDialog();
		}

		/// <summary>
		/// An empty path is rejected without touching the disk. Any other path is accepted only if
		/// File.Exists finds it, which is also false for null.
		/// </summary>
		bool IsFxpInstallerFileOk(String imageFile)
		{
			if (imageFile == "")
				return false;
			return System.IO.File.Exists(imageFile);
		}

		/// <summary>
		/// Invoke runs the close on the UI thread and blocks the worker until it is done. Calling
		/// it when the dialog is not shown does nothing.
		/// </summary>
		void CloseSoftwareUpdateForm()
		{
			Invoke(new MethodInvoker(	() =>
															{
																if (softwareUpdateForm != null && softwareUpdateForm.Visible == true)
																	softwareUpdateForm.Close();
															}));
		}

		/// <summary>
		/// Runs on the worker thread in two phases. The first FsupdFxpCheckForUpdate call
		/// (OptionsFlag 0) only asks whether a newer Version exists. If no installer file is on
		/// hand, a second call (OptionsFlag 1) downloads one. The user is asked before the
		/// download, unless the first call already gave a path, and again before installing. Every
		/// UI touch goes through Invoke.
		/// </summary>
		void CheckForUpdateThreadProcImpl()
		{
			System.Threading.Thread.Sleep(2000);

			// Check software update information with newer version
			FsFxpUpdateContext updateContext = new FsFxpUpdateContext();
			// All context fields are reset before the call, so nothing left over from earlier use
			// is sent.
			updateContext.PlatformId = (uint)FsupdDll.FsupdFxpPlatformId.FSUPD_FXP_PLATFORM_WINDOWS;
			updateContext.Reserved = 0;
			updateContext.OptionsFlag = 0;
			updateContext.StatusCode = 0;
			updateContext.Version = "";
			updateContext.InstallerFile = "";
			int rc = FsupdDll.FsupdFxpCheckForUpdate(	ref updateContext,
																								new FsUtpProgressCallback(CheckForUpdateProgressCallback),
																								ref progressStatus);

			// Bad thing happened
			if (rc != 0)
			{
				Invoke(new MethodInvoker(	()=>
				{
					if (softwareUpdateForm != null && softwareUpdateForm.Visible == true)
						softwareUpdateForm.ShowFailedMessage(rc);
				}));
				return;
			}

			// No new version available
			if (updateContext.Version == "")
			{
				Invoke(new MethodInvoker(delegate
				{
					if (softwareUpdateForm != null && softwareUpdateForm.Visible == true)
						softwareUpdateForm.ShowNoUpdatesAvailable();
				}));
				return;
			}

			// Another newer version is detected and asking to download from server and install
			DialogResult dlgResult = DialogResult.None;
			// When the first call already returned an installer path, the upgrade question is
			// skipped and control goes straight to the file checks.
			if (updateContext.InstallerFile == "")
			{
				System.Threading.Thread.Sleep(300);
				// Closes the update dialog before the question, so the message box is the only
				// modal window shown.
				CloseSoftwareUpdateForm();
				dlgResult = DialogResult.None;
				Invoke(new MethodInvoker(delegate
				{
					dlgResult = MessageBox.Show(String.Format("A new version of EvlaNia({0}) is available. Would you like to upgrade now?", updateContext.Version),
																		"EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}));
				if (dlgResult != DialogResult.Yes)
					return;
			}

			// Download a newer version
			if (IsFxpInstallerFileOk(updateContext.InstallerFile) == false)
			{
				updateContext.PlatformId = (uint)FsupdDll.FsupdFxpPlatformId.FSUPD_FXP_PLATFORM_WINDOWS;
				updateContext.Reserved = 0;
				updateContext.OptionsFlag = 1;
				updateContext.StatusCode = 0;
				updateContext.Version = "";
				updateContext.InstallerFile = "";
				rc = FsupdDll.FsupdFxpCheckForUpdate(	ref updateContext,
																					new FsUtpProgressCallback(CheckForUpdateProgressCallback),
																					ref progressStatus);
				if (rc != 0)
				{
					CloseSoftwareUpdateForm();
					return;
				}
			}
			// Re-checks the file after a possible download. If it is still missing, the check ends
			// quietly.
			if (IsFxpInstallerFileOk(updateContext.InstallerFile) == false)
			{
				CloseSoftwareUpdateForm();
				return;

			}

			System.Threading.Thread.Sleep(300);
			CloseSoftwareUpdateForm();

			dlgResult = DialogResult.None;
			Invoke(new MethodInvoker(delegate
			{
				dlgResult = MessageBox.Show(String.Format("A new version of EvlaNia({0}) was downloaded successfully. " +
																									"Would you like to install it now?\n\n" +
																									"Choose \"Yes\" to quit current application, the new version installer will be automatically started.",
																									updateContext.Version), "EvlaNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}));
			if (dlgResult != DialogResult.Yes)
				return;

			// Run downloaded installer
			Invoke(new MethodInvoker(delegate
			{
				try
				{
					Process.Start(updateContext.InstallerFile);
				}
				catch (Exception ex)
				{
					// The program stays open when the installer cannot be started.
					MessageBox.Show("Failed to start the installer of the new version.\n\n" + ex.Message, "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				FindForm().Close();
			}));
		}

		/// <summary>
		/// Clears the field when the check finishes by any path, so a later menu click can start a
		/// new check.
		/// </summary>
		void CheckForUpdateThreadProc()
		{
			CheckForUpdateThreadProcImpl();

			if (checkForUpdateThread != null)
				checkForUpdateThread = null;
		}

		/// <summary>
		/// A device under test (DUT) never checks for updates, and at most one check runs at a
		/// time. After Start, the loop spins until the new thread reports alive.
		/// </summary>
		void StartCheckForUpdateThread()
		{
			// DUT can't check for software update because DUT has no internet connection
			if (FsutpDll.FsutpIsFexpForDUT() != 0)
				return;

			if (checkForUpdateThread != null)
				return;

			checkForUpdateThread = new Thread(CheckForUpdateThreadProc);
			checkForUpdateThread.Start();
			while (!checkForUpdateThread.IsAlive) ;
		}

		/// <summary>
		/// Progress reports from the update library are accepted and ignored.
		/// </summary>
		void CheckForUpdateProgressCallback(ref FsUtpProgressStatus progressStatus)
		{
		}

		/// <summary>
		/// Keeps probing until ProbeNewDevice returns null, queueing each device it finds. Because
		/// the timer adds one per tick, three devices found at once appear over three ticks, about
		/// three seconds at the 1000 ms interval.
		/// </summary>
		public void OnUsbDeviceArrival()
		{
			ZalnoFen fgt;
			while ((fgt = ZalnoFen.ProbeNewDevice()) != null)
			{
				lock (this.fgtQueue)
				{
					fgtQueue.Enqueue(fgt);
				}
			}
		}

		public void OnUsbDeviceRemoveComplete()
		{
			FsutpDll.FsutpOnUsbDeviceRemoveComplete();
		}

		/// <summary>
		/// The loop always takes the first device. When RemoveZalnoFen only decrements a
		/// firmware-update countdown, the next pass calls it again for the same device. A device
		/// with CountDownCounter 3 is therefore removed on the fourth call.
		/// </summary>
		public void OnSystemSuspended()
		{
			// Remove extisted, all ZalnoFens
			while (fgtList.Count > 0)
			{
				ZalnoFen fgt = fgtList[0];
				RemoveZalnoFen(fgt);
			}
		}

		/// <summary>
		/// Suspend removed every device, so devices still attached are probed again and re-queued
		/// here.
		/// </summary>
		public void OnSystemResumed()
		{
			// Check if USB devices are haven't connected since your device is suspended
			OnUsbDeviceArrival();
		}

		private void OnUsbDeviceMonitorTimerTick(object sender, EventArgs e)
		{
			if (inUsbDeviceMonitorTimerTickProcessing == true)
				return;
			inUsbDeviceMonitorTimerTickProcessing = true;
			DoUsbDeviceMonitoring();
			inUsbDeviceMonitorTimerTickProcessing = false;
		}

		/// <summary>
		/// Runs on the UI thread from the timer. It adds at most one queued device, then checks
		/// health, then refreshes home views.
		/// </summary>
		private void DoUsbDeviceMonitoring()
		{
			lock (this.fgtQueue)
			{
				if (fgtQueue.Count > 0)
				{
					ZalnoFen fgt = fgtQueue.Dequeue();
					if (fgt != null)
					{
						AddZalnoFen(fgt);
						Refresh();
					}
				}
			}

			// Removing from fgtList inside the foreach would make the enumerator throw on its next
			// step, so the loop breaks after one removal. Devices after the removed one are not
			// polled until the next tick.
			bool bLeastOneUsbActive = false;
			foreach (ZalnoFen fgt in fgtList)
			{
				if (fgt.UpdateStatus() < 0 || fgt.IsAlive() == false)
				{
					RemoveZalnoFen(fgt);
					Refresh();
					break;
				}

				// The status bar shows byte counts for the first live device in list order only.
				if (!bLeastOneUsbActive)
				{
					bLeastOneUsbActive = true;
					mainStatusUsbBytes.Text = "Bytes Sent/Received: " + fgt.DeviceStatus.UsbSendBytesCount + "/" + fgt.DeviceStatus.UsbRecvBytesCount + "  ";
				}
			}

			// Refresh Home view
			foreach (Control control in mainViewPanel.Controls)
			{
				if (control is MainFrameViewFgtHome)
				{
					MainFrameViewFgtHome mainFrameViewFgtHome = control as MainFrameViewFgtHome;
					mainFrameViewFgtHome.OnMainFrameRefreshTimer();
				}
			}
		}

		/// <summary>
		/// After the nav pane is created, its bar is passed to OnNavBarClicked so the new device is
		/// selected as if the user clicked it.
		/// </summary>
		void AddZalnoFen(ZalnoFen fgt)
		{
			if (fgt == null)
				return;

			fgtList.Add(fgt);

			// Create nav for fgt
			mainNavControl.AddZalnoFen(fgt);

			// And click onto nav bar
			MainFrameNavPaneZalnoFen mainFrameNavPaneZalnoFen = mainNavControl.GetZalnoFenNavPane(fgt);
			if (mainFrameNavPaneZalnoFen != null)
				OnNavBarClicked(mainFrameNavPaneZalnoFen.NavBar);
		}

		/// <summary>
		/// While a device is updating firmware, each call with a positive CountDownCounter only
		/// decrements it and returns. Removal is then put off until the counter reaches zero, so
		/// brief status failures during an update do not drop the device.
		/// </summary>
		void RemoveZalnoFen(ZalnoFen fgt)
		{
			if (fgt == null)
				return;

			// Update is ongoing
			if (fgt.UpdatingFirmware)
			{
				if (fgt.CountDownCounter > 0)
				{
					fgt.CountDownCounter -= 1;
					return;
				}
			}

			// Remove NavPane for usb
			mainNavControl.RemoveZalnoFen(fgt);

			// Reset MainFrame if fgt was current main view
			bool bRepeat;
			bool bCurrentMainViewRemoved = false;
			// Removing a control during the foreach would break the enumeration. Each pass
			// therefore removes one view bound to fgt and restarts, until a pass finds none.
			// OnCleanup runs before each view is detached.
			do
			{
				bRepeat = false;
				foreach (Control control in mainViewPanel.Controls)
				{
					if (control is MainFrameViewFgtBase)
					{
						MainFrameViewFgtBase mainViewFgtBase = control as MainFrameViewFgtBase;
						if (mainViewFgtBase.UsbZalnoFen == fgt)
						{
							mainViewFgtBase.OnCleanup(null, null);
							if (control == currentMainView)
								bCurrentMainViewRemoved = true;
							mainViewPanel.Controls.Remove(control);
							bRepeat = true;
							break;
						}
					}
				}
			} while (bRepeat);

			// Remove from fgtList
			fgtList.Remove(fgt);

			// The device is closed only after its views are cleaned up and detached and it is out
			// of fgtList.
			fgt.Close();

			// Show device main view if current fgt was removed
			if (bCurrentMainViewRemoved)
				ShowMainViewDevice();
		}

		public MainFrameNavBar GetZalnoFenNavBar(ZalnoFen fgt, int navID)
		{
			return mainNavControl.GetZalnoFenNavBar(fgt, navID);
		}

		/// <summary>
		/// While a device is updating firmware, only its NAVID_DEVICE_ZALNOFEN bar responds. The
		/// FsupdFxpAccessModule calls run on every click of the CLI, Web and Wizard bars, including
		/// clicks that reshow a stored view. Unknown IDs and NAVID_CONSOLE do nothing.
		/// </summary>
		public void OnNavBarClicked(MainFrameNavBar navBar)
		{
			if (navBar == null)
				return;

			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt != null)
			{
				if (fgt.UpdatingFirmware == true && navBar.NavID != MainFrameNavControl.NAVID_DEVICE_ZALNOFEN)		// 'Settings' only ignorable
					return;
			}

			// Switch to configuration via FGT itself via CLI
			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_CLI)
				FsupdDll.FsupdFxpAccessModule((uint)FsupdDll.FsupdFxpAccessTechnology.CLI);

			// Switch to configuration via FGT itself via WEB
			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB)
				FsupdDll.FsupdFxpAccessModule((uint)FsupdDll.FsupdFxpAccessTechnology.WEB);

			// Switch to configuration via Setup Wizard on web browser
			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ)
				FsupdDll.FsupdFxpAccessModule((uint)FsupdDll.FsupdFxpAccessTechnology.SETUP_WIZARD);

			// Per-device views are stored on their bar after first creation, so later clicks land
			// here and reuse them. Singleton views are not stored on the bar and go through the
			// switch below each time.
			if (navBar.MainView != null)
			{
				ShowMainView(navBar.MainView);
				return;
			}

			// The GaldaviaGuard pane and its firmware bar share one view, as do Tools and its
			// watermark bar below. The view keeps the NavBar from whichever was clicked first, so
			// that bar is the one highlighted afterwards.
			if (navBar.NavID == MainFrameNavControl.NAVID_FORTIGUARD)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFdsFirmware(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_FORTIGUARD_FIRMWARE)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFdsFirmware(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewDevice();

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFgtHome(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_CLI)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFgtCli(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFgtWeb(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewFgtSetupWizard(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_CONSOLE)
			{
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_CONSOLE_ZALNOFEN)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewSerialConsole(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}


			if (navBar.NavID == MainFrameNavControl.NAVID_TOOLS)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewToolsWatermark(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_TOOLS_WATERMARK)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewToolsWatermark(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}

			if (navBar.NavID == MainFrameNavControl.NAVID_TOOLS_FORTICAMERA)
			{
				Cursor.Current = Cursors.WaitCursor;

				ShowMainViewToolsGaldaviaCamera(navBar);

				Cursor.Current = Cursors.Default;
				return;
			}
		}

		/// <summary>
		/// Adds the view to the panel at the origin and gives it its controller. Views are never
		/// removed here, only hidden by ShowMainView.
		/// </summary>
		void AddMainView(MainFrameView mainView)
		{
			mainViewPanel.Controls.Add(mainView);
			mainView.GuiController = this;
			mainView.Left = 0;
			mainView.Top = 0;
		}

		/// <summary>
		/// Clicking the current view again only refocuses it. Otherwise the old view is hidden, the
		/// new view's NavBar is highlighted, and OnShown is called. mainView must be non-null when
		/// it differs from the current view, because its NavBar is read. Focus errors are
		/// swallowed.
		/// </summary>
		void ShowMainView(MainFrameView mainView)
		{
			if (currentMainView == mainView)
			{
				if (mainView != null)
				{
					try
					{
						mainView.Focus();
					}
					catch (Exception)
					{
					}
				}
				return;
			}

			if (currentMainView != null)
				currentMainView.Visible = false;

			mainNavControl.HighlightNavBar(mainView.NavBar);
			currentMainView = mainView;
			currentMainView.Visible = true;
			currentMainView.OnShown(null, null);

			if (mainView != null)
			{
				try
				{
					mainView.Focus();
				}
				catch (Exception)
				{
				}
			}
		}

		void ShowMainViewGaldaviaGuard(MainFrameNavBar navBar)
		{
			if (mainViewGaldaviaGuard == null)
			{
				mainViewGaldaviaGuard = new MainFrameViewGaldaviaGuard();
				mainViewGaldaviaGuard.NavBar = navBar;
				mainViewGaldaviaGuard.Dock = DockStyle.Fill;

				AddMainView(mainViewGaldaviaGuard);
			}

			ShowMainView(mainViewGaldaviaGuard);
		}

		void ShowMainViewFdsFirmware(MainFrameNavBar navBar)
		{
			if (mainViewFdsFirmware == null)
			{
				mainViewFdsFirmware = new MainFrameViewFdsFirmware();
				mainViewFdsFirmware.NavBar = navBar;
				mainViewFdsFirmware.Dock = DockStyle.Fill;

				AddMainView(mainViewFdsFirmware);
			}

			ShowMainView(mainViewFdsFirmware);
		}

		/// <summary>
		/// Always binds the view to the device nav pane's bar, whichever bar led here, so
		/// RemoveZalnoFen can call it as a fallback.
		/// </summary>
		public void ShowMainViewDevice()
		{
			if (mainViewDevice == null)
			{
				mainViewDevice = new MainFrameViewDevice();
				mainViewDevice.NavBar = mainNavControl.NavPaneDevice.NavBar;
				mainViewDevice.Dock = DockStyle.Fill;

				AddMainView(mainViewDevice);
			}

			ShowMainView(mainViewDevice);
		}

		/// <summary>
		/// Returns null for bars whose pane is not a device pane, such as the Tools or firmware
		/// bars.
		/// </summary>
		ZalnoFen GetNavBarZalnoFen(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = null;
			if (navBar.NavPane != null && navBar.NavPane is MainFrameNavPaneZalnoFen)
				fgt = (navBar.NavPane as MainFrameNavPaneZalnoFen).UsbZalnoFen;
			return fgt;
		}

		/// <summary>
		/// Creates a view with no device state checks. It runs once per bar, since the view is
		/// stored on navBar.MainView.
		/// </summary>
		void ShowMainViewFgtHome(MainFrameNavBar navBar)
		{
			MainFrameViewFgtHome fgtMainFrameView = new MainFrameViewFgtHome();

			// Sticked navBar to MainFrameView
			fgtMainFrameView.NavBar = navBar;

			// Set usbZalnoFen
			fgtMainFrameView.UsbZalnoFen = GetNavBarZalnoFen(navBar);

			AddMainView(fgtMainFrameView);
			navBar.MainView = fgtMainFrameView;
			ShowMainView(fgtMainFrameView);
		}

		void ShowMainViewFgtWebCli(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.TcpPortWeb == 0 || fgt.UpdatingFirmware)
				return;

			MainFrameViewFgtWebCli url_ViewFgtWebCli = new MainFrameViewFgtWebCli();
			url_ViewFgtWebCli.NavBar = navBar;
			url_ViewFgtWebCli.Dock = DockStyle.Fill;
			url_ViewFgtWebCli.UsbZalnoFen = GetNavBarZalnoFen(navBar);
			url_ViewFgtWebCli.ZalnoFenUrl = "http://" + fgt.TcpHostWeb + ":" + fgt.TcpPortWeb + "/system/jsconsole";

			AddMainView(url_ViewFgtWebCli);
			navBar.MainView = url_ViewFgtWebCli;
			ShowMainView(url_ViewFgtWebCli);
		}

		/// <summary>
		/// Requires a nonzero TcpPortWeb even on the telnet path. A device with web-based CLI
		/// enabled gets the browser console instead.
		/// </summary>
		void ShowMainViewFgtCli(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.TcpPortWeb == 0 || fgt.UpdatingFirmware)
				return;

			if (fgt.IsWebBasedCliEnabled())
			{
				ShowMainViewFgtWebCli(navBar);
				return;
			}

			MainFrameViewFgtCli cliMainFrameView = new MainFrameViewFgtCli();

			// Sticked navBar to MainFrameView
			cliMainFrameView.NavBar = navBar;

			// Set usbZalnoFen
			cliMainFrameView.UsbZalnoFen = GetNavBarZalnoFen(navBar);

			cliMainFrameView.ConnectTo(fgt.TcpHostTelnet, fgt.TcpPortTelnet);
			cliMainFrameView.Dock = DockStyle.Fill;

			AddMainView(cliMainFrameView);
			navBar.MainView = cliMainFrameView;
			ShowMainView(cliMainFrameView);
		}

		/// <summary>
		/// Sends a request to the device's root URL with a 5000 ms timeout, blocking the UI thread
		/// meanwhile. The device counts as ready only if the response reports a positive
		/// ContentLength, so a reply of unknown length (-1) or any exception means not ready.
		/// </summary>
		bool IsFgtHttpdReady(ZalnoFen fgt)
		{
			if (fgt == null || fgt.TcpPortWeb == 0 || fgt.UpdatingFirmware)
				return false;

			Cursor.Current = Cursors.WaitCursor;

			string url = "http://" + fgt.TcpHostWeb + ":" + fgt.TcpPortWeb;
			bool bReady = false;
			try
			{
				WebRequest request = WebRequest.Create(url);
				request.Timeout = 5000;
				WebResponse response = request.GetResponse();
				if (response.ContentLength > 0)
					bReady = true;
				response.Close();
			}
			catch (Exception)
			{
			}

			Cursor.Current = Cursors.Default;
			return bReady;
		}

		void PromptFgtHttpdNotReady(ZalnoFen fgt)
		{
			string mesg = "The device (" + fgt.SerialNo + ") is not ready for access yet.\nPlease try again later.";
			MessageBox.Show(mesg, "EvlaNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Checks readiness before creating the view. A device that is not ready gets a message,
		/// and nothing is stored on the bar, so the next click probes again.
		/// </summary>
		void ShowMainViewFgtWeb(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.TcpPortWeb == 0 || fgt.UpdatingFirmware)
				return;

			if (!IsFgtHttpdReady(fgt))
			{
				PromptFgtHttpdNotReady(fgt);
				return;
			}

			MainFrameViewFgtWeb url_ViewFgtWeb;
			if (precreatedMainFrameViewFgtWeb != null)
			{
				url_ViewFgtWeb = precreatedMainFrameViewFgtWeb;
				precreatedMainFrameViewFgtWeb = null;
			}
			else
				url_ViewFgtWeb = new MainFrameViewFgtWeb();
			url_ViewFgtWeb.NavBar = navBar;
			url_ViewFgtWeb.Dock = DockStyle.Fill;
			url_ViewFgtWeb.UsbZalnoFen = GetNavBarZalnoFen(navBar);
			url_ViewFgtWeb.ZalnoFenUrl = "http://" + fgt.TcpHostWeb + ":" + fgt.TcpPortWeb;

			AddMainView(url_ViewFgtWeb);
			navBar.MainView = url_ViewFgtWeb;
			ShowMainView(url_ViewFgtWeb);
		}

		/// <summary>
		/// The wizard URL redirects to /logout when done. The logout URL is also passed on
		/// separately so the view has it on hand.
		/// </summary>
		void ShowMainViewFgtWebWizard(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.TcpPortWeb == 0 || fgt.UpdatingFirmware)
				return;

			if (!IsFgtHttpdReady(fgt))
			{
				PromptFgtHttpdNotReady(fgt);
				return;
			}

			MainFrameViewFgtWebWizard url_ViewFgtWebWizard;
			if (precreatedMainFrameViewFgtWebWizard != null)
			{
				url_ViewFgtWebWizard = precreatedMainFrameViewFgtWebWizard;
				precreatedMainFrameViewFgtWebWizard = null;
			}
			else
				url_ViewFgtWebWizard = new MainFrameViewFgtWebWizard();

			// create main view
			url_ViewFgtWebWizard.NavBar = navBar;
			url_ViewFgtWebWizard.Dock = DockStyle.Fill;
			url_ViewFgtWebWizard.UsbZalnoFen = GetNavBarZalnoFen(navBar);
			string tcpUrl = "http://" + fgt.TcpHostWeb + ":" + fgt.TcpPortWeb;
			url_ViewFgtWebWizard.ZalnoFenUrl = tcpUrl + "/p/simple/wizard/setup.html?redir=/logout";
			url_ViewFgtWebWizard.ZalnoFenUrlLogout = tcpUrl + "/logout";

			AddMainView(url_ViewFgtWebWizard);
			navBar.MainView = url_ViewFgtWebWizard;
			ShowMainView(url_ViewFgtWebWizard);
		}

		/// <summary>
		/// Port and readiness checks apply only on the web-wizard path. The built-in wizard view is
		/// created with just the null and firmware-update checks.
		/// </summary>
		void ShowMainViewFgtSetupWizard(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.UpdatingFirmware)
				return;

			// browser-based global gui wizard
			if (fgt.IsWebBasedWizardEnabled())
			{
				ShowMainViewFgtWebWizard(navBar);
				return;
			}

			MainFrameViewFgtSetupWizard setupWizardMainFrameView = new MainFrameViewFgtSetupWizard();

			// Sticked navBar to MainFrameView
			setupWizardMainFrameView.NavBar = navBar;

			// Set usbZalnoFen
			setupWizardMainFrameView.UsbZalnoFen = GetNavBarZalnoFen(navBar);

			AddMainView(setupWizardMainFrameView);
			navBar.MainView = setupWizardMainFrameView;
			ShowMainView(setupWizardMainFrameView);
		}

		/// <summary>
		/// Only devices that report IsSerialConsoleDevice get a view, which connects to
		/// SerialPortName. A firmware update in progress does not block it.
		/// </summary>
		void ShowMainViewSerialConsole(MainFrameNavBar navBar)
		{
			ZalnoFen fgt = GetNavBarZalnoFen(navBar);
			if (fgt == null || fgt.IsSerialConsoleDevice() == false)
				return;

			MainFrameViewFgtCli cliMainFrameView = new MainFrameViewFgtCli();

			// Sticked navBar to MainFrameView
			cliMainFrameView.NavBar = navBar;

			// Set usbZalnoFen
			cliMainFrameView.UsbZalnoFen = fgt;

			cliMainFrameView.ConnectToSerialPort(fgt.SerialPortName);
			cliMainFrameView.Dock = DockStyle.Fill;

			AddMainView(cliMainFrameView);
			navBar.MainView = cliMainFrameView;
			ShowMainView(cliMainFrameView);
		}

		void ShowMainViewToolsWatermark(MainFrameNavBar navBar)
		{
			if (mainViewToolsWatermark == null)
			{
				mainViewToolsWatermark = new MainFrameViewToolsWatermark();
				mainViewToolsWatermark.NavBar = navBar;
				mainViewToolsWatermark.Dock = DockStyle.Fill;

				AddMainView(mainViewToolsWatermark);
			}

			ShowMainView(mainViewToolsWatermark);
		}

		void ShowMainViewToolsGaldaviaCamera(MainFrameNavBar navBar)
		{
			if (mainViewToolsUpnpGaldaviaCamera == null)
			{
				mainViewToolsUpnpGaldaviaCamera = new MainFrameViewToolsUpnpGaldaviaCamera();
				mainViewToolsUpnpGaldaviaCamera.NavBar = navBar;
				mainViewToolsUpnpGaldaviaCamera.Dock = DockStyle.Fill;

				AddMainView(mainViewToolsUpnpGaldaviaCamera);
			}

			ShowMainView(mainViewToolsUpnpGaldaviaCamera);
		}

		/// <summary>
		/// Aborts a running update check (errors swallowed), then removes every device through the
		/// same countdown loop used on suspend.
		/// </summary>
		public void OnMainFrameFormClosing(object sender, FormClosingEventArgs e)
		{
			// Remove check for update thread
			if (checkForUpdateThread != null)
			{
				try
				{
					checkForUpdateThread.Abort();
				}
				catch (Exception)
				{
				}
			}

			// Remove extisted, all ZalnoFens
			while (fgtList.Count > 0)
			{
				ZalnoFen fgt = fgtList[0];
				RemoveZalnoFen(fgt);
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the USB monitor timer.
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
		/// Designer layout. The fill panel is added first, and WinForms docks the last-added
		/// control first, so it takes the space left by the top, bottom, left and splitter
		/// controls. The timer ticks every 1000 ms into OnUsbDeviceMonitorTimerTick, and Load is
		/// wired to OnMainFrameControlLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainTopPanel = new EvleLix.FsguiPanel();
			this.mainTopControl = new EvleLix.MainFrameTopControl();
			this.mainStatusPanel = new EvleLix.FsguiPanel();
			this.mainStatusUsbBytes = new EvleLix.FsguiLabel();
			this.mainNavPanel = new EvleLix.FsguiPanel();
			this.mainNavControl = new EvleLix.MainFrameNavControl();
			this.mainNavSplitter = new EvleLix.MainFrameSplitter();
			this.mainViewPanel = new EvleLix.FsguiPanel();
			this.usbDeviceMonitorTimer = new System.Windows.Forms.Timer(this.components);
			this.mainTopPanel.SuspendLayout();
			this.mainStatusPanel.SuspendLayout();
			this.mainNavPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainTopPanel
			// 
			this.mainTopPanel.Controls.Add(this.mainTopControl);
			this.mainTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainTopPanel.Location = new System.Drawing.Point(0, 0);
			this.mainTopPanel.Name = "mainTopPanel";
			this.mainTopPanel.Size = new System.Drawing.Size(1008, 28);
			this.mainTopPanel.TabIndex = 0;
			// 
			// mainTopControl
			// 
			this.mainTopControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.mainTopControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTopControl.GuiController = null;
			this.mainTopControl.Location = new System.Drawing.Point(0, 0);
			this.mainTopControl.Name = "mainTopControl";
			this.mainTopControl.Size = new System.Drawing.Size(1008, 28);
			this.mainTopControl.TabIndex = 0;
			// 
			// mainStatusPanel
			// 
			this.mainStatusPanel.BackgroundImage = global::EvleLix.Properties.Resources.MainStatusBarBkg;
			this.mainStatusPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.mainStatusPanel.Controls.Add(this.mainStatusUsbBytes);
			this.mainStatusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mainStatusPanel.Location = new System.Drawing.Point(0, 675);
			this.mainStatusPanel.Name = "mainStatusPanel";
			this.mainStatusPanel.Size = new System.Drawing.Size(1008, 25);
			this.mainStatusPanel.TabIndex = 1;
			// 
			// mainStatusUsbBytes
			// 
			this.mainStatusUsbBytes.BackColor = System.Drawing.Color.Transparent;
			this.mainStatusUsbBytes.Dock = System.Windows.Forms.DockStyle.Right;
			this.mainStatusUsbBytes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainStatusUsbBytes.Location = new System.Drawing.Point(658, 0);
			this.mainStatusUsbBytes.Name = "mainStatusUsbBytes";
			this.mainStatusUsbBytes.Size = new System.Drawing.Size(350, 25);
			this.mainStatusUsbBytes.TabIndex = 0;
			this.mainStatusUsbBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mainNavPanel
			// 
			this.mainNavPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mainNavPanel.Controls.Add(this.mainNavControl);
			this.mainNavPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.mainNavPanel.Location = new System.Drawing.Point(0, 28);
			this.mainNavPanel.MaximumSize = new System.Drawing.Size(480, 0);
			this.mainNavPanel.Name = "mainNavPanel";
			this.mainNavPanel.Size = new System.Drawing.Size(200, 647);
			this.mainNavPanel.TabIndex = 0;
			// 
			// mainNavControl
			// 
			this.mainNavControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainNavControl.GuiController = null;
			this.mainNavControl.Location = new System.Drawing.Point(0, 0);
			this.mainNavControl.Name = "mainNavControl";
			this.mainNavControl.Size = new System.Drawing.Size(200, 647);
			this.mainNavControl.TabIndex = 0;
			// 
			// mainNavSplitter
			// 
			this.mainNavSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.mainNavSplitter.Location = new System.Drawing.Point(200, 28);
			this.mainNavSplitter.Name = "mainNavSplitter";
			this.mainNavSplitter.Size = new System.Drawing.Size(3, 647);
			this.mainNavSplitter.TabIndex = 2;
			this.mainNavSplitter.TabStop = false;
			// 
			// mainViewPanel
			// 
			this.mainViewPanel.AutoScroll = true;
			this.mainViewPanel.BackColor = System.Drawing.Color.Transparent;
			this.mainViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainViewPanel.Location = new System.Drawing.Point(203, 28);
			this.mainViewPanel.Name = "mainViewPanel";
			this.mainViewPanel.Size = new System.Drawing.Size(805, 647);
			this.mainViewPanel.TabIndex = 2;
			// 
			// usbDeviceMonitorTimer
			// 
			this.usbDeviceMonitorTimer.Interval = 1000;
			this.usbDeviceMonitorTimer.Tick += new System.EventHandler(this.OnUsbDeviceMonitorTimerTick);
			// 
			// MainFrameControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainViewPanel);
			this.Controls.Add(this.mainNavSplitter);
			this.Controls.Add(this.mainNavPanel);
			this.Controls.Add(this.mainStatusPanel);
			this.Controls.Add(this.mainTopPanel);
			this.Name = "MainFrameControl";
			this.Size = new System.Drawing.Size(1008, 700);
			this.Load += new System.EventHandler(this.OnMainFrameControlLoad);
			this.mainTopPanel.ResumeLayout(false);
			this.mainStatusPanel.ResumeLayout(false);
			this.mainNavPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private FsguiPanel mainTopPanel;
		private FsguiPanel mainStatusPanel;
		/// <summary>
		/// Shows the USB byte counters of the first live device and is updated on each timer tick.
		/// </summary>
		private FsguiLabel mainStatusUsbBytes;
		private FsguiPanel mainNavPanel;
		private MainFrameNavControl mainNavControl;
		private MainFrameTopControl mainTopControl;
		private MainFrameSplitter mainNavSplitter;
		/// <summary>
		/// Parent of every main view. Hidden views stay here until RemoveZalnoFen detaches the
		/// views of a removed device.
		/// </summary>
		private FsguiPanel mainViewPanel;
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer usbDeviceMonitorTimer;

	}
}
