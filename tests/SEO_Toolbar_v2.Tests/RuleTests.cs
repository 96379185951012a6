/*
 * Exercises rules inside the toolbar through HostedToolbar's helpers: GrabData reading grouped
 * link counts, the keyword density text reached through the hosted UI, and the occurrence counter
 * called by name with Call.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace SEO_Toolbar_v2.Tests
{
	/// <summary>
	/// The rules the jobs rest on: reading grouped link counts, formatting the density percentages,
	/// and counting overlapping occurrences.
	/// </summary>
	[TestFixture]
	public class RuleTests : HostedToolbar
	{
		[Test]
		public void LinkCountsLoseTheirCommasAndTextFallsBackToZero()
		{
			// Only pattern 0 is set, and the expected results show that mode 5 reads that pattern.
			string[] patterns = Enumerable.Repeat("", 10).ToArray();
			patterns[0] = "Blue Widgets: ([\\d,]+) widgets made";
			GrabData grabData = new GrabData(5, "bluewidgets.example", patterns);
			grabData.Retrieve();
			// The capture "12,500" loses its comma and parses to 12500.
			Assert.That(grabData.IntData, Is.EqualTo(12500));

			patterns[0] = "Blue Widgets: ([a-z]+)";
			grabData = new GrabData(5, "bluewidgets.example", patterns);
			grabData.Retrieve();
			// The capture is letters, so the count falls back to 0 instead of throwing.
			Assert.That(grabData.IntData, Is.EqualTo(0));
		}

		[Test]
		public void DensityUnderOnePercentGetsALeadingZeroAndNoneShowsZero()
		{
			Navigate("http://www.bluewidgets.example/");
			TypeKeyword("K");
			List<string> texts = Choose("btnSiteData", "Keyword Density");
			// The body's share of 0.79% keeps its leading zero, and the title and meta, with no
			// match, show 0.00%.
			Assert.That(texts[0], Does.Contain("Percent in Title\n0.00%\nPercent in Meta\n0.00%\nPercent in Body\n0.79%"));
		}

		[Test]
		public void OccurrencesAreCountedOverlapping()
		{
			// "aa" matches "aaaa" at offsets 0, 1 and 2, which gives 3.
			Assert.That(Call(toolbar, typeof(SEO_Toolbarv2), "GetNumberOfOccurrences", "aaaa", "aa"), Is.EqualTo(3));
			Assert.That(Call(toolbar, typeof(SEO_Toolbarv2), "GetNumberOfOccurrences", "widgets", "widgets"), Is.EqualTo(1));
			// Matching is case-sensitive, so "Widgets" never matches "widgets".
			Assert.That(Call(toolbar, typeof(SEO_Toolbarv2), "GetNumberOfOccurrences", "Widgets", "widgets"), Is.EqualTo(0));
		}
	}
}
