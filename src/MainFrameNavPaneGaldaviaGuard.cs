namespace EvleLix
{
	/// <summary>
	/// Pane of the GaldaviaGuard services: the header and its firmware library bar open the same
	/// firmware view.
	/// </summary>
	public class MainFrameNavPaneGaldaviaGuard : MainFrameNavPane
	{
		public MainFrameNavPaneGaldaviaGuard()
		{
			navBar.HideIcon();
			navBar.TextLabel.Font = MainFrameForm.FontNavH1;
			navBar.TextLabel.ForeColor = MainFrameForm.ColorNavH1;
			navBar.TextLabel.Text = "GaldaviaGuard";

			AddChildNavBar("Firmware", MainFrameNavControl.NAVID_FORTIGUARD_FIRMWARE);
		}

		public void HighlightNavBar(MainFrameNavBar navBar)
		{
			HighlightChildNavBars(navBar);
		}
	}
}
