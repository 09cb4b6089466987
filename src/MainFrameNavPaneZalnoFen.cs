using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// One row per attached device, inside the Devices or the USB Serial Console pane. The parent
	/// sets NavID before UsbZalnoFen: a device row gets the web, CLI and wizard bars below its own
	/// bar, a console row only its own bar.
	/// </summary>
	public class MainFrameNavPaneZalnoFen : MainFrameNavPane
	{
		ZalnoFen usbZalnoFen = null;

		public MainFrameNavPaneZalnoFen()
		{
			NavLineVisible = false;
			navBar.TextLabel.Font = MainFrameForm.FontNavH2;
			navBar.TextLabel.ForeColor = MainFrameForm.ColorNavH2;
			Height = navBar.Height;
		}

		public ZalnoFen UsbZalnoFen
		{
			get { return usbZalnoFen; }
			set
			{
				usbZalnoFen = value;
				navBar.TextLabel.Text = usbZalnoFen.SerialNo;

				if (NavID == MainFrameNavControl.NAVID_DEVICE_ZALNOFEN)
				{
					AddChildNavBar("Web-based Manager", MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WEB);
					AddChildNavBar("Command-line Interface", MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_CLI);
					AddChildNavBar("Setup Wizard", MainFrameNavControl.NAVID_DEVICE_ZALNOFEN_WIZ);
				}

				// The parent pane grows by this height.
				Height = navBar.Height;
				foreach (Control c in navPanel.Controls)
					Height += c.Height;
			}
		}

		/// <summary>
		/// Returns this row's own bar or one of its child bars, or null when none has navID.
		/// </summary>
		public MainFrameNavBar GetNavBar(int navID)
		{
			if (navBar.NavID == navID)
				return navBar;

			foreach (Control c in navPanel.Controls)
			{
				if (c is MainFrameNavBar && (c as MainFrameNavBar).NavID == navID)
					return c as MainFrameNavBar;
			}
			return null;
		}

		public void HighlightNavBar(MainFrameNavBar navBar)
		{
			HighlightChildNavBars(navBar);
		}
	}
}
