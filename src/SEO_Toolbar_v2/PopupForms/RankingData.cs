namespace SEO_Toolbar_v2.PopupForms
{
	/// <summary>
	/// The rank of a domain for a keyword: data holds "engine$rank" pairs joined by "|".
	/// </summary>
	public class RankingData : PairsForm
	{
		public RankingData(string domain, string keyword, string data) : base("Ranking", "Ranking of " + domain + " for \"" + keyword + "\"", data)
		{
		}
	}
}
