// The stand-in web: one HttpListener on port 80 that answers for the vendor's server, the search
// engines, the directories and the sample sites, by the request's Host header. Each name of the
// hosts file beside it gets a prefix, so the listener binds where those names resolve: 127.0.0.1
// once that hosts file is bound over /etc/hosts. Usage: StandInWeb.exe [repository folder]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace StandInWeb
{
	class Program
	{
		const string VendorHost = "www.toolhost.example";
		static string here;
		static string dataFiles;
		static Dictionary<string, string[]> listings = new Dictionary<string, string[]>();
		static List<KeyValuePair<string, string>> pages = new List<KeyValuePair<string, string>>();

		static void Main(string[] args)
		{
			string repository = args.Length > 0 ? args[0] : ".";
			here = Path.Combine(repository, "stubs", "StandInWeb");
			dataFiles = Path.Combine(repository, "src", "SEO_Toolbar_v2");

			foreach(string line in File.ReadAllLines(Path.Combine(here, "directory-listing.txt")))
			{
				string[] words = line.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
				if(words.Length > 0)
					listings[words[0]] = words.Skip(1).ToArray();
			}
			foreach(string file in Directory.GetFiles(Path.Combine(here, "sites"), "*.html", SearchOption.AllDirectories))
			{
				string path = file.Substring(Path.Combine(here, "sites").Length + 1).Replace('\\', '/');
				pages.Add(new KeyValuePair<string, string>("http://" + path.Replace("/index.html", "/"), File.ReadAllText(file)));
			}

			HttpListener listener = new HttpListener();
			foreach(string line in File.ReadAllLines(Path.Combine(here, "hosts")))
			{
				foreach(string name in line.Split(new char[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries).Skip(1))
				{
					if(name != "localhost")
						listener.Prefixes.Add("http://" + name + ":80/");
				}
			}
			listener.Start();
			Console.WriteLine("Stand-in web listening");
			while(true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context);
				}
				catch(Exception e)
				{
					Console.WriteLine(e);
				}
				context.Response.Close();
			}
		}

		static void Answer(HttpListenerContext context)
		{
			string host = context.Request.Url.Host.ToLowerInvariant();
			string path = context.Request.Url.AbsolutePath;
			Console.WriteLine(host + context.Request.Url.PathAndQuery);

			if(host == VendorHost)
			{
				if(path == "/LatestToolbarVersion/Default.aspx")
					Send(context, "<html><body>Latest build: <span id=\"txtVersion\">" + File.ReadAllText(Path.Combine(here, "latest-version.txt")).Trim() + "</span></body></html>");
				else if(path == "/Toolbar_Config.xml" || path == "/Toolbar_reg.txt")
					Send(context, File.ReadAllText(Path.Combine(dataFiles, path.Substring(1))));
				else
					context.Response.StatusCode = 404;
			}
			else if(Directory.Exists(Path.Combine(here, "sites", host)))
			{
				string file = Path.Combine(here, "sites", host, path.Trim('/') == "" ? "index.html" : path.Trim('/'));
				if(File.Exists(file))
					Send(context, File.ReadAllText(file));
				else
					context.Response.StatusCode = 404;
			}
			else
			{
				string query = context.Request.QueryString["q"] ?? context.Request.QueryString["p"] ?? context.Request.QueryString["query"] ?? context.Request.QueryString["search"] ?? "";
				if(listings.ContainsKey(host))
					Send(context, DirectoryPage(listings[host], query));
				else
					Send(context, ResultsPage(query));
			}
		}

		static void Send(HttpListenerContext context, string text)
		{
			byte[] body = Encoding.UTF8.GetBytes(text);
			context.Response.ContentType = "text/html; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
		}

		static string DirectoryPage(string[] listed, string query)
		{
			StringBuilder page = new StringBuilder("<html><body><h1>Directory search: " + HttpUtility.HtmlEncode(query) + "</h1>\n");
			foreach(string url in listed)
			{
				if(query != "" && url.IndexOf(query, StringComparison.OrdinalIgnoreCase) > -1)
					page.Append("<p><a class=\"listing\" href=\"" + url + "\">" + url + "</a></p>\n");
			}
			return page.Append("</body></html>").ToString();
		}

		/// <summary>
		/// link:www.x lists the pages that link to www.x, site:www.x the pages of www.x, cache:www.x
		/// the cached home page and its date; a keyword lists the pages that hold it, most often
		/// first, 40 at most. Each result links its page under the page's title.
		/// </summary>
		static string ResultsPage(string query)
		{
			string target = query.Substring(query.IndexOf(':') + 1).ToLowerInvariant();
			string cached = null;
			List<KeyValuePair<string, string>> results;
			if(query.StartsWith("link:"))
				results = pages.Where(p => p.Value.IndexOf("http://" + target, StringComparison.OrdinalIgnoreCase) > -1).ToList();
			else if(query.StartsWith("site:"))
				results = pages.Where(p => p.Key.StartsWith("http://" + target + "/")).ToList();
			else if(query.StartsWith("cache:"))
			{
				results = pages.Where(p => p.Key == "http://" + target + "/").ToList();
				if(results.Count > 0)
					cached = File.GetLastWriteTime(Path.Combine(here, "sites", target, "index.html")).ToString("yyyy-MM-dd");
			}
			else
				results = pages.Select(p => new {Page = p, Count = query == "" ? 0 : Occurrences(p.Value, query)})
					.Where(r => r.Count > 0).OrderByDescending(r => r.Count).Take(40).Select(r => r.Page).ToList();

			StringBuilder page = new StringBuilder("<html><head><title>" + HttpUtility.HtmlEncode(query) + " - Search</title></head><body>\n");
			page.Append("<p>Results 1 - " + results.Count + " of about <b>" + results.Count.ToString("N0", CultureInfo.InvariantCulture) + "</b> for " + HttpUtility.HtmlEncode(query) + "</p>\n");
			if(cached != null)
				page.Append("<p>Cached on <b>" + cached + "</b></p>\n");
			foreach(KeyValuePair<string, string> result in results)
				page.Append("<p><a class=\"result\" href=\"" + result.Key + "\">" + Regex.Match(result.Value, "<title>(.*)</title>").Groups[1].Value + "</a></p>\n");
			return page.Append("</body></html>").ToString();
		}

		/// <summary>
		/// How often the page's text, tags left out, holds the keyword, in any case.
		/// </summary>
		static int Occurrences(string html, string keyword)
		{
			string text = Regex.Replace(html, "<[^>]*>", " ");
			int count = 0;
			for(int i = text.IndexOf(keyword, StringComparison.OrdinalIgnoreCase); i > -1; i = text.IndexOf(keyword, i + keyword.Length, StringComparison.OrdinalIgnoreCase))
				count++;
			return count;
		}
	}
}
