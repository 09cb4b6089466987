namespace EvleLix
{
	/// <summary>
	/// Hosts the setup wizard for the device.
	/// </summary>
	public class MainFrameViewFgtSetupWizard : MainFrameViewFgtBase
	{
	}
}
