using System;

namespace EvleLix
{
	/// <summary>
	/// The device's own web-based setup wizard, for firmware v5 and later. Its session is logged
	/// out at ZalnoFenUrlLogout when the view goes.
	/// </summary>
	public class MainFrameViewFgtWebWizard : MainFrameViewFgtWeb
	{
		string zalnoFenUrlLogout = "";

		public string ZalnoFenUrlLogout
		{
			get { return zalnoFenUrlLogout; }
			set { zalnoFenUrlLogout = value; }
		}

		public override void OnCleanup(object sender, EventArgs e)
		{
			webBrowser.Navigate(zalnoFenUrlLogout);
		}
	}
}
