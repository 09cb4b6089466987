namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiLabel, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardLabel : FsguiLabel
	{
	}
}
