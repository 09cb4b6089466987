using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Lets the user tick the device models to add to the firmware library.
	/// </summary>
	public class AddDeviceModelForm : FsguiForm
	{
		public string[] GetCheckedModelNames()
		{
			return null;
		}
	}
}
