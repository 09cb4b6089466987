namespace EvleLix
{
	/// <summary>
	/// Pane of the tools: the header and the watermark bar open the watermark view, the camera bar
	/// the camera discovery view.
	/// </summary>
	public class MainFrameNavPaneTools : MainFrameNavPane
	{
		public MainFrameNavPaneTools()
		{
			navBar.HideIcon();
			navBar.TextLabel.Font = MainFrameForm.FontNavH1;
			navBar.TextLabel.ForeColor = MainFrameForm.ColorNavH1;
			navBar.TextLabel.Text = "Tools";

			AddChildNavBar("Watermark", MainFrameNavControl.NAVID_TOOLS_WATERMARK);
			AddChildNavBar("GaldaviaCamera", MainFrameNavControl.NAVID_TOOLS_FORTICAMERA);
		}

		public void HighlightNavBar(MainFrameNavBar navBar)
		{
			HighlightChildNavBars(navBar);
		}
	}
}
