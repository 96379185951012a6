using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SEO_Toolbar_Parsing_Lib_v2
{
	/// <summary>
	/// A query on one engine for one domain: the engine gives the URL of its results page, and the
	/// caller's pattern reads the figure from it (group 1). A failure throws.
	/// </summary>
	public abstract class WebSearch
	{
		#region Variables
		protected string domain;
		protected string keyword;
		#endregion
		#region Constructors & Destructors
		protected WebSearch(string domain, string keyword)
		{
			this.domain = domain;
			this.keyword = keyword;
		}
		#endregion
		#region Methods
		/// <summary>
		/// The results page for query, starting at the result offset start.
		/// </summary>
		protected abstract string SearchURL(string query, int start);

		protected string FirstMatch(string url, string pattern)
		{
			Match m = Regex.Match(new GetWebResponse().GetPageHTML(url), pattern);
			if(!m.Success)
				throw new Exception("The pattern found nothing on " + url);
			return m.Groups[1].Value;
		}

		/// <summary>
		/// True when a result URL or a listing is on the domain (www. or any other host under it).
		/// </summary>
		protected bool IsOnDomain(string url)
		{
			Uri uri;
			if(!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return false;
			string host = uri.Host.ToLower(CultureInfo.InvariantCulture);
			return host == domain || host.EndsWith("." + domain);
		}

		/// <summary>
		/// "Yes" when any listing that pattern finds on the directory's page is on the domain.
		/// </summary>
		protected string Listed(string url, string pattern)
		{
			foreach(Match m in Regex.Matches(new GetWebResponse().GetPageHTML(url), pattern))
			{
				if(IsOnDomain(m.Groups[1].Value))
					return "Yes";
			}
			return "No";
		}

		/// <summary>
		/// The number of pages linking to www.domain, as the results page shows it.
		/// </summary>
		public string extLinks(int start, string pattern)
		{
			return FirstMatch(SearchURL("link:www." + domain, start), pattern);
		}

		/// <summary>
		/// The number of the domain's own pages in the index, as the results page shows it.
		/// </summary>
		public string intLinks(int start, string pattern)
		{
			return FirstMatch(SearchURL("site:www." + domain, start), pattern);
		}

		/// <summary>
		/// The 1-based position of the domain among the top 40 results for the keyword.
		/// </summary>
		public string doScreenScrapeSearch(string pattern)
		{
			MatchCollection ms = Regex.Matches(new GetWebResponse().GetPageHTML(SearchURL(keyword, 0)), pattern);
			for(int i = 0; i < ms.Count && i < 40; i++)
			{
				if(IsOnDomain(ms[i].Groups[1].Value))
					return (i + 1).ToString();
			}
			return "Not in top 40.";
		}
		#endregion
	}

	public class GoogleWebSearch : WebSearch
	{
		public GoogleWebSearch(string domain, string keyword) : base(domain, keyword)
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://www.google.com/search?hl=en&q=" + Uri.EscapeDataString(query) + "&start=" + start;
		}

		/// <summary>
		/// The date of the engine's cached copy of www.domain.
		/// </summary>
		public string cacheDate(string pattern)
		{
			return FirstMatch(SearchURL("cache:www." + domain, 0), pattern);
		}
	}

	public class YahooWebSearch : WebSearch
	{
		public YahooWebSearch(string domain, string keyword) : base(domain, keyword)
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://search.yahoo.com/search?ei=UTF-8&p=" + Uri.EscapeDataString(query) + "&b=" + (start + 1);
		}
	}

	public class MsnWebSearch : WebSearch
	{
		public MsnWebSearch(string domain, string keyword) : base(domain, keyword)
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://search.msn.com/results.aspx?q=" + Uri.EscapeDataString(query) + "&first=" + (start + 1);
		}
	}

	/// <summary>
	/// AOL gives its figures as numbers: the page's grouped digits ("1,234") are read here.
	/// </summary>
	public class AolWebSearch : WebSearch
	{
		public AolWebSearch(string domain) : base(domain, "")
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://search.aol.com/aol/search?query=" + Uri.EscapeDataString(query);
		}

		public int extLinks(string pattern)
		{
			return Int32.Parse(base.extLinks(0, pattern), NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
		}

		public int intLinks(string pattern)
		{
			return Int32.Parse(base.intLinks(0, pattern), NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
		}
	}

	public class DmozWebSearch : WebSearch
	{
		public DmozWebSearch(string domain, string keyword) : base(domain, keyword)
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://search.dmoz.org/cgi-bin/search?search=" + Uri.EscapeDataString(query);
		}

		public string InDmoz(string pattern)
		{
			return Listed(SearchURL(domain, 0), pattern);
		}
	}

	public class GoogleDirectoryWebSearch : WebSearch
	{
		public GoogleDirectoryWebSearch(string domain) : base(domain, "")
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://directory.google.com/search?q=" + Uri.EscapeDataString(query);
		}

		public string InGoogleDirectory(string pattern)
		{
			return Listed(SearchURL(domain, 0), pattern);
		}
	}

	/// <summary>
	/// Reads the directory's listings with its own pattern; the pattern file has none for it.
	/// </summary>
	public class YahooDirectoryWebSearch : WebSearch
	{
		private const string ListingPattern = "<a class=\"listing\" href=\"([^\"]*)\"";

		public YahooDirectoryWebSearch(string domain) : base(domain, "")
		{
		}

		protected override string SearchURL(string query, int start)
		{
			return "http://dir.yahoo.com/search?p=" + Uri.EscapeDataString(query);
		}

		public string InYahooDirectory()
		{
			return Listed(SearchURL(domain, 0), ListingPattern);
		}
	}
}
