namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiGroupBox, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardGroupBox : FsguiGroupBox
	{
	}
}
