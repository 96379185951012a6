/*
 * Checks the parsing library's search classes against local test pages, giving each call a regex
 * read from the toolbar's shipped pattern file. The patterns are loaded once and picked by
 * position, so the order of lines in that file decides which pattern each test gets. The tests
 * cover link counts, cache dates, rank within the top forty and directory listings.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using SEO_Toolbar_Parsing_Lib_v2;

namespace SEO_Toolbar_v2.Tests
{
	/// <summary>
	/// The parsing library against the stand-in web, with the patterns of the shipped Toolbar_reg.txt.
	/// </summary>
	[TestFixture]
	public class ParsingLibTests
	{
		/// <summary>
		/// The repository root is taken as five directories above the test output folder, so moving
		/// the build output breaks every path below.
		/// </summary>
		static readonly string Repository = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../.."));
		/// <summary>
		/// Each line is split on '$' and the second piece is kept, so a line without '$' throws in
		/// the static initializer and fails the whole fixture.
		/// </summary>
		static readonly string[] Patterns = File.ReadAllLines(Path.Combine(Repository, "src/SEO_Toolbar_v2/Toolbar_reg.txt")).Select(line => line.Split('$')[1]).ToArray();

		[Test]
		public void LinkCountAndCacheDate()
		{
			GoogleWebSearch search = new GoogleWebSearch("widgetreviews.example", "");
			Assert.That(search.extLinks(0, Patterns[0]), Is.EqualTo("2"));
			Assert.That(new AolWebSearch("widgetreviews.example").intLinks(Patterns[2]), Is.EqualTo(2));
			string indexPage = Path.Combine(Repository, "stubs/StandInWeb/sites/www.widgetreviews.example/index.html");
			// The expected date is the index page's last write time formatted as yyyy-MM-dd, so
			// touching that file moves the expectation with it.
			Assert.That(search.cacheDate(Patterns[1]), Is.EqualTo(File.GetLastWriteTime(indexPage).ToString("yyyy-MM-dd")));
			// Assert.Throws wants exactly Exception, so throwing a derived type for an unknown
			// domain would fail this check.
			Assert.Throws<Exception>(delegate {new GoogleWebSearch("unknown.example", "").cacheDate(Patterns[1]);});
		}

		[Test]
		public void RankIsThePositionInTheTopFortyOrNotInTopForty()
		{
			Assert.That(new MsnWebSearch("widgetreviews.example", "widgets").doScreenScrapeSearch(Patterns[8]), Is.EqualTo("3"));
			Assert.That(new YahooWebSearch("gadgetnews.example", "widgets").doScreenScrapeSearch(Patterns[9]), Is.EqualTo("Not in top 40."));
		}

		[Test]
		public void DirectoriesSayWhetherTheyListTheDomain()
		{
			Assert.That(new DmozWebSearch("widgetreviews.example", "").InDmoz(Patterns[3]), Is.EqualTo("Yes"));
			Assert.That(new GoogleDirectoryWebSearch("widgetreviews.example").InGoogleDirectory(Patterns[4]), Is.EqualTo("No"));
			Assert.That(new YahooDirectoryWebSearch("widgetreviews.example").InYahooDirectory(), Is.EqualTo("Yes"));
		}
	}
}
