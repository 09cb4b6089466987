namespace EvleLix
{
	/// <summary>
	/// The setup wizard's own name for FsguiPictureBox, so the wizard's controls can be styled apart.
	/// </summary>
	public class WizardPictureBox : FsguiPictureBox
	{
	}
}
