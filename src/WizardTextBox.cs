namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiTextBox, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardTextBox : FsguiTextBox
	{
	}
}
