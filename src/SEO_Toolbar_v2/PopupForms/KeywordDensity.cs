namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// The density of a keyword on a page: data holds "label$percent" pairs joined by "|".
	/// </summary>
	public class KeywordDensity : PairsForm
	{
		public KeywordDensity(string url, string keyword, string data) : base("Keyword Density", "Density of \"" + keyword + "\" on " + url, data)
		{
		}
	}
}
