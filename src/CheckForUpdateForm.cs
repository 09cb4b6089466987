namespace EvleLix
{
	/// <summary>
	/// Checks for newer firmware of the device. OK downloads it, Retry downloads and installs it.
	/// </summary>
	public class CheckForUpdateForm : FsguiForm
	{
		ZalnoFen usbZalnoFen = null;
		string checkForUpdateErrorDesc = "";

		public ZalnoFen UsbZalnoFen
		{
			set { usbZalnoFen = value; }
		}

		public string CheckForUpdateErrorDesc
		{
			get { return checkForUpdateErrorDesc; }
		}
	}
}
