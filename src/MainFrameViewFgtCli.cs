namespace EvleLix
{
	/// <summary>
	/// Terminal on the device's command-line interface, over TCP or a serial port.
	/// </summary>
	public class MainFrameViewFgtCli : MainFrameViewFgtBase
	{
		public void ConnectTo(string host, uint port)
		{
		}

		public void ConnectToSerialPort(string portName)
		{
		}
	}
}
