namespace EvleLix
{
	/// <summary>
	/// Tools view of the camera discovery tool.
	/// </summary>
	public class MainFrameViewToolsUpnpGaldaviaCamera : MainFrameViewToolsBase
	{
	}
}
