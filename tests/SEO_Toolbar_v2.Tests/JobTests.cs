using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ExampleHost;
using Infragistics.Win.UltraWinToolbars;
using NUnit.Framework;

namespace SEO_Toolbar_v2.Tests
{
	/// <summary>
	/// One test a job of the toolbar, each through the example host against the stand-in web.
	/// </summary>
	[TestFixture]
	public class JobTests : HostedToolbar
	{
		const string Site = "http://www.bluewidgets.example/";

		[Test]
		public void StartFetchesTheFilesLoadsThePatternsAndMarksTheEngine()
		{
			Assert.That(startDialogs, Has.Count.EqualTo(1));
			StringAssert.Contains("Allow me to grab config files?", startDialogs[0]);
			Assert.That(File.ReadAllText(ConfigFile), Does.Contain("<CurrentSearchEngine>Google</CurrentSearchEngine>"));
			string[] patterns = (string[])typeof(SEO_Toolbarv2).GetField("regularExpressions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(toolbar);
			Assert.That(patterns, Has.Length.EqualTo(10).And.All.Not.Null);
			Assert.That(patterns[7], Is.EqualTo("<a class=\"result\" href=\"([^\"]*)\""));

			UltraToolbarsManager manager = (UltraToolbarsManager)typeof(SEO_Toolbarv2).GetField("ultraToolbarsManager1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(toolbar);
			Assert.That(manager.Tools["Google"].SharedProps.AppearancesSmall.Appearance, Is.Not.Null);
			Assert.That(manager.Tools["Yahoo"].SharedProps.AppearancesSmall.Appearance, Is.Null);

			// No to the first start's question still starts the toolbar; Yes to a broken pattern file fetches it anew.
			host.Dispose();
			Environment.CurrentDirectory = Directory.CreateDirectory("again").FullName;
			Assert.DoesNotThrow(delegate {Dialogs.Answer(delegate {host = new HostForm();}, DialogResult.No);});
			host.Dispose();
			File.WriteAllText(PatternFile, "GoogleRank$a$b");
			Assert.That(Dialogs.Answer(delegate {host = new HostForm();}, DialogResult.Yes), Has.Count.EqualTo(1));
			Assert.That(File.ReadAllText(PatternFile), Does.StartWith("GoogleLinksAndIndex$"));
		}

		[Test]
		public void SearchGoesToTheEngineAndChoosingAnEngineSavesIt()
		{
			PressEnter(toolbar.Controls["txtSearchInput"]);
			Assert.That(Location, Is.EqualTo(""));

			TypeKeyword("blue widgets");
			PressEnter(toolbar.Controls["txtSearchInput"]);
			Assert.That(Location, Is.EqualTo("http://www.google.com/search?hl=en&q=blue+widgets"));

			Choose("btnSearch", "Yahoo");
			Assert.That(Location, Is.EqualTo("http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=blue+widgets"));
			Assert.That(File.ReadAllText(ConfigFile), Does.Contain("<CurrentSearchEngine>Yahoo</CurrentSearchEngine>"));

			Navigate(Site);
			((Button)toolbar.Controls["btnSearch"]).PerformClick();
			Assert.That(Location, Is.EqualTo("http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=blue+widgets"));
		}

		[Test]
		public void RankingShowsEachEngineAndAsksForAKeyword()
		{
			Navigate(Site);
			List<string> texts = Choose("btnRanking", "Google Ranking");
			Assert.That(texts[0], Does.Contain("Please enter a keyword."));

			TypeKeyword("widgets");
			texts = Choose("btnRanking", "All Engines Ranking");
			Assert.That(texts[0], Does.Contain("Google\n1\nMSN\n1\nYahoo!\n1").And.Contain("Ranking of bluewidgets.example for \"widgets\""));

			Navigate("http://www.gadgetnews.example/");
			texts = Choose("btnRanking", "Yahoo Ranking");
			Assert.That(texts[0], Does.Contain("Yahoo!\nNot in top 40."));
		}

		[Test]
		public void KeywordDensityShowsThePercentages()
		{
			Navigate(Site);
			TypeKeyword("Widgets");
			List<string> texts = Choose("btnSiteData", "Keyword Density");
			Assert.That(texts[0], Does.Contain("Percent in Title\n34.15%\nPercent in Meta\n33.87%\nPercent in Body\n16.54%"));
			Assert.That(texts[0], Does.Contain("Density of \"Widgets\" on " + Site));
		}

		[Test]
		public void EngineDataShowsTheEnabledFigures()
		{
			Navigate(Site);
			List<string> texts = Choose("btnEngineData", "Get All Engine Data");
			Assert.That(texts[0], Does.Contain("Google Index\n3\nGoogle Links\n2\nGoogle Cache Date\n"));
			Assert.That(texts[0], Does.Contain("Google Directory Inclusion\nYes\n"));
			Assert.That(texts[0], Does.Contain("Yahoo! Directory Inclusion\nNo\n"));
			Assert.That(texts[0], Does.Contain("AOL Index\n3\nAOL Links\n2\nDmoz Inclusion\nYes"));
		}

		[Test]
		public void EngineDataLinksGoToTheLinkAndSiteSearches()
		{
			Navigate(Site);
			Dictionary<string, string> expected = new Dictionary<string, string>();
			expected["Google Links"] = "http://www.google.com/search?hl=en&q=link%3awww.bluewidgets.example";
			expected["Google Internal"] = "http://www.google.com/search?hl=en&q=site%3awww.bluewidgets.example";
			expected["MSN Links"] = "http://search.msn.com/results.aspx?q=link%3awww.bluewidgets.example";
			expected["MSN Internal"] = "http://search.msn.com/results.aspx?q=site%3awww.bluewidgets.example";
			expected["Yahoo! Links"] = "http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=link%3awww.bluewidgets.example";
			expected["Yahoo! Internal"] = "http://search.yahoo.com/search?ei=UTF-8&fr=sfp&p=site%3awww.bluewidgets.example";
			foreach(KeyValuePair<string, string> item in expected)
			{
				Navigate(Site);
				Choose("btnEngineData", item.Key);
				Assert.That(Location, Is.EqualTo(item.Value), item.Key);
			}
		}

		[Test]
		public void SiteDataGoesToTheValidatorAndTheSiteAnalyzer()
		{
			Navigate(Site);
			Choose("btnSiteData", "HTML validation");
			Assert.That(Location, Is.EqualTo("http://validator.w3.org/check?uri=http%3a%2f%2fwww.bluewidgets.example%2f"));
			Navigate(Site);
			Choose("btnSiteData", "Site Analyzer");
			Assert.That(Location, Is.EqualTo("http://www.toolhost.example/SiteAnalyzer/SiteAnalyzer.aspx?url=http%3a%2f%2fwww.bluewidgets.example%2f"));
		}

		[Test]
		public void UrlIpListsTheAddresses()
		{
			Navigate(Site);
			List<string> texts = Choose("btnNetworkData", "URL IP");
			Assert.That(texts[0], Does.StartWith("IP Address list for: bluewidgets.example\n127.0.0.1"));
		}

		[Test]
		public void NetworkToolsGoToTheirPages()
		{
			Navigate(Site);
			Choose("btnNetworkData", "Load Time");
			Assert.That(Location, Is.EqualTo("http://www.dnsstuff.com/tools/dnstime.ch?name=bluewidgets.example&type=A"));
			Navigate(Site);
			Choose("btnNetworkData", "Ping");
			Assert.That(Location, Is.EqualTo("http://www.dnsstuff.com/tools/ping.ch?ip=bluewidgets.example"));
			Navigate(Site);
			Choose("btnNetworkData", "Whois Data");
			Assert.That(Location, Is.EqualTo("http://www.dnsstuff.com/tools/whois.ch?ip=bluewidgets.example"));
		}

		[Test]
		public void ResponseHeaderShowsTheHeaders()
		{
			Navigate(Site);
			List<string> texts = Choose("btnNetworkData", "Response Header");
			Assert.That(texts[0], Does.Contain("Content-Type : text/html; charset=utf-8\r\n\r\n"));
			Assert.That(texts[0], Does.Contain("Content-Length : "));
		}

		[Test]
		public void OptionsSavesOnOkOnlyAndTheToolbarReadsItBack()
		{
			string before = File.ReadAllText(ConfigFile);
			Choose("btnMenu", "Options", DialogResult.Cancel);
			Assert.That(File.ReadAllText(ConfigFile), Is.EqualTo(before));

			List<string> texts = Choose("btnMenu", "Options", delegate(Form form)
			{
				foreach(Control control in form.Controls.Find("tblOptions", false)[0].Controls)
				{
					if(control.Text == "http://www.google.com/search?hl=en&q=")
						control.Text = "http://www.google.com/search?q=";
					else if(control is CheckBox && control.Text == "Dmoz")
						((CheckBox)control).Checked = false;
				}
			}, DialogResult.OK);
			Assert.That(texts[0], Does.Contain("GoogleInternal"));
			Assert.That(File.ReadAllText(ConfigFile), Does.Contain("<Google>http://www.google.com/search?q=</Google>").And.Contain("<Dmoz>false</Dmoz>"));

			TypeKeyword("widgets");
			Choose("btnSearch", "Google");
			Assert.That(Location, Is.EqualTo("http://www.google.com/search?q=widgets"));
		}

		[Test]
		public void UpdateFetchesThePatternsAndOffersTheNewerVersion()
		{
			File.WriteAllText(PatternFile, "");
			List<string> texts = Choose("btnMenu", "Update SEO Toolbar Lite v2.0", DialogResult.OK, DialogResult.Yes);
			Assert.That(texts, Has.Count.EqualTo(2));
			Assert.That(texts[0], Does.StartWith("SEO Toolbar v2.0 Updated!"));
			Assert.That(texts[1], Does.StartWith("There appears to be a new version available for download."));
			Assert.That(File.ReadAllText(PatternFile), Does.StartWith("GoogleLinksAndIndex$"));
			Assert.That(Location, Is.EqualTo("http://www.vendorsite.example/seo-toolbar/"));

			Navigate(Site);
			Choose("btnMenu", "Update SEO Toolbar Lite v2.0", DialogResult.OK, DialogResult.No);
			Assert.That(Location, Is.EqualTo(Site));
		}

		[Test]
		public void VendorPagesOpenFromTheMenuAndTheLogo()
		{
			Choose("btnMenu", "Example Corp. Tools");
			Assert.That(Location, Is.EqualTo("http://www.toolhost.example/free-seo-tools/"));
			Choose("btnMenu", "Help");
			Assert.That(Location, Is.EqualTo("http://www.vendorsite.example/seo-forum/"));
			Navigate(Site);
			Choose("btnMenu", "Visit Example Corp.");
			Assert.That(Location, Is.EqualTo("http://www.vendorsite.example"));
			Navigate(Site);
			Call(toolbar.Controls["pictureBox1"], typeof(Control), "OnClick", System.EventArgs.Empty);
			Assert.That(Location, Is.EqualTo("http://www.vendorsite.example"));
		}

		[Test]
		public void AboutShowsTheAboutWindow()
		{
			List<string> texts = Choose("btnMenu", "About");
			Assert.That(texts[0], Does.StartWith("Fabrikam Toolbar V2.0 About"));
		}
	}
}
