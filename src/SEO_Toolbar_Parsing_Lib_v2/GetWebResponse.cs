using System;
using System.IO;
using System.Net;

namespace SEO_Toolbar_Parsing_Lib_v2
{
	/// <summary>
	/// Fetches pages the way the toolbar does: its user agent and a four second timeout.
	/// </summary>
	public class GetWebResponse
	{
		public string GetPageHTML(string url)
		{
			//Time in seconds
			int timeout = 4;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.UserAgent = "Mozilla/5.0+(compatible;+MSIE+6.0;+Windows+NT+5.1;+SV1;+.NET+CLR+1.1.4322;)";
			request.Timeout = timeout * 1000;

			using(WebResponse response = request.GetResponse())
			using(StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
