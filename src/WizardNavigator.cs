namespace EvleLix
{
	/// <summary>
	/// Base of a wizard's side navigator: the wizard tells it each page it shows.
	/// </summary>
	public class WizardNavigator : FsguiControl
	{
		WizardControl ownerWizard = null;

		public WizardControl OwnerWizard
		{
			get { return ownerWizard; }
			set { ownerWizard = value; }
		}

		public virtual void OnWizardPageChanged(WizardPage wizPage)
		{
		}
	}
}
