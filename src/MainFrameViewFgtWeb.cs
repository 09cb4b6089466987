using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Shows the device's web-based manager at ZalnoFenUrl in an embedded browser.
	/// </summary>
	public class MainFrameViewFgtWeb : MainFrameViewFgtBase
	{
		protected WebBrowser webBrowser;
		string zalnoFenUrl = "";

		public MainFrameViewFgtWeb()
		{
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			webBrowser.Name = "webBrowser";
			Controls.Add(webBrowser);
		}

		/// <summary>
		/// Setting the address navigates to it.
		/// </summary>
		public string ZalnoFenUrl
		{
			get { return zalnoFenUrl; }
			set
			{
				zalnoFenUrl = value;
				webBrowser.Navigate(zalnoFenUrl);
			}
		}
	}
}
