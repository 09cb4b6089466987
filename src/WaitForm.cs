using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Shows a message while a worker runs off the UI thread, and returns the worker's result.
	/// </summary>
	public class WaitForm : FsguiForm
	{
		public delegate int WaitThreadProcDelegate(object o, int percent);

		private FsguiLabel messageLabel;
		private FsguiProgressBar waitProgressBar;

		public WaitForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs threadProc(state, percent) on a worker thread while the form is shown modally, and
		/// closes the form when it returns.
		/// </summary>
		public int Wait(WaitThreadProcDelegate threadProc, object state, int percent, string message)
		{
			int result = 0;
			Thread worker = new Thread(() =>
			{
				result = threadProc(state, percent);
				BeginInvoke(new MethodInvoker(Close));
			});
			messageLabel.Text = message;
			Shown += (sender, e) => worker.Start();
			ShowDialog();
			worker.Join();
			return result;
		}

		private void InitializeComponent()
		{
			this.messageLabel = new FsguiLabel();
			this.waitProgressBar = new FsguiProgressBar();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(12, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(320, 20);
			// 
			// waitProgressBar
			// 
			this.waitProgressBar.Location = new Point(12, 42);
			this.waitProgressBar.Name = "waitProgressBar";
			this.waitProgressBar.Size = new Size(320, 16);
			this.waitProgressBar.Style = ProgressBarStyle.Marquee;
			// 
			// WaitForm
			// 
			this.ClientSize = new Size(344, 72);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.waitProgressBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "WaitForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "EvlaNia";
			this.ResumeLayout(false);
		}
	}
}
