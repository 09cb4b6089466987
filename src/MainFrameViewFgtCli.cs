/*
 * Opens one connection, either TCP or a 9600-8N1 serial port, and starts a background thread that
 * reads it and queues the text in a shared StringBuilder. A 100 ms UI timer moves that buffer into
 * the output box, so the reader thread never touches controls. Enter in the input box sends its
 * line with CRLF. OnCleanup clears the connection first so the reader's ending message is skipped,
 * then disposes the timer and closes the transport.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Terminal on the device's command-line interface, over TCP or a serial port: it shows what
	/// the device sends, and sends each line the user types.
	/// </summary>
	public class MainFrameViewFgtCli : MainFrameViewFgtBase
	{
		private FsguiTextBox outputTextBox;
		private FsguiTextBox inputTextBox;
		/// <summary>
		/// The stream in use; it is null before connecting and after cleanup, and then SendLine
		/// does nothing.
		/// </summary>
		private Stream connection = null;
		private TcpClient tcpClient = null;
		private SerialPort serialPort = null;
		private StringBuilder received = new StringBuilder();
		private System.Windows.Forms.Timer outputTimer;

		public MainFrameViewFgtCli()
		{
			InitializeComponent();
		}

		public void ConnectTo(string host, uint port)
		{
			try
			{
				tcpClient = new TcpClient(host, (int)port);
				Start(tcpClient.GetStream(), host + ":" + port);
			}
			catch (Exception ex)
			{
				AppendOutput("Failed to connect to " + host + ":" + port + ": " + ex.Message + "\r\n");
			}
		}

		public void ConnectToSerialPort(string portName)
		{
			try
			{
				serialPort = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
				serialPort.Open();
				Start(serialPort.BaseStream, portName);
			}
			catch (Exception ex)
			{
				AppendOutput("Failed to open " + portName + ": " + ex.Message + "\r\n");
			}
		}

		/// <summary>
		/// Reads what the device sends on a worker thread until the connection ends.
		/// </summary>
		private void Start(Stream stream, string name)
		{
			connection = stream;
			Thread reader = new Thread(() =>
			{
				byte[] buffer = new byte[4096];
				int count;
				try
				{
					// Read returns 0 when the peer closes the connection and throws once the
					// transport is closed, and either case ends the loop.
					while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
						// ASCII decoding turns bytes above 127 into '?'.
						AppendOutput(Encoding.ASCII.GetString(buffer, 0, count));
					}
				}
				catch (Exception)
				{
				}
				// Only the stream still in use reports the loss, so after cleanup or a newer
				// connection the message is dropped.
				if (connection == stream)
				{
					AppendOutput("\r\nThe connection to " + name + " was lost.\r\n");
				}
			});
			reader.IsBackground = true;
			reader.Start();
		}

		/// <summary>
		/// Keeps what arrives on any thread; the output timer shows it on the UI thread.
		/// </summary>
		private void AppendOutput(string text)
		{
			lock (received)
			{
				received.Append(text);
			}
		}

		private void OnOutputTimerTick(object sender, EventArgs e)
		{
			string text;
			lock (received)
			{
				text = received.ToString();
				// Clearing inside the lock shows each chunk once, even when the reader appends
				// between ticks.
				received.Length = 0;
			}
			if (text != "")
			{
				outputTextBox.AppendText(text);
			}
		}

		/// <summary>
		/// Sends the line the user typed.
		/// </summary>
		private void SendLine(string line)
		{
			if (connection == null)
			{
				return;
			}
			byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
			try
			{
				connection.Write(bytes, 0, bytes.Length);
			}
			catch (Exception)
			{
				AppendOutput("\r\nFailed to send to the device.\r\n");
			}
		}

		private void OnInputKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SendLine(inputTextBox.Text);
				inputTextBox.Text = "";
				e.SuppressKeyPress = true;
			}
		}

		public override void OnCleanup(object sender, EventArgs e)
		{
			connection = null;
			outputTimer.Dispose();
			if (tcpClient != null)
				tcpClient.Close();
			if (serialPort != null)
				serialPort.Close();
		}

		private void InitializeComponent()
		{
			this.outputTextBox = new FsguiTextBox();
			this.inputTextBox = new FsguiTextBox();
			this.outputTimer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// outputTextBox
			// 
			this.outputTextBox.BackColor = Color.Black;
			this.outputTextBox.Dock = DockStyle.Fill;
			this.outputTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
			this.outputTextBox.ForeColor = Color.LightGray;
			this.outputTextBox.Multiline = true;
			this.outputTextBox.Name = "outputTextBox";
			this.outputTextBox.ReadOnly = true;
			this.outputTextBox.ScrollBars = ScrollBars.Vertical;
			// 
			// inputTextBox
			// 
			this.inputTextBox.Dock = DockStyle.Bottom;
			this.inputTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
			this.inputTextBox.Name = "inputTextBox";
			this.inputTextBox.KeyDown += new KeyEventHandler(this.OnInputKeyDown);
			// 
			// outputTimer
			// 
			this.outputTimer.Interval = 100;
			this.outputTimer.Tick += new EventHandler(this.OnOutputTimerTick);
			this.outputTimer.Start();
			// 
			// MainFrameViewFgtCli
			// 
			this.Controls.Add(this.outputTextBox);
			this.Controls.Add(this.inputTextBox);
			this.Name = "MainFrameViewFgtCli";
			this.Size = new Size(700, 546);
			this.ResumeLayout(false);
		}
	}
}
