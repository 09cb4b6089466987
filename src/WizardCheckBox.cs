namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiCheckBox, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardCheckBox : FsguiCheckBox
	{
	}
}
