namespace EvleLix
{
	/// <summary>
	/// Shows the device's web pages at ZalnoFenUrl.
	/// </summary>
	public class MainFrameViewFgtWeb : MainFrameViewFgtBase
	{
		string zalnoFenUrl = "";

		public string ZalnoFenUrl
		{
			set { zalnoFenUrl = value; }
		}
	}
}
