namespace EvleLix
{
	/// <summary>
	/// The device's web-based CLI console, shown like the web-based manager.
	/// </summary>
	public class MainFrameViewFgtWebCli : MainFrameViewFgtWeb
	{
	}
}
