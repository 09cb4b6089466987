/*
 * Runs an external watermark tool on a chosen file or directory and streams its console output
 * into this page. The user picks a source, a sensitivity level, an identifier and an output
 * directory. Apply checks that the paths and the tool's executable exist, then starts the tool
 * with those values as quoted arguments and disables the inputs. A reader thread collects the
 * tool's output lines into a shared locked buffer. A UI timer moves that buffer into the output
 * box and, once the process has exited, releases it and re-enables the page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EvleLix.Properties;

namespace EvleLix {

  public class MainFrameViewToolsWatermark : MainFrameViewToolsBase {

    // Watermark executable file name.
    private string watermarkExe                = "garleto-watermark-win.exe";
    /// <summary>
    /// Set in the constructor from the application's own directory, so the tool must sit beside the
    /// executable.
    /// </summary>
    private string               watermarkExeFullPath;
    /// <summary>
    /// Written by the process reader thread and drained by the UI timer, so every access locks on
    /// this builder.
    /// </summary>
    private StringBuilder        outputMsg     = new StringBuilder();
    /// <summary>
    /// Non-null only while a run is in progress; the timer tick clears it after the exit is
    /// handled.
    /// </summary>
    private Process              watermarkCmdProcess;

    #region Windows Form Designer generated code
    private IContainer components;
    private Label      titleLabel;
    private TextBox stdoutTextBox;
    private Panel borderPanel;
    private Panel bkgPanel;
    private Button fileBrowseButton;
    private TextBox fileTextBox;
    private RadioButton directoryRadioButton;
    private RadioButton fileRadioButton;
    private Label fileLabel;
    private Label applyLabel;
    private Label levelLabel;
    private ComboBox levelComboBox;
    private Label identifierLabel;
    private TextBox identifierTextBox;
    private Label outputLabel;
    private TextBox outputTextBox;
    private Button outputBrowseButton;
    private Button applyWatermarkButton;
    private Panel panel1;
    private Panel panel2;
    /// <summary>
    /// Created without an Interval, so it ticks at the WinForms default of 100 ms; it is enabled
    /// only while a run is active.
    /// </summary>
    private System.Windows.Forms.Timer msgTimer;
    #endregion

    public MainFrameViewToolsWatermark() {
      InitializeComponent();
      // For example, an app in C:\App yields C:\App\garleto-watermark-win.exe.
      watermarkExeFullPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + watermarkExe;
    }

    private void OnFileBrowseButtonClick(object sender, EventArgs e) {
      // The dialog type follows the radio choice; cancelling either dialog leaves the current text
      // untouched.
      if (fileRadioButton.Checked) {
        var dlg = new OpenFileDialog();
        if (dlg.ShowDialog() != DialogResult.OK) {
          return;
        }
        fileTextBox.Text = dlg.FileName;
      }
      else {
        var dlg = new FolderBrowserDialog();
        if (dlg.ShowDialog() != DialogResult.OK) {
          return;
        }
        fileTextBox.Text = dlg.SelectedPath;
      }
      fileTextBox.Focus();
    }

    private void OnOutputBrowseButtonClick(object sender, EventArgs e) {
        var dlg = new FolderBrowserDialog();
        if (dlg.ShowDialog() != DialogResult.OK) {
          return;
        }
        outputTextBox.Text = dlg.SelectedPath;
    }

    /// <summary>
    /// Wired to TextChanged of all four inputs; a value of only spaces counts as empty and keeps
    /// Apply disabled.
    /// </summary>
    private void OnSettingsTextChanged(object sender, EventArgs e) {
      bool okToGo = true;
      if (fileTextBox.Text.Trim() == "" ||
          levelComboBox.Text.Trim() == "" ||
          identifierTextBox.Text.Trim() == "" ||
          outputTextBox.Text.Trim() == "") {
        okToGo = false;
      }
      applyWatermarkButton.Enabled = okToGo;
    }

    /// <summary>
    /// Raised off the UI thread, so it only buffers; a null Data at end of stream concatenates as
    /// empty and adds just a line break.
    /// </summary>
    private void OnReceivedMsgData(object sender, DataReceivedEventArgs e) {
      lock(outputMsg) {
        outputMsg.Append(e.Data + "\r\n");
      }
    }

    private void OnMsgTimerTick(object sender, EventArgs e) {
      // Once the tool has exited, the wait lets its last output lines arrive for the flush below.
      if (watermarkCmdProcess != null && watermarkCmdProcess.HasExited) {
        watermarkCmdProcess.WaitForExit();
      }
      lock(outputMsg) {
        if (outputMsg.Length > 0) {
          // Counts characters: past 10,485,760 characters, the oldest 524,288 are dropped before
          // appending so the box does not grow without bound.
          if (stdoutTextBox.Text.Length > (10 * 1024 * 1024)) { // The stdoutTextBox.Text has 10MB in it.
            stdoutTextBox.Text = stdoutTextBox.Text.Remove(0, (512*1024));
          }
          stdoutTextBox.Text += outputMsg;
          // Setting Length to zero empties the buffer for the next batch while keeping its
          // capacity.
          outputMsg.Length = 0;
          // Moving the caret to the end and scrolling keeps the newest output in view.
          stdoutTextBox.SelectionStart = stdoutTextBox.Text.Length;
          stdoutTextBox.ScrollToCaret();
          Application.DoEvents();
        }
      }

      // Teardown follows the flush so the final lines are shown before the process is released and
      // the inputs come back.
      if (watermarkCmdProcess != null && watermarkCmdProcess.HasExited) {
        watermarkCmdProcess.CancelOutputRead();
        watermarkCmdProcess.Close();
        watermarkCmdProcess = null;

        bkgPanel.Enabled = true;
        applyWatermarkButton.Enabled = true;
        msgTimer.Enabled = false;
      }
    }

    // Escapes double quotes (and the backslashes right before them) so a value stays a single quoted argument.
    private static string EscapeArgument(string value) {
      // Each quote and its preceding backslashes become doubled backslashes plus an escaped quote,
      // e.g. a\"b becomes a\\\"b and "hi" becomes \"hi\".
      return Regex.Replace(value, @"(\\*)""", @"$1$1\""");
    }

    private void OnApplyWatermarkButtonClick(object sender, EventArgs e) {
      // Trailing backslashes are stripped so no value ends by escaping its own closing quote; e.g.
      // "C:\out\ " becomes "C:\out". Each assignment raises TextChanged and re-checks the Apply
      // button.
      var trimChars = new[] { '\\', ' ' };
      fileTextBox.Text = fileTextBox.Text.Trim();
      fileTextBox.Text = fileTextBox.Text.TrimEnd(trimChars);
      levelComboBox.Text = levelComboBox.Text.Trim();
      levelComboBox.Text = levelComboBox.Text.TrimEnd(trimChars);
      identifierTextBox.Text = identifierTextBox.Text.Trim();
      identifierTextBox.Text = identifierTextBox.Text.TrimEnd(trimChars);
      outputTextBox.Text = outputTextBox.Text.Trim();
      outputTextBox.Text = outputTextBox.Text.TrimEnd(trimChars);

      // Each check replaces the output box with a message and returns before anything is disabled
      // or started.
      if (fileRadioButton.Checked) {
        if (!File.Exists(fileTextBox.Text)) {
          stdoutTextBox.Clear();
          stdoutTextBox.Text = String.Format("\r\nSelected file '{0}' not found.\r\nPlease check the file name and try again.\r\n", fileTextBox.Text);
          return;
        }
      }
      else
        if (!Directory.Exists(fileTextBox.Text)) {
          stdoutTextBox.Clear();
          stdoutTextBox.Text = String.Format("\r\nSelected directory '{0}' not found.\r\nPlease check the directory name and try again.\r\n", fileTextBox.Text);
          return;
        }

      if (!Directory.Exists(outputTextBox.Text)) {
        stdoutTextBox.Clear();
        stdoutTextBox.Text = String.Format("\r\nOutput directory '{0}' not found.\r\nPlease check the directory name and try again.\r\n", outputTextBox.Text);
        return;
      }

      // Check to see if the watermark program is in our install directory.
      if (!File.Exists(watermarkExeFullPath)) {
        stdoutTextBox.Clear();
        stdoutTextBox.Text = "'" + watermarkExe + "' is not recognized as an internal or external command.";
        return;
      }

      // Make ourselves idle while the watermark program runs. It may take some time to finish.
      bkgPanel.Enabled = false;
      applyWatermarkButton.Enabled = false;
      stdoutTextBox.Clear();
      stdoutTextBox.Refresh();

      // Invoke the external watermark command with the Process component.
      var cmdStartInfo                       = new ProcessStartInfo();
      cmdStartInfo.CreateNoWindow            = true;
      // Redirect the output stream of the child process.
      cmdStartInfo.RedirectStandardOutput    = true;
      // Setup for Process.StandardInput
      cmdStartInfo.RedirectStandardInput     = true;
      // Shell execution must be off for the standard streams to be redirected.
      cmdStartInfo.UseShellExecute           = false;
      // -f or -d follows the radio choice; the leading space lets the echo below join the name and
      // arguments directly.
      if (fileRadioButton.Checked) {
        cmdStartInfo.Arguments               = String.Format(" -v -f \"{0}\" -i \"{1}\" -l \"{2}\" -o \"{3}\"",
                                                                EscapeArgument(fileTextBox.Text),
                                                                EscapeArgument(identifierTextBox.Text),
                                                                EscapeArgument(levelComboBox.Text),
                                                                EscapeArgument(outputTextBox.Text));
      } else {
        cmdStartInfo.Arguments               =  String.Format(" -v -d \"{0}\" -i \"{1}\" -l \"{2}\" -o \"{3}\"",
                                                                EscapeArgument(fileTextBox.Text),
                                                                EscapeArgument(identifierTextBox.Text),
                                                                EscapeArgument(levelComboBox.Text),
                                                                EscapeArgument(outputTextBox.Text));
      }
      Cursor.Current = Cursors.WaitCursor;
      cmdStartInfo.FileName = watermarkExeFullPath;

      // Echoes the command prompt-style so the output starts with what was run.
      stdoutTextBox.AppendText("\r\n> " + watermarkExe + cmdStartInfo.Arguments + "\r\n\r\n");

      // Set our event handler to asynchronously read the output message.
      watermarkCmdProcess = new Process();
      watermarkCmdProcess.StartInfo = cmdStartInfo;
      watermarkCmdProcess.EnableRaisingEvents = true;
      // The handler is attached before Start so no early line is missed once reading begins.
      watermarkCmdProcess.OutputDataReceived += new DataReceivedEventHandler(OnReceivedMsgData);

      try {
        watermarkCmdProcess.Start();
      } catch (Exception ex) {
        // A tool that cannot be started leaves the page editable again, with the reason shown.
        stdoutTextBox.AppendText(ex.Message + "\r\n");
        watermarkCmdProcess = null;
        bkgPanel.Enabled = true;
        applyWatermarkButton.Enabled = true;
        Cursor.Current = Cursors.Default;
        return;
      }

      Thread.Sleep(100);

      // Asynchronous reading can only begin after Start succeeds; from here each line goes to
      // OnReceivedMsgData.
      watermarkCmdProcess.BeginOutputReadLine();

      Thread.Sleep(100);

      // Start output update timer.
      msgTimer.Enabled = true;

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing) {
      // The components container owns msgTimer, so disposing it also disposes the timer.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.titleLabel = new System.Windows.Forms.Label();
      this.borderPanel = new System.Windows.Forms.Panel();
      this.bkgPanel = new System.Windows.Forms.Panel();
      this.outputBrowseButton = new System.Windows.Forms.Button();
      this.fileBrowseButton = new System.Windows.Forms.Button();
      this.outputTextBox = new System.Windows.Forms.TextBox();
      this.identifierTextBox = new System.Windows.Forms.TextBox();
      this.levelComboBox = new System.Windows.Forms.ComboBox();
      this.fileTextBox = new System.Windows.Forms.TextBox();
      this.directoryRadioButton = new System.Windows.Forms.RadioButton();
      this.fileRadioButton = new System.Windows.Forms.RadioButton();
      this.outputLabel = new System.Windows.Forms.Label();
      this.identifierLabel = new System.Windows.Forms.Label();
      this.levelLabel = new System.Windows.Forms.Label();
      this.fileLabel = new System.Windows.Forms.Label();
      this.applyLabel = new System.Windows.Forms.Label();
      this.applyWatermarkButton = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.stdoutTextBox = new System.Windows.Forms.TextBox();
      this.msgTimer = new System.Windows.Forms.Timer(this.components);
      this.borderPanel.SuspendLayout();
      this.bkgPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // titleLabel
      // 
      this.titleLabel.AutoSize = true;
      this.titleLabel.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold);
      this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.titleLabel.Location = new System.Drawing.Point(22, 22);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Size = new System.Drawing.Size(129, 17);
      this.titleLabel.TabIndex = 0;
      this.titleLabel.Text = "DLP Watermark";
      // 
      // borderPanel
      // 
      this.borderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(220)))));
      this.borderPanel.Controls.Add(this.bkgPanel);
      this.borderPanel.Location = new System.Drawing.Point(25, 51);
      this.borderPanel.Name = "borderPanel";
      this.borderPanel.Size = new System.Drawing.Size(647, 209);
      this.borderPanel.TabIndex = 1;
      // 
      // bkgPanel
      // 
      this.bkgPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
      this.bkgPanel.Controls.Add(this.outputBrowseButton);
      this.bkgPanel.Controls.Add(this.fileBrowseButton);
      this.bkgPanel.Controls.Add(this.outputTextBox);
      this.bkgPanel.Controls.Add(this.identifierTextBox);
      this.bkgPanel.Controls.Add(this.levelComboBox);
      this.bkgPanel.Controls.Add(this.fileTextBox);
      this.bkgPanel.Controls.Add(this.directoryRadioButton);
      this.bkgPanel.Controls.Add(this.fileRadioButton);
      this.bkgPanel.Controls.Add(this.outputLabel);
      this.bkgPanel.Controls.Add(this.identifierLabel);
      this.bkgPanel.Controls.Add(this.levelLabel);
      this.bkgPanel.Controls.Add(this.fileLabel);
      this.bkgPanel.Controls.Add(this.applyLabel);
      this.bkgPanel.Location = new System.Drawing.Point(1, 1);
      this.bkgPanel.Name = "bkgPanel";
      this.bkgPanel.Size = new System.Drawing.Size(645, 207);
      this.bkgPanel.TabIndex = 0;
      // 
      // outputBrowseButton
      // 
      this.outputBrowseButton.BackgroundImage = global::EvleLix.Properties.Resources.IconBrowse28x21;
      this.outputBrowseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.outputBrowseButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.outputBrowseButton.FlatAppearance.BorderSize = 0;
      this.outputBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.outputBrowseButton.Location = new System.Drawing.Point(600, 161);
      this.outputBrowseButton.Name = "outputBrowseButton";
      this.outputBrowseButton.Size = new System.Drawing.Size(28, 21);
      this.outputBrowseButton.TabIndex = 12;
      this.outputBrowseButton.UseVisualStyleBackColor = true;
      this.outputBrowseButton.Click += new System.EventHandler(this.OnOutputBrowseButtonClick);
      // 
      // fileBrowseButton
      // 
      this.fileBrowseButton.BackgroundImage = global::EvleLix.Properties.Resources.IconBrowse28x21;
      this.fileBrowseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.fileBrowseButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.fileBrowseButton.FlatAppearance.BorderSize = 0;
      this.fileBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.fileBrowseButton.Location = new System.Drawing.Point(600, 59);
      this.fileBrowseButton.Name = "fileBrowseButton";
      this.fileBrowseButton.Size = new System.Drawing.Size(28, 21);
      this.fileBrowseButton.TabIndex = 5;
      this.fileBrowseButton.UseVisualStyleBackColor = true;
      this.fileBrowseButton.Click += new System.EventHandler(this.OnFileBrowseButtonClick);
      // 
      // outputTextBox
      // 
      this.outputTextBox.Location = new System.Drawing.Point(217, 160);
      this.outputTextBox.Name = "outputTextBox";
      this.outputTextBox.Size = new System.Drawing.Size(377, 22);
      this.outputTextBox.TabIndex = 11;
      this.outputTextBox.TextChanged += new System.EventHandler(this.OnSettingsTextChanged);
      // 
      // identifierTextBox
      // 
      this.identifierTextBox.Location = new System.Drawing.Point(217, 126);
      this.identifierTextBox.Name = "identifierTextBox";
      this.identifierTextBox.Size = new System.Drawing.Size(377, 22);
      this.identifierTextBox.TabIndex = 9;
      this.identifierTextBox.TextChanged += new System.EventHandler(this.OnSettingsTextChanged);
      // 
      // levelComboBox
      // 
      this.levelComboBox.FormattingEnabled = true;
      this.levelComboBox.Items.AddRange(new object[] {
            "Critical",
            "Private",
            "Warning"});
      this.levelComboBox.Location = new System.Drawing.Point(217, 92);
      this.levelComboBox.Name = "levelComboBox";
      this.levelComboBox.Size = new System.Drawing.Size(377, 22);
      this.levelComboBox.TabIndex = 7;
      this.levelComboBox.TextChanged += new System.EventHandler(this.OnSettingsTextChanged);
      // 
      // fileTextBox
      // 
      this.fileTextBox.Location = new System.Drawing.Point(217, 58);
      this.fileTextBox.Name = "fileTextBox";
      this.fileTextBox.Size = new System.Drawing.Size(377, 22);
      this.fileTextBox.TabIndex = 4;
      this.fileTextBox.TextChanged += new System.EventHandler(this.OnSettingsTextChanged);
      // 
      // directoryRadioButton
      // 
      this.directoryRadioButton.AutoSize = true;
      this.directoryRadioButton.Location = new System.Drawing.Point(353, 25);
      this.directoryRadioButton.Name = "directoryRadioButton";
      this.directoryRadioButton.Size = new System.Drawing.Size(122, 18);
      this.directoryRadioButton.TabIndex = 2;
      this.directoryRadioButton.Text = "Entire Directory";
      this.directoryRadioButton.UseVisualStyleBackColor = true;
      // 
      // fileRadioButton
      // 
      this.fileRadioButton.AutoSize = true;
      this.fileRadioButton.Checked = true;
      this.fileRadioButton.Location = new System.Drawing.Point(217, 25);
      this.fileRadioButton.Name = "fileRadioButton";
      this.fileRadioButton.Size = new System.Drawing.Size(88, 18);
      this.fileRadioButton.TabIndex = 1;
      this.fileRadioButton.TabStop = true;
      this.fileRadioButton.Text = "Select File";
      this.fileRadioButton.UseVisualStyleBackColor = true;
      // 
      // outputLabel
      // 
      this.outputLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.outputLabel.Location = new System.Drawing.Point(14, 158);
      this.outputLabel.Name = "outputLabel";
      this.outputLabel.Size = new System.Drawing.Size(197, 24);
      this.outputLabel.TabIndex = 10;
      this.outputLabel.Text = "Output Directory:";
      this.outputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // identifierLabel
      // 
      this.identifierLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.identifierLabel.Location = new System.Drawing.Point(14, 124);
      this.identifierLabel.Name = "identifierLabel";
      this.identifierLabel.Size = new System.Drawing.Size(197, 24);
      this.identifierLabel.TabIndex = 8;
      this.identifierLabel.Text = "Identifier:";
      this.identifierLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // levelLabel
      // 
      this.levelLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.levelLabel.Location = new System.Drawing.Point(14, 90);
      this.levelLabel.Name = "levelLabel";
      this.levelLabel.Size = new System.Drawing.Size(197, 24);
      this.levelLabel.TabIndex = 6;
      this.levelLabel.Text = "Sensitivity Level:";
      this.levelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // fileLabel
      // 
      this.fileLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fileLabel.Location = new System.Drawing.Point(14, 56);
      this.fileLabel.Name = "fileLabel";
      this.fileLabel.Size = new System.Drawing.Size(197, 24);
      this.fileLabel.TabIndex = 3;
      this.fileLabel.Text = "Select File:";
      this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // applyLabel
      // 
      this.applyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.applyLabel.Location = new System.Drawing.Point(14, 22);
      this.applyLabel.Name = "applyLabel";
      this.applyLabel.Size = new System.Drawing.Size(197, 24);
      this.applyLabel.TabIndex = 0;
      this.applyLabel.Text = "Apply Watermark To:";
      this.applyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // applyWatermarkButton
      // 
      this.applyWatermarkButton.Enabled = false;
      this.applyWatermarkButton.Location = new System.Drawing.Point(485, 265);
      this.applyWatermarkButton.Name = "applyWatermarkButton";
      this.applyWatermarkButton.Size = new System.Drawing.Size(186, 29);
      this.applyWatermarkButton.TabIndex = 2;
      this.applyWatermarkButton.Text = "Apply Watermark";
      this.applyWatermarkButton.UseVisualStyleBackColor = true;
      this.applyWatermarkButton.Click += new System.EventHandler(this.OnApplyWatermarkButtonClick);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(220)))));
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Location = new System.Drawing.Point(25, 311);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(647, 209);
      this.panel1.TabIndex = 3;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
      this.panel2.Controls.Add(this.stdoutTextBox);
      this.panel2.Location = new System.Drawing.Point(1, 1);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(645, 207);
      this.panel2.TabIndex = 0;
      // 
      // stdoutTextBox
      // 
      this.stdoutTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
      this.stdoutTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.stdoutTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.stdoutTextBox.Location = new System.Drawing.Point(0, 0);
      this.stdoutTextBox.MaxLength = 0;
      this.stdoutTextBox.Multiline = true;
      this.stdoutTextBox.Name = "stdoutTextBox";
      this.stdoutTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.stdoutTextBox.Size = new System.Drawing.Size(645, 207);
      this.stdoutTextBox.TabIndex = 4;
      this.stdoutTextBox.WordWrap = false;
      // 
      // msgTimer
      // 
      this.msgTimer.Tick += new System.EventHandler(this.OnMsgTimerTick);
      // 
      // MainFrameViewToolsWatermark
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.borderPanel);
      this.Controls.Add(this.applyWatermarkButton);
      this.Controls.Add(this.titleLabel);
      this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.Name = "MainFrameViewToolsWatermark";
      this.Size = new System.Drawing.Size(1067, 646);
      this.borderPanel.ResumeLayout(false);
      this.bkgPanel.ResumeLayout(false);
      this.bkgPanel.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
