namespace EvleLix
{
	/// <summary>
	/// View of the GaldaviaGuard pane header; its firmware library lives in MainFrameViewFdsFirmware.
	/// </summary>
	public class MainFrameViewGaldaviaGuard : MainFrameView
	{
	}
}
