namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiButton, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardButton : FsguiButton
	{
	}
}
