using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Log-in to the update service, asked for when a firmware download needs one.
	/// </summary>
	public class LoginForm : FsguiForm
	{
		/// <summary>
		/// 0 when the user logged in.
		/// </summary>
		public static int DoLogin()
		{
			return -1;
		}
	}
}
