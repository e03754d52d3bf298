/*
 * Checks two pages of the ASPNETCASE1 site, the advert page with its calendar and the visitor
 * counter, each test on its own fresh copy of the site.
 */
namespace Sites.Tests;

public class AdAndCounterTests
{
	[Fact]
	public async Task AdvertAndCalendarWithTodaySelected()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		string page = await browser.Get("_01Ad/default.aspx");
		Assert.Matches("<img src=\"/_01Ad/ad[12].gif\" alt=\"广告[一二]\"", page);
		// Today's day number, from the test machine's clock, must appear as the calendar's
		// white-styled link.
		Assert.Contains($"style=\"color:White\">{DateTime.Now.Day}</a>", page);
		Assert.Equal("image/gif", (await new HttpClient().GetAsync(new Uri(site.Address, "_01Ad/ad1.gif"))).Content.Headers.ContentType!.MediaType);
	}

	[Fact]
	public async Task EachNewVisitorCountsOnce()
	{
		using var site = new Site("ASPNETCASE1");
		var first = new Browser(site);
		Assert.Contains("第1位访客", await first.Get("_02Counter/Globalsample.aspx"));
		// A repeat request from the same browser sends its cookies and must keep the count at 1;
		// only a new Browser, with empty cookies, raises it to 2.
		Assert.Contains("第1位访客", await first.Get("_02Counter/Globalsample.aspx"));
		Assert.Contains("第2位访客", await new Browser(site).Get("_02Counter/Globalsample.aspx"));
	}
}
