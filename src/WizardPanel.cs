namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiPanel, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardPanel : FsguiPanel
	{
	}
}
