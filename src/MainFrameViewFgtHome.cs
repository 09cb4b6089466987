/*
 * Builds the home view for a connected device: it shows the model, serial, firmware and
 * registration, and drives the check for updates, firmware download and firmware upload. The main
 * frame assigns the device, which fills the labels, hides options the device lacks and starts a
 * background update check; the main frame refresh timer then polls that check. Download and upload
 * each run on a worker thread, whose callbacks write into the shared progressStatus. A WinForms
 * timer polls that status every 100 ms, moves the progress bar and handles the finish once the
 * thread is no longer alive. When a Retry download finishes, the same tick starts the upload.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;
using System.IO;
using System.Xml.Serialization;


namespace EvleLix
{
	/// <summary>
	/// Every handler that touches the device reads the inherited UsbZalnoFen, and most of them
	/// return early while it is null.
	/// </summary>
	public class MainFrameViewFgtHome : MainFrameViewFgtBase
	{
		private FsguiPictureBox modelPictureBox;
		private FsguiLabel serialLabel;
		private FsguiGroupBox deviceGroupBox;
		private MainFrameViewFdsFirmwareControl firmwareControl;
		private FsguiGroupBox versionGroupBox;
		private FsguiButton checkForUpdateButton;
		private FsguiLabel checkForUpdateLabel;
		private FsguiLabel updateMidLineLabel;
		private FsguiButton uploadFirmwareButton;
		private FsguiCheckBox rememberCheckBox;
		private FsguiProgressBar downloadFirmwareProgressBar;
		private FsguiLabel downloadFirmwareProgressLabel;
		private FsguiComboBox firmwareComboBox;
		private FsguiLabel uploadFirmwareProgressLabel;
		private FsguiProgressBar uploadFirmwareProgressBar;
		private FsguiLabel uploadFirmwareLabel;
		private FsguiLabel firmwareFileNameLabel;
		private FsguiLabel registrationLabel;
		private FsguiLabel registrationText;
		private FsguiButton registerNowButton;
		private FsguiPictureBox devicePictureBox;
		private FsguiLabel modelLabel;
		private FsguiLabel firmwareLabel;
		private FsguiLabel firmwareText;
		private FsguiLabel serialText;
		private FsguiLabel modelText;
		private FsguiButton configWizButton;
		private FsguiButton configWebButton;
		private FsguiButton configCliButton;
		private FsguiLabel configWizLabel1;
		private FsguiLabel configWizLabel2;
		private FsguiLabel configWebLabel2;
		private FsguiLabel configWebLabel1;
		private FsguiLabel configCliLabel2;
		private FsguiLabel configCliLabel1;
		private FsguiPanel configPanel;
		private Panel installStatusPanel;

		/// <summary>
		/// Image path handed to the upload thread. The upload click fills it from the combo box or
		/// the browsed-file label, the download tick fills it from the matched list item, and
		/// StartFirmwareInstallation passes it in. It is cleared when no file exists at that path.
		/// </summary>
		private string uploadFirmwareFileName = "";

		/// <summary>
		/// Started and not done is the only state in which OnMainFrameRefreshTimer polls the
		/// device. Once done is set, later ticks do nothing until a new check resets it.
		/// </summary>
		private bool isAutoCheckForUpdateStarted;
		private bool isAutoCheckForUpdateDone;

		/// <summary>
		/// Written by the worker-thread progress callbacks and read by the UI timer ticks. It is
		/// zeroed before each download and upload so that a new run does not start from the last
		/// run's numbers.
		/// </summary>
		private FsUtpProgressStatus progressStatus;

		/// <summary>
		/// Set when the update dialog returns Retry, so that a successful download goes straight on
		/// into an upload.
		/// </summary>
		private bool downloadFirmwareAndUpgrade;
		/// <summary>
		/// Reset to null by the tick that sees the thread has ended, so that the finishing code
		/// runs only once per download.
		/// </summary>
		private Thread downloadFirmwareThread;
		/// <summary>
		/// Created on the first download and never stopped, so later downloads reuse the same
		/// ticking timer.
		/// </summary>
		private System.Windows.Forms.Timer downloadFirmwareProgressTimer;

		/// <summary>
		/// A result of 0 means the upload worked; a negative value is shown as an upload failure
		/// and a positive one as an invalid update file.
		/// </summary>
		private int uploadFirmwareResult;
		private Thread uploadFirmwareThread;
		private System.Windows.Forms.Timer uploadFirmwareProgressTimer;

		private IContainer components = null;

		public MainFrameViewFgtHome()
		{
			// The controls must exist before InitializeAfterCreated clears the designer's
			// placeholder serial and firmware texts.
			this.InitializeComponent();
			InitializeAfterCreated();

			ResetProgressStatus(); 
		}

		private void InitializeAfterCreated()
		{
			serialText.Text = "";
			firmwareText.Text = "";
		}

		private void HideCheckForUpdate()
		{
			versionGroupBox.Visible = false;
			if (firmwareControl != null)
			{
				firmwareControl.Visible = false;
			}

			// Moves the config rows up into the space left by the hidden version box.
			configPanel.Top = versionGroupBox.Top;
		}

		/// <summary>
		/// Maps the device's registration state to the label and the register button. Only a
		/// registered device disables the button; an unknown state leaves it enabled so that
		/// registering can still be tried.
		/// </summary>
		private void RefreshRegStatus()
		{

			if (UsbZalnoFen == null)
			{
				registrationText.Text = "Unknown";
				registerNowButton.Enabled = false;
			}
			else
			{
				ZalnoFen.RegStatus regStatus = UsbZalnoFen.GetRegStatus();
				if (regStatus == ZalnoFen.RegStatus.Registered)
				{
					registrationText.Text = "Registered";
					registerNowButton.Enabled = false;
				}
				else if (regStatus == ZalnoFen.RegStatus.NotRegistered)
				{
					registrationText.Text = "Not Registered";
					registerNowButton.Enabled = true;
				}
				else
				{
					registrationText.Text = "Unknown";
					registerNowButton.Enabled = true;
				}
			}
		}

        public override void OnMainFrameRefreshTimer()
        {
            if (UsbZalnoFen == null)
            {
                return;
            }

            // IsCheckForUpdateDone hands back the result message once the background check has
            // finished. After that the done flag stops further polling.
            if (isAutoCheckForUpdateStarted && !isAutoCheckForUpdateDone)
            {
                string msgStr;

                if (UsbZalnoFen.IsCheckForUpdateDone(out msgStr))
                {
                    checkForUpdateLabel.Text = msgStr;
                    isAutoCheckForUpdateDone = true;

                    // After checking on update, instantly update the registration status
                    RefreshRegStatus();	// Cannot refresh this for every timer tick. 
                    // It is a slow call.
                    switch (UsbZalnoFen.GetRegStatus())
                    {
                        case ZalnoFen.RegStatus.Registered:
                            checkForUpdateButton.Enabled = true;
                            break;
                        case ZalnoFen.RegStatus.NotRegistered:
                            // When the device is not registered, the button stays disabled and the
                            // check's message is replaced by the prompt to register.
                            checkForUpdateButton.Enabled = false;
                            checkForUpdateLabel.Text = "Please register this device for firmware updates.";
                            break;
                        default:
                            checkForUpdateButton.Enabled = true; // Try again
                            break;
                    }
                }
            }
        }

        protected override void OnZalnoFenAssigned()
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// If the device has no logo, the model name is shown as text instead, and "Unknown"
			// when the platform name is empty.
			devicePictureBox.Image = UsbZalnoFen.DevicePictureBoxImage;

			modelPictureBox.Image = UsbZalnoFen.DeviceLogoImage;
			if (modelPictureBox.Image == null)
			{
				modelPictureBox.Visible = false;
				modelText.Text = UsbZalnoFen.PlatformName;
				if (modelText.Text == "")
				{
					modelText.Text = "Unknown";
				}
				modelText.Visible = true;
			}

			serialText.Text = UsbZalnoFen.SerialNo;
			firmwareText.Text = UsbZalnoFen.FirmwareVersionStr;
		  RefreshRegStatus();

			if (UsbZalnoFen.IsHQIP())
			{
				// Setting Checked raises OnRememberCheckBoxCheckedChanged when the value changes,
				// so for a device other than HQIP the true below is passed on to RememberDevice.
				rememberCheckBox.Checked = false;
				rememberCheckBox.Enabled = false;
			}
			else
			{
				rememberCheckBox.Checked = true; // by default remember this device
			}





		  // An unknown device loses its logo, picture, registration row, wizard row and remember
		  // option, and the check button is disabled, which also stops the automatic check further
		  // down.
		  if (UsbZalnoFen.IsUnknownDevice())
		  {
		      modelPictureBox.Visible = false;
		      modelText.Visible = true;
		      modelText.Text = "Unknown";
		      devicePictureBox.Image = null;
		      checkForUpdateButton.Enabled = false;
		      checkForUpdateLabel.Text = "Check for update is not available for this unknown device.";
		      checkForUpdateLabel.Enabled = false;

		      registrationLabel.Visible = false;
		      registrationText.Visible = false;
		      registerNowButton.Visible = false;

		      configWizButton.Visible = false;
		      configWizLabel1.Visible = false;
		      configWizLabel2.Visible = false;

		      rememberCheckBox.Checked = false;
		      rememberCheckBox.Visible = false;
		  }
		  else
		  {
		      if (!UsbZalnoFen.IsWizardAvailable())
		      {
		          configWizButton.Visible = false;
		          configWizLabel1.Visible = false;
		          configWizLabel2.Visible = false;
		                   
		      }
 
		      if (!UsbZalnoFen.IsWebAvailable())
		      {
		          configWebButton.Visible = false;
		          configWebLabel1.Visible = false;
		          configWebLabel2.Visible = false;

		          // Now also have to adjust the location of CLI button in this case:
		          int ofs = configCliButton.Top - configWebButton.Top;
		          // Moves the CLI row up by the gap between the two rows. With the designer layout
		          // that gap is 112 - 63 = 49, so the button goes to 63 and its labels to 65 and
		          // 87, exactly where the web row was.
		          configCliButton.Top -= ofs;
		          configCliLabel1.Top -= ofs;
		          configCliLabel2.Top -= ofs;
		      }

		      if (rememberCheckBox.Checked)
		      {
		          // Shows any new version already found for this serial in the remembered list
		          // before the live check reports.
		          CheckForUpdateFromRememberDeviceList();
		      }
		  }

			if (UsbZalnoFen.IsHQIP())	// CheckForUpdate for HQIP doesn't work. 
			{
				firmwareLabel.Text = "HQIP Firmware:";
				firmwareLabel.ForeColor = Color.Maroon;
				firmwareText.ForeColor = Color.Maroon;
				versionGroupBox.Enabled = false;
				configWizButton.Enabled = false;
				configWizLabel1.Enabled = false;
				configWizLabel2.Enabled = false;
				configWebButton.Enabled = false;
				configWebLabel1.Enabled = false;
				configWebLabel2.Enabled = false;

			}


			if (checkForUpdateButton.Enabled)
			{
				// Starts the check only while the button still reads enabled.
				// OnMainFrameRefreshTimer then picks up the result, and the button stays disabled
				// until then.
				UsbZalnoFen.StartCheckForUpdate();
				isAutoCheckForUpdateStarted = true;
				isAutoCheckForUpdateDone = false;
				checkForUpdateButton.Enabled = false; // replaced with "checking for update in the background"
			}

			// OnZalnoFenAssigned can run again; the firmware control is added to the view only the
			// first time.
			if ( firmwareControl == null)	// only create it once
			{
				// The firmware control is placed 2 px left of and 9 px below the version box, 4 px
				// wider than it. The box then grows to the control's height plus 13, and the
				// config panel sits right under it.
				ZalnoFen.GetAllModelNames();	// get this ready for model string to fds model name conversion at register
				ZalnoFen.GetSavedModelNames();

				firmwareControl = new MainFrameViewFdsFirmwareControl(this, UsbZalnoFen);
				firmwareControl.Location = new System.Drawing.Point(versionGroupBox.Location.X - 2, versionGroupBox.Location.Y + 9);
				firmwareControl.Width = versionGroupBox.Width + 4;
				versionGroupBox.Height = firmwareControl.Height + 13;
				firmwareControl.BringToFront();

				configPanel.Top = versionGroupBox.Top + versionGroupBox.Height;
			}

			// After the firmware control is created, so that it is hidden too and the config rows
			// stay moved up.
			if (!UsbZalnoFen.IsGaldaviaOSv43orLater())
			{
				// Hides the version box and the firmware control and pulls the config panel up to
				// the box's top.
				HideCheckForUpdate();
		  }
		}

		// this is called after MainFrameView created the installStatusPanel
		public override void OnShown(Object sender, EventArgs e) 
		{
			// The firmware list is refreshed here and not when the device is assigned, because
			// this runs after the main frame has made the status panel.
			if (firmwareControl != null)
			{
				firmwareControl.RefreshFirmwares();
			}
		}

		/// <summary>
		/// Every counter, the percent, the status code and the message are zeroed, so each progress
		/// bar starts from empty.
		/// </summary>
		private void ResetProgressStatus()
		{
			progressStatus.IdA = 0;
			progressStatus.IdB = 0;
			progressStatus.IdC = 0;
			progressStatus.IdD = 0;
			progressStatus.TotalTodoA = 0;
			progressStatus.TotalTodoB = 0;
			progressStatus.TotalTodoC = 0;
			progressStatus.TotalTodoD = 0;
			progressStatus.TotalDoneA = 0;
			progressStatus.TotalDoneB = 0;
			progressStatus.TotalDoneC = 0;
			progressStatus.TotalDoneD = 0;
			progressStatus.PercentBar = 0;
			progressStatus.StatusCode = 0;
			progressStatus.Reserved1 = 0;
			progressStatus.Reserved2 = 0;
			progressStatus.MsgStr = "";
		}

		private void OnRegisterNowButtonClick(Object sender, EventArgs e)
		{
			// The dialog sets IsRegistered to true on success; it starts false so that closing the
			// dialog does not count as registering.
			RegistrationForm regForm = new RegistrationForm();
			regForm.UsbZalnoFen = UsbZalnoFen;
			regForm.IsRegistered = false;
			regForm.ShowDialog();

            // After register, do check for update.
            if (regForm.IsRegistered)
            {
                // Resets the done flag so that OnMainFrameRefreshTimer polls this new check as
                // well.
                UsbZalnoFen.StartCheckForUpdate();
                isAutoCheckForUpdateStarted = true;
                isAutoCheckForUpdateDone = false;
                checkForUpdateButton.Enabled = false; // replaced with "checking for update in the background"
            }
		}

		private void EnableCheckForUpdateFunction(bool enableCheckForUpdate)
		{
			// Enabling hides the download label and bar again; disabling only greys them, so a
			// running download stays visible.
			if (enableCheckForUpdate)
			{
				checkForUpdateButton.Enabled = true;
				checkForUpdateLabel.Visible = true;
				checkForUpdateLabel.Enabled = true;

				downloadFirmwareProgressLabel.Visible = false;
				downloadFirmwareProgressLabel.Enabled = true;
				downloadFirmwareProgressBar.Visible = false;
				downloadFirmwareProgressBar.Enabled = true;
			}
			else
			{
				checkForUpdateButton.Enabled = false;
				checkForUpdateLabel.Enabled = false;

				downloadFirmwareProgressLabel.Enabled = false;
				downloadFirmwareProgressBar.Enabled = false; 
			}

		}

		private void CheckForUpdateFromRememberDeviceList()
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// Closes any list left open before opening it again. Open returns the number of
			// entries, and a count of zero or less ends the lookup.
			FsupdDll.FsupdFgtRememberedListClose();
			int numDevice = FsupdDll.FsupdFgtRememberedListOpen();
			if (numDevice <= 0)
			{
				FsupdDll.FsupdFgtRememberedListClose();
				return;
			}

			FsFgtRememberedInfo fgtInfo;
			// The struct is filled in first because it is passed by ref to GetAt.
			fgtInfo.Model = "";
			fgtInfo.SerialNo = "";
			fgtInfo.Firmware = "";
			fgtInfo.FirmwareNew = "";
			fgtInfo.LastCheckTime = 0;
			fgtInfo.LastCheckResult = 0;
			fgtInfo.ErrorDesc = "";

			for (int i = 0; i < numDevice; i++)
			{
				// Only the first entry whose non-empty serial matches the device is used; the
				// break after the switch ends the loop there.
				if (FsupdDll.FsupdFgtRememberedListGetAt(i, ref fgtInfo) >= 0 && fgtInfo.SerialNo != ""
					&& fgtInfo.SerialNo == UsbZalnoFen.SerialNo)
				{
					switch (fgtInfo.LastCheckResult)
					{
					case -1:	// checking failed
						break;
					case 0:		// check on update is not done yet
						break;
					case 1:		// a new firmware is available
						// Only result 1 with a version name changes the label; results -1 and 0
						// leave the current text.
						if (fgtInfo.FirmwareNew != "")
						{
							checkForUpdateLabel.Text =
								String.Format("A new version of firmware ({0}) is available for update.", fgtInfo.FirmwareNew);
						}
						break;
					}
					break;
				}
			}
			FsupdDll.FsupdFgtRememberedListClose();
		}

		private void OnDownloadFirmwareProgressTimerTick(Object sender, EventArgs e)
		{
			// The bar is hidden until a download starts, so until then each tick ends here.
			if (!downloadFirmwareProgressBar.Visible)
			{
				return;
			}

			// The percent is clamped into the bar's range before it is shown, so a value past 100
			// shows as full.
			int value = (int)progressStatus.PercentBar;
			if (value < downloadFirmwareProgressBar.Minimum)
			{
				value = downloadFirmwareProgressBar.Minimum;
			}
			else if (value > downloadFirmwareProgressBar.Maximum)
			{
				value = downloadFirmwareProgressBar.Maximum;
			}
			downloadFirmwareProgressBar.Value = value;

			if (downloadFirmwareThread != null && !downloadFirmwareThread.IsAlive)
			{
				// Clearing the thread makes this finishing code run on one tick only; the timer
				// keeps ticking after that.
				downloadFirmwareThread = null;
				EnableCheckForUpdateFunction(true);

				// Only a download that succeeded with a newer release leaves a version.
				string newFirmwareVersion = UsbZalnoFen.NewFirmwareVersion;
				if (newFirmwareVersion != "")
				{
					checkForUpdateLabel.Text = String.Format("The firmware {0} is downloaded successfully.", newFirmwareVersion);
				}
				else
				{
					checkForUpdateLabel.Text = "Failed to download the firmware.";
				}

				if (newFirmwareVersion != "")
				{
					// Rebuilds the list so that it holds the newly downloaded image. Then it
					// selects the entry whose text starts with the version followed by six spaces,
					// so that version 5.2 does not match an entry for 5.2.1.
					OnFirmwareComboBoxDropDown(null, null);
					
					firmwareComboBox.SelectedIndex = -1;
					for (int i = 0; i < firmwareComboBox.Items.Count; i++)
					{
						if (firmwareComboBox.Items[i].ToString().StartsWith(newFirmwareVersion + "      "))
						{
							firmwareComboBox.SelectedIndex = i;
							break;
						}
					}
				}
				
				EnableUploadFirmwareFunction(true);

				// Index 0 is the blank entry, so the upgrade only goes ahead when a list entry was
				// matched.
				if (downloadFirmwareAndUpgrade && firmwareComboBox.SelectedIndex > 0)
				{
					// A null sender does not read the combo box, so the matched image is named here.
					string item = firmwareComboBox.SelectedItem.ToString();
					// Items are stored as the version, padding, then '|' and the image path, so
					// the path is everything after the bar.
					uploadFirmwareFileName = item.Substring(item.IndexOf('|') + 1);
					OnUploadFirmwareButtonClick(null, null);
				}
			}
		}

		private void DownloadFirmwareProgressCallback(ref FsUtpProgressStatus progressStatus)
		{
			this.progressStatus.TotalTodoA = progressStatus.TotalTodoA;
			this.progressStatus.TotalDoneA = progressStatus.TotalDoneA;
			// Runs on the worker thread. A zero total gives 0 percent; for example 512 done of
			// 2048 gives 512 * 100 / 2048 = 25.
			if (this.progressStatus.TotalTodoA == 0)
			{
				this.progressStatus.PercentBar = 0;
			}
			else
			{
				this.progressStatus.PercentBar = this.progressStatus.TotalDoneA * 100 / this.progressStatus.TotalTodoA;
			}
		}

		private void DownloadFirmwareThreadProc()
		{
			// The first sleep also keeps the thread alive long enough for the busy-wait in
			// OnCheckForUpdateButtonClick to see it running.
			Thread.Sleep(300);	// allow the main thread to run first

			// The local copy means the null check and the call use the same reference, even if the
			// view's device changes meanwhile.
			ZalnoFen gate = UsbZalnoFen;
			if (gate != null)
			{
				gate.DownloadNewFirmware(new FsUtpProgressCallback(DownloadFirmwareProgressCallback), ref progressStatus);
			}

			Thread.Sleep(300);	// inorder to make the progress bar reaches 100% for a while
		}

		private void OnCheckForUpdateButtonClick(Object sender, EventArgs e)
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// Upload and check are locked while the dialog runs; the lines near the end of this
			// method unlock them again unless a download has started.
			EnableUploadFirmwareFunction(false);
			checkForUpdateButton.Enabled = false;
			downloadFirmwareAndUpgrade = false;

			CheckForUpdateForm checkForUpdateForm = new CheckForUpdateForm();
			checkForUpdateForm.UsbZalnoFen = UsbZalnoFen;
			// OK starts a plain download, Retry starts a download followed by an upgrade, and any
			// other result only updates the label.
			DialogResult hr = checkForUpdateForm.ShowDialog();

			if (UsbZalnoFen.NewFirmwareVersion != "")
			{
				// A version found by the dialog takes priority over its error text; when both are
				// empty the label is left as it was.
				checkForUpdateLabel.Text =
					String.Format("A new version of firmware ({0}) is available.", UsbZalnoFen.NewFirmwareVersion);
			}
			else if (checkForUpdateForm.CheckForUpdateErrorDesc != "")
			{
				checkForUpdateLabel.Text = checkForUpdateForm.CheckForUpdateErrorDesc;
			}
			checkForUpdateForm.Dispose();

			if (hr == DialogResult.OK || hr == DialogResult.Retry)	// start downloading
			{
				checkForUpdateLabel.Visible = false;

				downloadFirmwareProgressLabel.Visible = true;
				downloadFirmwareProgressBar.Visible = true;
				downloadFirmwareProgressBar.Value = 0;
				downloadFirmwareProgressBar.Maximum = 100;

				ResetProgressStatus();
				downloadFirmwareThread = new Thread(new ThreadStart(this.DownloadFirmwareThreadProc));
				downloadFirmwareThread.Start();

				do {
				} while (!downloadFirmwareThread.IsAlive);

				// The timer is made on the first download only; later downloads rely on the timer
				// already ticking.
				if (downloadFirmwareProgressTimer == null)
				{
					downloadFirmwareProgressTimer = new System.Windows.Forms.Timer();
					downloadFirmwareProgressTimer.Interval = 100;
					downloadFirmwareProgressTimer.Tick +=
						new System.EventHandler(this.OnDownloadFirmwareProgressTimerTick);
					downloadFirmwareProgressTimer.Start();
				}
			}
			
			if (hr == DialogResult.Retry)
			{
				downloadFirmwareAndUpgrade = true;
			}

			// A visible download bar means a download is running, and its finishing tick
			// re-enables the controls instead.
			if (!downloadFirmwareProgressBar.Visible)
			{
				checkForUpdateButton.Enabled = true;
				EnableUploadFirmwareFunction(true);
			}

			RefreshRegStatus();
		}

		private void EnableUploadFirmwareFunction(bool enableUploadFirmware)
		{
			if (enableUploadFirmware)
			{
				// The upload button needs a selection: the blank entry leaves it disabled.
				uploadFirmwareButton.Enabled = (firmwareComboBox.Text != "");
				uploadFirmwareLabel.Visible = false;
				uploadFirmwareLabel.Text = "";
				firmwareComboBox.Visible = true;
				firmwareComboBox.Enabled = true;
				uploadFirmwareProgressLabel.Visible = false;
				uploadFirmwareProgressLabel.Enabled = true;
				uploadFirmwareProgressBar.Visible = false;
				uploadFirmwareProgressBar.Enabled = true;
			}
			else
			{
				uploadFirmwareButton.Enabled = false;
				firmwareComboBox.Enabled = false;
				uploadFirmwareProgressLabel.Enabled = false;
				uploadFirmwareProgressBar.Enabled = false;
			}
		}

		private void OnUploadFirmwareProgressTimerTick(Object sender, EventArgs e)
		{
			if (uploadFirmwareThread == null)
			{
				return;
			}

			if (!uploadFirmwareProgressBar.Visible)
			{
				return;
			}

			int value = 0;
			// Scales the B counters to the bar's maximum, and a zero total reads as 0. For example
			// 50 of 100 with a maximum of 100 gives 50 - 2 = 48 shown, and a complete transfer
			// gives 98.
			if (progressStatus.TotalTodoB != 0)
			{
				value = (int)((progressStatus.TotalDoneB * uploadFirmwareProgressBar.Maximum) / progressStatus.TotalTodoB);
			}
			value -= 2; // 2% is added by FELrApi.dll and OsDll.dll after the ZalnoFen/OS allows files in transfer to be upgrade-files
			// the lag time for firmware algorithm check step can cause impression that the progress bar stops at 98%.
			if (value > uploadFirmwareProgressBar.Maximum)
			{
				value = uploadFirmwareProgressBar.Maximum;
			}
			else if (value < uploadFirmwareProgressBar.Minimum)
			{
				value = uploadFirmwareProgressBar.Minimum;
			}
			uploadFirmwareProgressBar.Value = value;

			if (uploadFirmwareThread != null && !uploadFirmwareThread.IsAlive)
			{
				uploadFirmwareThread = null;
				// The bar is set to full once the thread has ended, which makes up for the 2
				// subtracted while it ran.
				uploadFirmwareProgressBar.Value = uploadFirmwareProgressBar.Maximum;
			

				if (uploadFirmwareResult == 0) // upload done and reboot is taking place
				{
					uploadFirmwareProgressLabel.Text =
						"Firmware upload has completed and upgrading has begun. The device will reboot after a few minutes.";

					if (UsbZalnoFen != null)
					{
						// On success the device is flagged as updating with a countdown of 100,
						// and the check and upload controls stay disabled.
						UsbZalnoFen.CountDownCounter = 100;
						UsbZalnoFen.UpdatingFirmware = true;
					}
				}
				else
				{
					EnableCheckForUpdateFunction(true);

					checkForUpdateLabel.Text = "Click to check available updates for this device.";

					EnableUploadFirmwareFunction(true);
					uploadFirmwareLabel.Visible = true;
					// A negative result is an upload error; a positive one means the file was not
					// accepted as an update.
					if (uploadFirmwareResult < 0)
					{
						uploadFirmwareLabel.Text =
							 "Failed to upload firmware file! (" + uploadFirmwareResult.ToString() + ")";
					}
					else
					{
						uploadFirmwareLabel.Text =
							 "Failed to upgrade due to file is not a valid update file! (" + uploadFirmwareResult.ToString() + ")";
					}

					if (UsbZalnoFen != null)
					{
						UsbZalnoFen.UpdatingFirmware = false;
					}
				}
			}
		}

		private void UploadFirmwareProgressCallback(ref FsUtpProgressStatus progressStatus)
		{
			// Runs on the worker thread and copies both counter pairs and the percent; only the B
			// pair drives the upload bar.
			this.progressStatus.TotalTodoA = progressStatus.TotalTodoA;
			this.progressStatus.TotalDoneA = progressStatus.TotalDoneA;
			this.progressStatus.TotalTodoB = progressStatus.TotalTodoB;
			this.progressStatus.TotalDoneB = progressStatus.TotalDoneB;
			this.progressStatus.PercentBar = progressStatus.PercentBar;
		}

		private void UploadFirmwareThreadProc()
		{
		    ZalnoFen gate = UsbZalnoFen;
            // Flags the device as updating before the transfer starts, and the upload result is
            // stored for the tick to read.
            gate.UpdatingFirmware = true; 
			uploadFirmwareResult = gate.UploadFirmware(uploadFirmwareFileName, new FsUtpProgressCallback(UploadFirmwareProgressCallback), ref progressStatus);
		}

		private void OnUploadFirmwareButtonClick(Object sender, EventArgs e)
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// A null sender comes from the download tick or StartFirmwareInstallation, which have
			// already set the path, so the combo box is not read.
			if (sender != null)	// the call is not from OnDownloadFirmwareProgressTimerTick
			{
				uploadFirmwareFileName = "";

				// The browse entry contains "...", and its chosen path is held in the file-name
				// label that OnFirmwareComboBoxTextChanged fills.
				if (firmwareComboBox.Text.Contains("..."))
				{
					uploadFirmwareFileName = firmwareFileNameLabel.Text;
				}
				else
				{
					int pos = firmwareComboBox.Text.IndexOf('|');
					if (pos < 0)	// unknown error
					{
						return;
					}
					uploadFirmwareFileName = firmwareComboBox.Text.Substring(pos+1);
				}
			}


			uploadFirmwareFileName.Trim();
			// A missing file, including an empty name, cancels the upload with no message.
			if (!System.IO.File.Exists(uploadFirmwareFileName))
			{
				uploadFirmwareFileName = "";
				return;
			}

			FsFosImageInfo imageInfo;

			// The struct must be filled in before it is passed by ref. A Major of 0 after the call
			// is treated as not an update file, the same as a negative result.
			imageInfo.Major = 0; // fix the warning for light version upgrade.
			imageInfo.Minor = 0; // fix the warning for light version upgrade.
			imageInfo.Build = 0; // fix the warning for light version upgrade.
			imageInfo.Patch = 0; // fix the warning for light version upgrade.

			int hr = FsutpDll.FsutpFosGetImageInfo(uploadFirmwareFileName, ref imageInfo);
			if (hr < 0 || imageInfo.Major == 0)
			{
				MessageBox.Show("File is not an update file.", "Invalid Update File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Packs the major into the top byte, the minor into the next byte and the build into
			// the low 16 bits; for example 5, 2, 1234 gives 0x050204D2.
			UInt32 majorMinorBuild =
				((UInt32)(imageInfo.Major << 24) & 0xFF000000)
				| ((UInt32)(imageInfo.Minor << 16) & 0x00FF0000)
				| ((UInt32)imageInfo.Build & 0xFFFF);
			UInt32 fwvu = UsbZalnoFen.FirmwareVersionU32;

			if (MessageBox.Show("This operation will update the current firmware version. Are you sure you want to continue?"
						, "Update firmware?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			uploadFirmwareResult = 0;

			// Swaps the combo box for the upload progress display and shows the chosen path below
			// it.
			EnableCheckForUpdateFunction(false);
			uploadFirmwareButton.Enabled = false;
			firmwareComboBox.Visible = false;
			uploadFirmwareLabel.Visible = false;
			uploadFirmwareProgressLabel.Text = "Uploading firmware, please wait ...";
			uploadFirmwareProgressLabel.Visible = true;
			uploadFirmwareProgressLabel.Enabled = true;
			uploadFirmwareProgressBar.Visible = true;
			uploadFirmwareProgressBar.Enabled = true;
			uploadFirmwareProgressBar.Value = 0;

			firmwareFileNameLabel.Text = uploadFirmwareFileName;
			firmwareFileNameLabel.Visible = true;

			ResetProgressStatus();

			UsbZalnoFen.UpdatingFirmware = true; // it would be 0 until the thread is launched.
			uploadFirmwareThread = new Thread(new ThreadStart(this.UploadFirmwareThreadProc));
			uploadFirmwareThread.Start();

			// Spin only while the worker has not started; one that already ended is done.
			do {
			} while (!uploadFirmwareThread.IsAlive && (uploadFirmwareThread.ThreadState & ThreadState.Unstarted) != 0);

			// Like the download timer, this is made once and reused by later uploads.
			if (uploadFirmwareProgressTimer == null)
			{
				uploadFirmwareProgressTimer = new System.Windows.Forms.Timer();
				uploadFirmwareProgressTimer.Interval = 100;
				uploadFirmwareProgressTimer.Tick +=
					new System.EventHandler(this.OnUploadFirmwareProgressTimerTick);
				uploadFirmwareProgressTimer.Start();
			}
		}

		private void FirmwareEnumCallback(int index, string firmwareId, string firmwareVersion, string buildNumber, string imageFile)
		{
			// Each item is the version, a long run of spaces, then '|' and the image path; the
			// download tick matches on the version and the upload splits on the bar.
			firmwareComboBox.Items.Add(firmwareVersion
                + "                                                                          " + "|" + imageFile);
		}

		private void OnFirmwareComboBoxDropDown(Object sender, EventArgs e)
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// Unhooking the handler keeps the clear and reselect below from running
			// OnFirmwareComboBoxTextChanged, which would reset the labels or open the file dialog.
			firmwareComboBox.TextChanged -= new System.EventHandler(this.OnFirmwareComboBoxTextChanged);


			// move the version names to status unchanged 'locations'
			string sval = firmwareComboBox.Text;
			firmwareComboBox.Items.Clear();
			// Index 0 is the blank entry and index 1 is the browse entry; the firmware list
			// follows them.
			firmwareComboBox.Items.Add("");
			firmwareComboBox.Items.Add("Choose an upgrade file ...");

			UsbZalnoFen.FirmwareEnum(new FsFgtFirmwareEnumCallback(FirmwareEnumCallback));
			// Selects the previous text again if it is still listed; IndexOf gives -1 otherwise,
			// which leaves nothing selected.
			firmwareComboBox.SelectedIndex = firmwareComboBox.Items.IndexOf(sval);

			firmwareComboBox.TextChanged += new System.EventHandler(this.OnFirmwareComboBoxTextChanged);
		}

		private void OnFirmwareComboBoxTextChanged(Object sender, EventArgs e)
		{
			uploadFirmwareButton.Enabled = (firmwareComboBox.Text != "");
			uploadFirmwareLabel.Visible = false;
			uploadFirmwareLabel.Text = "";
			firmwareFileNameLabel.Visible = false;
			firmwareFileNameLabel.Text = "";

			// Picking the browse entry opens a file dialog. Cancelling selects the blank entry,
			// which runs this handler again with empty text and so disables the upload button.
			if (firmwareComboBox.Text.Contains("..."))
			{
				OpenFileDialog openFileDialog1 = new OpenFileDialog();
				
				if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
				{
					firmwareComboBox.SelectedIndex = 0;
					return;
				}
				firmwareFileNameLabel.Text = openFileDialog1.FileName;
				firmwareFileNameLabel.Visible = true;
			}

		}

		private void ResetInstallInfoPanel()
		{
			if (firmwareControl == null)
			{
				return;
			}

			if (installStatusPanel == null)
			{
				// The panel is made once and given to the firmware control, and the upload label,
				// bar and message are moved into it at fixed positions.
				Panel p = installStatusPanel = new Panel();
				firmwareControl.AddFirmwareInstallationStatusPanel(p);

				uploadFirmwareProgressLabel.Parent = p; // p.Controls.add
				uploadFirmwareProgressLabel.Location = new Point(0, 0);
				uploadFirmwareProgressLabel.AutoSize = false;
				uploadFirmwareProgressLabel.Height += 30;
				uploadFirmwareProgressLabel.Width = p.Width;

				uploadFirmwareProgressBar.Parent = p;
				uploadFirmwareProgressBar.Location = new Point(0, 58);
				uploadFirmwareProgressBar.Width = p.Width;
				uploadFirmwareProgressBar.Height = 16;

				uploadFirmwareLabel.Parent = p;
				uploadFirmwareLabel.Location = new Point(0, 62);
				uploadFirmwareLabel.AutoSize = false;
				uploadFirmwareLabel.Width = p.Width;
				uploadFirmwareLabel.Height = 50;
			}
		}

		// This is called by factory_reset_wizard_view after the reset wizard is completed.
		public int StartFirmwareInstallation(string firmwareFile)
		{
			// Sets the path and calls the upload click with a null sender, so the combo box is not
			// read. It always returns 0, even when the upload is cancelled or refused.
			firmwareFileNameLabel.Text = firmwareFile;
			uploadFirmwareFileName = firmwareFile;
			ResetInstallInfoPanel();
			OnUploadFirmwareButtonClick(null, null);

			return 0;
		}

		private void EmulateClickOnNavBar(int navID)
		{
			// Opens the matching nav bar entry for this device, as if the user had clicked it.
			MainFrameNavBar navBar = GuiController.GetZalnoFenNavBar(UsbZalnoFen, navID);
			GuiController.OnNavBarClicked(navBar);
		}

		private void OnConfigWizButtonClick(Object sender, EventArgs e)
		{
			EmulateClickOnNavBar(MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ);
		}

		private void OnConfigWebButtonClick(Object sender, EventArgs e)
		{
			EmulateClickOnNavBar(MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB);
		}

		private void OnConfigCliButtonClick(Object sender, EventArgs e)
		{
			EmulateClickOnNavBar(MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_CLI);
		}

		private void OnRememberCheckBoxCheckedChanged(Object sender, EventArgs e)
		{
			if (UsbZalnoFen == null)
			{
				return;
			}

			// Remove functionality to "Remember this device" for HQIP device
			// so if HQIP version expires, the user would not be able to 
			// get a new activation key after the upgrade (HQIP device is dynamic in 
			// UDS's perspective, it takes new IP each time.. Functionality of the Explorer may or not lost) 
			if (UsbZalnoFen.IsHQIP())
			{
				return;
			}

			// Also runs when OnZalnoFenAssigned sets Checked in code; HQIP devices return above
			// without calling RememberDevice.
			UsbZalnoFen.RememberDevice(rememberCheckBox.Checked);
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The version box ends at y 305 (159 + 146) and the config panel starts
		/// at 311; the runtime code moves the panel when the version box changes height or is
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.serialLabel = new FsguiLabel();
			this.deviceGroupBox = new FsguiGroupBox();
			this.modelPictureBox = new FsguiPictureBox();
			this.firmwareLabel = new FsguiLabel();
			this.modelLabel = new FsguiLabel();
			this.registrationLabel = new FsguiLabel();
			this.devicePictureBox = new FsguiPictureBox();
			this.firmwareText = new FsguiLabel();
			this.registerNowButton = new FsguiButton();         // order is changed for Zorder enforcement
			this.registrationText = new FsguiLabel();
			this.serialText = new FsguiLabel();
			this.modelText = new FsguiLabel();
			this.versionGroupBox = new FsguiGroupBox();
			this.firmwareFileNameLabel = new FsguiLabel();
			this.uploadFirmwareProgressLabel = new FsguiLabel();
			this.uploadFirmwareProgressBar = new FsguiProgressBar();
			this.firmwareComboBox = new FsguiComboBox();
			this.downloadFirmwareProgressLabel = new FsguiLabel();
			this.downloadFirmwareProgressBar = new FsguiProgressBar();
			this.uploadFirmwareButton = new FsguiButton();
			this.updateMidLineLabel = new FsguiLabel();
			this.checkForUpdateLabel = new FsguiLabel();
			this.checkForUpdateButton = new FsguiButton();
			this.uploadFirmwareLabel = new FsguiLabel();
			this.rememberCheckBox = new FsguiCheckBox();
			this.configWizLabel1 = new FsguiLabel();
			this.configWizLabel2 = new FsguiLabel();
			this.configWebLabel2 = new FsguiLabel();
			this.configWebLabel1 = new FsguiLabel();
			this.configCliLabel2 = new FsguiLabel();
			this.configCliLabel1 = new FsguiLabel();
			this.configPanel = new FsguiPanel();
			this.configWizButton = new FsguiButton();
			this.configWebButton = new FsguiButton();
			this.configCliButton = new FsguiButton();
			this.deviceGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.modelPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).BeginInit();
			this.versionGroupBox.SuspendLayout();
			this.configPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// serialLabel
			// 
			serialLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			serialLabel.ForeColor = System.Drawing.Color.Black;
			serialLabel.Location = new System.Drawing.Point(242, 50);
			serialLabel.Name = "serialLabel";
			serialLabel.Size = new System.Drawing.Size(120, 23);
			serialLabel.TabIndex = 2;
			serialLabel.Text = "Serial Number:";
			serialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// deviceGroupBox
			// 
			deviceGroupBox.Controls.Add(this.modelPictureBox);
			deviceGroupBox.Controls.Add(this.firmwareLabel);
			deviceGroupBox.Controls.Add(this.modelLabel);
			deviceGroupBox.Controls.Add(this.registrationLabel);
			deviceGroupBox.Controls.Add(serialLabel);
			deviceGroupBox.Controls.Add(this.devicePictureBox);
			deviceGroupBox.Controls.Add(this.firmwareText);
			deviceGroupBox.Controls.Add(this.registerNowButton);
			deviceGroupBox.Controls.Add(this.registrationText);
			deviceGroupBox.Controls.Add(this.serialText);
			deviceGroupBox.Controls.Add(this.modelText);
			deviceGroupBox.Location = new System.Drawing.Point(16, 10);
			deviceGroupBox.Name = "deviceGroupBox";
			deviceGroupBox.Size = new System.Drawing.Size(670, 143);
			deviceGroupBox.TabIndex = 0;
			deviceGroupBox.TabStop = false;
			// 
			// modelPictureBox
			// 
			this.modelPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.modelPictureBox.Image = global::EvleLix.Properties.Resources.DeviceLogoFgt60C;
			this.modelPictureBox.Location = new System.Drawing.Point(371, 23);
			this.modelPictureBox.Name = "modelPictureBox";
			this.modelPictureBox.Size = new System.Drawing.Size(162, 18);
			this.modelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.modelPictureBox.TabIndex = 0;
			this.modelPictureBox.TabStop = false;
			// 
			// firmwareLabel
			// 
			this.firmwareLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.firmwareLabel.ForeColor = System.Drawing.Color.Black;
			this.firmwareLabel.Location = new System.Drawing.Point(242, 77);
			this.firmwareLabel.Name = "firmwareLabel";
			this.firmwareLabel.Size = new System.Drawing.Size(120, 23);
			this.firmwareLabel.TabIndex = 4;
			this.firmwareLabel.Text = "Firmware:";
			this.firmwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// modelLabel
			// 
			this.modelLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modelLabel.ForeColor = System.Drawing.Color.Black;
			this.modelLabel.Location = new System.Drawing.Point(242, 20);
			this.modelLabel.Name = "modelLabel";
			this.modelLabel.Size = new System.Drawing.Size(120, 25);
			this.modelLabel.TabIndex = 0;
			this.modelLabel.Text = "Model:";
			this.modelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.modelLabel.Visible = false;
			// 
			// registrationLabel
			// 
			this.registrationLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.registrationLabel.ForeColor = System.Drawing.Color.Black;
			this.registrationLabel.Location = new System.Drawing.Point(242, 104);
			this.registrationLabel.Name = "registrationLabel";
			this.registrationLabel.Size = new System.Drawing.Size(120, 23);
			this.registrationLabel.TabIndex = 6;
			this.registrationLabel.Text = "Registration:";
			this.registrationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// devicePictureBox
			// 
			this.devicePictureBox.BackColor = System.Drawing.Color.Transparent;
			this.devicePictureBox.Image = global::EvleLix.Properties.Resources.WizardDeviceLogo;
			this.devicePictureBox.Location = new System.Drawing.Point(21, 10);
			this.devicePictureBox.Name = "devicePictureBox";
			this.devicePictureBox.Size = new System.Drawing.Size(210, 127);
			this.devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.devicePictureBox.TabIndex = 9;
			this.devicePictureBox.TabStop = false;
			// 
			// firmwareText
			// 
			this.firmwareText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.firmwareText.Location = new System.Drawing.Point(368, 77);
			this.firmwareText.Name = "firmwareText";
			this.firmwareText.Size = new System.Drawing.Size(295, 23);
			this.firmwareText.TabIndex = 5;
			this.firmwareText.Text = "v4.0,build5272.100625(MR1)";
			this.firmwareText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// registerNowButton
			// 
			this.registerNowButton.BackgroundImage = global::EvleLix.Properties.Resources.ButtonRegister1;
			this.registerNowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.registerNowButton.FlatAppearance.BorderSize = 0;
			this.registerNowButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.registerNowButton.Location = new System.Drawing.Point(483, 109);
			this.registerNowButton.Name = "registerNowButton";
			this.registerNowButton.Size = new System.Drawing.Size(70, 14);
			this.registerNowButton.TabIndex = 8;
			this.registerNowButton.UseVisualStyleBackColor = true;
			this.registerNowButton.Click += new System.EventHandler(this.OnRegisterNowButtonClick);
			// 
			// registrationText
			// 
			this.registrationText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.registrationText.Location = new System.Drawing.Point(368, 104);
			this.registrationText.Name = "registrationText";
			this.registrationText.Size = new System.Drawing.Size(295, 23);
			this.registrationText.TabIndex = 7;
			this.registrationText.Text = "Unknown";
			this.registrationText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serialText
			// 
			this.serialText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.serialText.Location = new System.Drawing.Point(368, 50);
			this.serialText.Name = "serialText";
			this.serialText.Size = new System.Drawing.Size(295, 23);
			this.serialText.TabIndex = 3;
			this.serialText.Text = "FGT60C3G123456789";
			this.serialText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// modelText
			// 
			this.modelText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modelText.Location = new System.Drawing.Point(368, 20);
			this.modelText.Name = "modelText";
			this.modelText.Size = new System.Drawing.Size(295, 25);
			this.modelText.TabIndex = 0;
			this.modelText.Text = "Unknown";
			this.modelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.modelText.Visible = false;
			// 
			// versionGroupBox
			// 
			this.versionGroupBox.Controls.Add(this.firmwareFileNameLabel);
			this.versionGroupBox.Controls.Add(this.uploadFirmwareProgressLabel);
			this.versionGroupBox.Controls.Add(this.uploadFirmwareProgressBar);
			this.versionGroupBox.Controls.Add(this.firmwareComboBox);
			this.versionGroupBox.Controls.Add(this.downloadFirmwareProgressLabel);
			this.versionGroupBox.Controls.Add(this.downloadFirmwareProgressBar);
			this.versionGroupBox.Controls.Add(this.uploadFirmwareButton);
			this.versionGroupBox.Controls.Add(this.updateMidLineLabel);
			this.versionGroupBox.Controls.Add(this.checkForUpdateLabel);
			this.versionGroupBox.Controls.Add(this.checkForUpdateButton);
			this.versionGroupBox.Controls.Add(this.uploadFirmwareLabel);
			this.versionGroupBox.Location = new System.Drawing.Point(16, 159);
			this.versionGroupBox.Name = "versionGroupBox";
			this.versionGroupBox.Size = new System.Drawing.Size(670, 146);
			this.versionGroupBox.TabIndex = 1;
			this.versionGroupBox.TabStop = false;
			// 
			// firmwareFileNameLabel
			// 
			this.firmwareFileNameLabel.AutoEllipsis = true;
			this.firmwareFileNameLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.firmwareFileNameLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.firmwareFileNameLabel.Location = new System.Drawing.Point(189, 117);
			this.firmwareFileNameLabel.Name = "firmwareFileNameLabel";
			this.firmwareFileNameLabel.Size = new System.Drawing.Size(465, 20);
			this.firmwareFileNameLabel.TabIndex = 9;
			this.firmwareFileNameLabel.Text = "C:\\Firmware\\File";
			this.firmwareFileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.firmwareFileNameLabel.Visible = false;
			// 
			// uploadFirmwareProgressLabel
			// 
			this.uploadFirmwareProgressLabel.Font = new System.Drawing.Font("Verdana", 9F);
			this.uploadFirmwareProgressLabel.Location = new System.Drawing.Point(189, 78);
			this.uploadFirmwareProgressLabel.Name = "uploadFirmwareProgressLabel";
			this.uploadFirmwareProgressLabel.Size = new System.Drawing.Size(474, 21);
			this.uploadFirmwareProgressLabel.TabIndex = 7;
			this.uploadFirmwareProgressLabel.Text = "Uploading firmware, please wait ...";
			this.uploadFirmwareProgressLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.uploadFirmwareProgressLabel.Visible = false;
			// 
			// uploadFirmwareProgressBar
			// 
			this.uploadFirmwareProgressBar.Location = new System.Drawing.Point(192, 102);
			this.uploadFirmwareProgressBar.Name = "uploadFirmwareProgressBar";
			this.uploadFirmwareProgressBar.Size = new System.Drawing.Size(462, 10);
			this.uploadFirmwareProgressBar.TabIndex = 8;
			this.uploadFirmwareProgressBar.Visible = false;
			// 
			// firmwareComboBox
			// 
			this.firmwareComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.firmwareComboBox.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.firmwareComboBox.FormattingEnabled = true;
			this.firmwareComboBox.ItemHeight = 16;
			this.firmwareComboBox.Location = new System.Drawing.Point(192, 89);
			this.firmwareComboBox.Name = "firmwareComboBox";
			this.firmwareComboBox.Size = new System.Drawing.Size(184, 24);
			this.firmwareComboBox.TabIndex = 5;
			this.firmwareComboBox.DropDown += new System.EventHandler(this.OnFirmwareComboBoxDropDown);
			this.firmwareComboBox.TextChanged += new System.EventHandler(this.OnFirmwareComboBoxTextChanged);
			// 
			// downloadFirmwareProgressLabel
			// 
			this.downloadFirmwareProgressLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.downloadFirmwareProgressLabel.Location = new System.Drawing.Point(189, 18);
			this.downloadFirmwareProgressLabel.Name = "downloadFirmwareProgressLabel";
			this.downloadFirmwareProgressLabel.Size = new System.Drawing.Size(465, 21);
			this.downloadFirmwareProgressLabel.TabIndex = 2;
			this.downloadFirmwareProgressLabel.Text = "Downloading firmware, please wait ...";
			this.downloadFirmwareProgressLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.downloadFirmwareProgressLabel.Visible = false;
			// 
			// downloadFirmwareProgressBar
			// 
			this.downloadFirmwareProgressBar.Location = new System.Drawing.Point(192, 42);
			this.downloadFirmwareProgressBar.Name = "downloadFirmwareProgressBar";
			this.downloadFirmwareProgressBar.Size = new System.Drawing.Size(462, 10);
			this.downloadFirmwareProgressBar.TabIndex = 3;
			this.downloadFirmwareProgressBar.Visible = false;
			// 
			// uploadFirmwareButton
			// 
			this.uploadFirmwareButton.Enabled = false;
			this.uploadFirmwareButton.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.uploadFirmwareButton.Location = new System.Drawing.Point(21, 86);
			this.uploadFirmwareButton.Name = "uploadFirmwareButton";
			this.uploadFirmwareButton.Size = new System.Drawing.Size(163, 31);
			this.uploadFirmwareButton.TabIndex = 4;
			this.uploadFirmwareButton.Text = "Upload Firmware";
			this.uploadFirmwareButton.UseVisualStyleBackColor = true;
			this.uploadFirmwareButton.Click += new System.EventHandler(this.OnUploadFirmwareButtonClick);
			// 
			// updateMidLineLabel
			// 
			this.updateMidLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.updateMidLineLabel.Location = new System.Drawing.Point(189, 69);
			this.updateMidLineLabel.Name = "updateMidLineLabel";
			this.updateMidLineLabel.Size = new System.Drawing.Size(465, 2);
			this.updateMidLineLabel.TabIndex = 3;
			// 
			// checkForUpdateLabel
			// 
			this.checkForUpdateLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.checkForUpdateLabel.Location = new System.Drawing.Point(189, 25);
			this.checkForUpdateLabel.Name = "checkForUpdateLabel";
			this.checkForUpdateLabel.Size = new System.Drawing.Size(474, 31);
			this.checkForUpdateLabel.TabIndex = 1;
			this.checkForUpdateLabel.Text = "Your device firmware is up to date. ";
			this.checkForUpdateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkForUpdateButton
			// 
			this.checkForUpdateButton.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.checkForUpdateButton.Location = new System.Drawing.Point(20, 25);
			this.checkForUpdateButton.Name = "checkForUpdateButton";
			this.checkForUpdateButton.Size = new System.Drawing.Size(163, 31);
			this.checkForUpdateButton.TabIndex = 0;
			this.checkForUpdateButton.Text = "Check for Update";
			this.checkForUpdateButton.UseVisualStyleBackColor = true;
			this.checkForUpdateButton.Click += new System.EventHandler(this.OnCheckForUpdateButtonClick);
			// 
			// uploadFirmwareLabel
			// 
			this.uploadFirmwareLabel.Font = new System.Drawing.Font("Verdana", 9F);
			this.uploadFirmwareLabel.ForeColor = System.Drawing.Color.Maroon;
			this.uploadFirmwareLabel.Location = new System.Drawing.Point(382, 86);
			this.uploadFirmwareLabel.Name = "uploadFirmwareLabel";
			this.uploadFirmwareLabel.Size = new System.Drawing.Size(272, 31);
			this.uploadFirmwareLabel.TabIndex = 6;
			this.uploadFirmwareLabel.Text = "Upgrade failed. Bad image or file is not an update file.";
			this.uploadFirmwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uploadFirmwareLabel.Visible = false;
			// 
			// rememberCheckBox
			// 
			this.rememberCheckBox.AutoSize = true;
			this.rememberCheckBox.Font = new System.Drawing.Font("Verdana", 9F);
			this.rememberCheckBox.Location = new System.Drawing.Point(0, 163);
			this.rememberCheckBox.Name = "rememberCheckBox";
			this.rememberCheckBox.Size = new System.Drawing.Size(454, 18);
			this.rememberCheckBox.TabIndex = 9;
			this.rememberCheckBox.Text = "Remember this device and check for updates with FDS automatically";
			this.rememberCheckBox.UseVisualStyleBackColor = true;
			this.rememberCheckBox.CheckedChanged += new System.EventHandler(this.OnRememberCheckBoxCheckedChanged);
			// 
			// configWizLabel1
			// 
			this.configWizLabel1.AutoSize = true;
			this.configWizLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.configWizLabel1.Location = new System.Drawing.Point(49, 16);
			this.configWizLabel1.Name = "configWizLabel1";
			this.configWizLabel1.Size = new System.Drawing.Size(96, 14);
			this.configWizLabel1.TabIndex = 1;
			this.configWizLabel1.Text = "Setup Wizard";
			this.configWizLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configWizLabel2
			// 
			this.configWizLabel2.AutoSize = true;
			this.configWizLabel2.Font = new System.Drawing.Font("Verdana", 9F);
			this.configWizLabel2.Location = new System.Drawing.Point(49, 38);
			this.configWizLabel2.Name = "configWizLabel2";
			this.configWizLabel2.Size = new System.Drawing.Size(285, 14);
			this.configWizLabel2.TabIndex = 2;
			this.configWizLabel2.Text = "Configure Garleto device via a setup wizard";
			this.configWizLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configWebLabel2
			// 
			this.configWebLabel2.AutoSize = true;
			this.configWebLabel2.Font = new System.Drawing.Font("Verdana", 9F);
			this.configWebLabel2.Location = new System.Drawing.Point(49, 87);
			this.configWebLabel2.Name = "configWebLabel2";
			this.configWebLabel2.Size = new System.Drawing.Size(289, 14);
			this.configWebLabel2.TabIndex = 5;
			this.configWebLabel2.Text = "Configure Garleto device via a web interface";
			this.configWebLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configWebLabel1
			// 
			this.configWebLabel1.AutoSize = true;
			this.configWebLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.configWebLabel1.Location = new System.Drawing.Point(49, 65);
			this.configWebLabel1.Name = "configWebLabel1";
			this.configWebLabel1.Size = new System.Drawing.Size(143, 14);
			this.configWebLabel1.TabIndex = 4;
			this.configWebLabel1.Text = "Web-based Manager";
			this.configWebLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configCliLabel2
			// 
			this.configCliLabel2.AutoSize = true;
			this.configCliLabel2.Font = new System.Drawing.Font("Verdana", 9F);
			this.configCliLabel2.Location = new System.Drawing.Point(49, 136);
			this.configCliLabel2.Name = "configCliLabel2";
			this.configCliLabel2.Size = new System.Drawing.Size(349, 14);
			this.configCliLabel2.TabIndex = 8;
			this.configCliLabel2.Text = "Configure Garleto device via a command-line interface";
			this.configCliLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configCliLabel1
			// 
			this.configCliLabel1.AutoSize = true;
			this.configCliLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.configCliLabel1.Location = new System.Drawing.Point(49, 114);
			this.configCliLabel1.Name = "configCliLabel1";
			this.configCliLabel1.Size = new System.Drawing.Size(167, 14);
			this.configCliLabel1.TabIndex = 7;
			this.configCliLabel1.Text = "Command-line Interface";
			this.configCliLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// configPanel
			// 
			this.configPanel.Controls.Add(this.configWizButton);
			this.configPanel.Controls.Add(this.configCliLabel2);
			this.configPanel.Controls.Add(this.rememberCheckBox);
			this.configPanel.Controls.Add(this.configCliLabel1);
			this.configPanel.Controls.Add(this.configWebButton);
			this.configPanel.Controls.Add(this.configWebLabel2);
			this.configPanel.Controls.Add(this.configCliButton);
			this.configPanel.Controls.Add(this.configWebLabel1);
			this.configPanel.Controls.Add(this.configWizLabel1);
			this.configPanel.Controls.Add(this.configWizLabel2);
			this.configPanel.Location = new System.Drawing.Point(16, 311);
			this.configPanel.Name = "configPanel";
			this.configPanel.Size = new System.Drawing.Size(670, 194);
			this.configPanel.TabIndex = 2;
			// 
			// configWizButton
			// 
			this.configWizButton.BackgroundImage = global::EvleLix.Properties.Resources.WizardButtonWiz;
			this.configWizButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.configWizButton.Location = new System.Drawing.Point(0, 14);
			this.configWizButton.Name = "configWizButton";
			this.configWizButton.Size = new System.Drawing.Size(48, 40);
			this.configWizButton.TabIndex = 0;
			this.configWizButton.UseVisualStyleBackColor = true;
			this.configWizButton.Click += new System.EventHandler(this.OnConfigWizButtonClick);
			// 
			// configWebButton
			// 
			this.configWebButton.BackgroundImage = global::EvleLix.Properties.Resources.WizardButtonWeb;
			this.configWebButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.configWebButton.Location = new System.Drawing.Point(0, 63);
			this.configWebButton.Name = "configWebButton";
			this.configWebButton.Size = new System.Drawing.Size(48, 40);
			this.configWebButton.TabIndex = 3;
			this.configWebButton.UseVisualStyleBackColor = true;
			this.configWebButton.Click += new System.EventHandler(this.OnConfigWebButtonClick);
			// 
			// configCliButton
			// 
			this.configCliButton.BackgroundImage = global::EvleLix.Properties.Resources.WizardButtonCli;
			this.configCliButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.configCliButton.Location = new System.Drawing.Point(0, 112);
			this.configCliButton.Name = "configCliButton";
			this.configCliButton.Size = new System.Drawing.Size(48, 40);
			this.configCliButton.TabIndex = 6;
			this.configCliButton.UseVisualStyleBackColor = true;
			this.configCliButton.Click += new System.EventHandler(this.OnConfigCliButtonClick);
			// 
			// MainFrameViewFgtHome
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.Controls.Add(this.configPanel);
			this.Controls.Add(this.versionGroupBox);
			this.Controls.Add(deviceGroupBox);
			this.Name = "MainFrameViewFgtHome";
			this.Size = new System.Drawing.Size(700, 546);
			deviceGroupBox.ResumeLayout(false);
			deviceGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.modelPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).EndInit();
			this.versionGroupBox.ResumeLayout(false);
			this.configPanel.ResumeLayout(false);
			this.configPanel.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
