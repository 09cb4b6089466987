namespace EvleLix.UPnP.GUI
{
	/// <summary>
	/// The camera tool's name for the program's control base.
	/// </summary>
	public class GuiControl : FsguiControl
	{
	}
}
