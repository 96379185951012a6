namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// The engine data figures: data holds "label$value" pairs joined by "|".
	/// </summary>
	public class EngineData : PairsForm
	{
		public EngineData(string data) : base("Engine Data", "Engine data for the current site", data)
		{
		}
	}
}
