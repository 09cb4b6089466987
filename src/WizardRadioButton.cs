namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiRadioButton, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardRadioButton : FsguiRadioButton
	{
	}
}
