/*
 * Runs one lookup per instance and keeps its result for later reads, with the lookup chosen by a
 * numeric code given at construction. Retrieve sends the code to one private method, which stores
 * counts in IntData and text in StrData. Each private method builds a search object from the
 * parsing library for the domain, adding the keyword for rank lookups. It passes that object one
 * entry of the pattern array and returns a fixed fallback if anything throws. Construct the
 * object, call Retrieve once, then read the property that matches the code.
 */
using System;
using SEO_Toolbar_Parsing_Lib_v2;

namespace SEO_Toolbar_v2
{
	public class GrabData
	{
		#region Variables
		/// <summary>
		/// Selects the lookup; Retrieve handles only 1 to 15, and any other value leaves both
		/// results untouched.
		/// </summary>
		private int code;
		private string domain;
		private int intData;
		/// <summary>
		/// Stays null unless a text lookup runs, so the integer codes leave StrData reading as "".
		/// </summary>
		private string strData;
		private string keyword;
		/// <summary>
		/// Entries are chosen by position: 0 is for Google links and index, 1 for cache date, 2 for
		/// AOL, 3 for Dmoz, 4 for Google directory, 5 for MSN and 6 for Yahoo. Entries 7 to 9 are
		/// for the Google, MSN and Yahoo ranks. Code 15 needs at least ten entries; with a shorter
		/// array the indexing throws, and the catch turns that into the fallback.
		/// </summary>
		private string[] regularExpressions;
		#endregion
		#region Properties
		public int IntData
		{
			get{return intData;}
		}

		/// <summary>
		/// Returns "" in place of null, so callers get text even after a count lookup or an unknown
		/// code.
		/// </summary>
		public string StrData
		{
			get
			{
				if (strData != null)
				{
					return strData;
				}
				else
				{
					return "";
				}
			}
		}

		public int Code
		{
			get{return code;}
		}

		public string Domain
		{
			get{return domain;}
		}
		#endregion
		#region Methods
		/// <summary>
		/// The whole call into the search object runs while holding the lock on this instance, so
		/// another thread locking the same object waits until the result field is written.
		/// </summary>
		public void Retrieve()
		{	
			// code == 1 Grab Google links number
			if(code == 1)
			{
				lock(this)
				{
					intData = GoogleLinks();
				}
			}
			// code == 2 Grab Yahoo links number
			else if(code == 2)
			{
				lock(this)
				{
					intData = YahooLinks();
				}
			}	
			// code == 3 Grab Msn links number
			else if(code == 3)
			{
				lock(this)
				{
					intData = MSNLinks();
				}
			}
			// code == 4 Grab Aol links number
			else if (code == 4)
			{
				lock(this)
				{
					intData = AOLLinks();
				}
			}
			// code == 5 Grab Google index
			else if (code == 5)
			{
				lock(this)
				{
					intData = GoogleIndex();
				}
			}
			// code == 6 Grab Dmoz inclusion
			else if (code == 6)
			{
				lock(this)
				{
					strData = DmozInc();
				}
			}
			// code == 7 Grab Yahoo index
			else if (code == 7)
			{
				lock(this)
				{
					intData = YahooIndex();
				}
			}
			// code == 8 Grab Msn index
			else if (code == 8)
			{
				lock(this)
				{
					intData = MSNIndex();
				}
			}
			// code == 9 Grab Aol index
			else if (code == 9)
			{
				lock(this)
				{
					intData = AOLIndex();
				}
			}
			// code == 10 Grab Google cache date
			else if (code == 10)
			{
				lock(this)
				{
					strData = GoogleCacheDate();
				}
			}
			// code == 11 Grab Google directory inclusion
			else if (code == 11)
			{
				lock(this)
				{
					strData = GoogleDirInc();
				}
			}
			// code == 12 Grab Yahoo directory inclusion
			else if (code == 12)
			{
				lock(this)
				{
					strData = YahooDirInc();
				}
			}
			// code == 13 Grab Google rank
			else if (code == 13)
			{
				lock(this)
				{
					strData = GoogleRank();
				}
			}
			// code == 14 Grab Msn rank
			else if (code == 14)
			{
				lock(this)
				{
					strData = MSNRank();
				}
			}
			// code == 15 Grab Yahoo rank
			else if (code == 15)
			{
				lock(this)
				{
					strData = YahooRank();
				}
			}
		}
		#endregion
		#region Constructors & Destructors
		/// <summary>
		/// Leaves keyword null, so with this form the rank codes 13 to 15 pass a null keyword to
		/// the search object.
		/// </summary>
		public GrabData(int code, string domain, string[] regularExpressions)
		{
			this.code = code;
			this.domain = domain;
			this.regularExpressions = regularExpressions;
		}

		public GrabData(int code, string domain, string keyword, string[] regularExpressions)
		{
			this.code = code;
			this.domain = domain;
			this.keyword = keyword;
			this.regularExpressions = regularExpressions;
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// An exception from the search object or from indexing the pattern array gives the fixed
		/// text instead of reaching the caller.
		/// </summary>
		private string YahooRank()
		{
			try
			{
				YahooWebSearch yhOb= new YahooWebSearch(domain, keyword);
				return yhOb.doScreenScrapeSearch(regularExpressions[9]);	
			}
			catch
			{return "Not in top 40.";}			
		}
		
		// Private method
		private string MSNRank()
		{
			try
			{
				MsnWebSearch msnob = new MsnWebSearch(domain, keyword);
				return msnob.doScreenScrapeSearch(regularExpressions[8]);
			}
			catch
			{return "Not in top 40.";}			
		}

		// Private method
		private string GoogleRank()
		{
			try
			{
				GoogleWebSearch ggOb= new GoogleWebSearch(domain, keyword);
				return ggOb.doScreenScrapeSearch(regularExpressions[7]);	
			}
			catch
			{return "Not in top 40.";}			
		}

		// Private method
		private int GoogleLinks()
		{
			try
			{
				GoogleWebSearch ggOb= new GoogleWebSearch(domain, "");
				// Strips thousands separators before parsing, so "1,234" becomes "1234" and then
				// 1234. Non-numeric text throws a FormatException, and a null result throws inside
				// Replace; the catch turns both into 0.
				return Convert.ToInt32(ggOb.extLinks(0, regularExpressions[0]).Replace(",",""));	
			}
			catch
			{return 0;}
		}

		// Private method
		private int YahooLinks()
		{
			try
			{
				YahooWebSearch yhOb= new YahooWebSearch(domain, "");
				return Convert.ToInt32(yhOb.extLinks(0, regularExpressions[6]).Replace(",",""));	
			}
			catch
			{return 0;}
		}

		// Private method
		private int MSNLinks()
		{
			try
			{
				MsnWebSearch msnob = new MsnWebSearch(domain, "");
				return Convert.ToInt32(msnob.extLinks(0,regularExpressions[5]).Replace(",",""));
			}
			catch
			{return 0;}		

		}

		// Private method
		private int AOLLinks()
		{
			try
			{
				AolWebSearch aolob = new AolWebSearch(domain);
				// This result goes through ToString with no comma stripping, so text containing
				// commas fails to parse and gives 0.
				return Convert.ToInt32(aolob.extLinks(regularExpressions[2]).ToString());
			}
			catch
			{return 0;}	
		}

		// Private method
		private int GoogleIndex()
		{
			try
			{
				GoogleWebSearch ggOb= new GoogleWebSearch(domain, "");
				// Parses the same way as GoogleLinks but calls intLinks, and shares pattern 0 with
				// it.
				return Convert.ToInt32(ggOb.intLinks(0,regularExpressions[0]).Replace(",",""));	
			}
			catch
			{return 0;}
		}

		// Private method
		private int YahooIndex()
		{
			try
			{
				YahooWebSearch yhOb= new YahooWebSearch(domain, "");
				return Convert.ToInt32(yhOb.intLinks(0, regularExpressions[6]).Replace(",",""));	
			}
			catch
			{return 0;}
		}

		// Private method
		private int MSNIndex()
		{
			try
			{
				MsnWebSearch msnob = new MsnWebSearch(domain, "");
				return Convert.ToInt32(msnob.intLinks(0,regularExpressions[5]).Replace(",",""));
			}
			catch
			{return 0;}		
		}

		// Private method
		private int AOLIndex()
		{
			try
			{
				AolWebSearch aolob = new AolWebSearch(domain);
				return Convert.ToInt32(aolob.intLinks(regularExpressions[2]).ToString());
			}
			catch
			{return 0;}
		}
		
		// Private method
		private string DmozInc()
		{
			try
			{
				DmozWebSearch dmzob = new DmozWebSearch(domain,"");
				// Returns whatever text InDmoz produces; "No" comes from here only when something
				// throws.
				return dmzob.InDmoz(regularExpressions[3]);
			}
			catch
			{return "No";}
		}

		// Private method
		private string GoogleCacheDate()
		{
			try
			{
				GoogleWebSearch ggOb= new GoogleWebSearch(domain, "");
				return ggOb.cacheDate(regularExpressions[1]);	
			}
			catch
			{return "No";}
		}

		// Private method
		private string GoogleDirInc()
		{
			try
			{
				GoogleDirectoryWebSearch ggd = new GoogleDirectoryWebSearch(domain);
				return ggd.InGoogleDirectory(regularExpressions[4]);
			}
			catch
			{return "No";}
		}

		// Private method
		private string YahooDirInc()
		{
			try
			{
				YahooDirectoryWebSearch ygd = new YahooDirectoryWebSearch(domain);
				// The only lookup that uses no pattern, so it works even with an empty pattern
				// array.
				return ygd.InYahooDirectory();
			}
			catch
			{return "No";}
		}
		#endregion
	}
}
