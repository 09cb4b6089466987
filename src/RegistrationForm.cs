namespace EvleLix
{
	/// <summary>
	/// Registers the device with GaldaviaCare.
	/// </summary>
	public class RegistrationForm : FsguiForm
	{
		ZalnoFen usbZalnoFen = null;
		bool isRegistered = false;

		public ZalnoFen UsbZalnoFen
		{
			set { usbZalnoFen = value; }
		}

		public bool IsRegistered
		{
			get { return isRegistered; }
			set { isRegistered = value; }
		}
	}
}
