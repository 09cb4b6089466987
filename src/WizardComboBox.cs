namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiComboBox, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardComboBox : FsguiComboBox
	{
	}
}
