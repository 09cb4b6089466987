namespace EvleLix
{
	/// <summary>
	/// Shows the device's own web-based setup wizard, for firmware v5 and later.
	/// </summary>
	public class MainFrameViewFgtWebWizard : MainFrameViewFgtBase
	{
		string zalnoFenUrl = "";
		string zalnoFenUrlLogout = "";

		public string ZalnoFenUrl
		{
			set { zalnoFenUrl = value; }
		}

		public string ZalnoFenUrlLogout
		{
			set { zalnoFenUrlLogout = value; }
		}
	}
}
