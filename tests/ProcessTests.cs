/*
 * Tests drive the page through its controls: a run sets the category and result limit, clicks
 * BtnProses, waits for processing to start and then end, and checks the session's leads, the log
 * and the BtnContinue button. Run and StoppedAfterTheFirstLead set up the runs, and OtherCategory
 * picks a category other than the one shown.
 */
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

public class ProcessTests
{
    /// <summary>
    /// Waiting for IsProcessing to turn true before waiting for it to turn false keeps the second
    /// wait from passing before the run has begun.
    /// </summary>
    static Page Run(Page page, string limit, int category = -1)
    {
        Page.Do(() =>
        {
            var box = page.Get<UIComboBox>("Category");
            // A negative category, the default, keeps the current selection.
            box.SelectedIndex = category < 0 ? box.SelectedIndex : category;
            page.Get<UITextBox>("LimitResults").Text = limit;
        });
        page.Click("BtnProses");
        Page.Until(() => page.Session.IsProcessing);
        Page.Until(() => !page.Session.IsProcessing);
        return page;
    }

    /// <summary>A category other than the one the page shows.</summary>
    static int OtherCategory(Page page) => Page.Do(() => page.Get<UIComboBox>("Category").SelectedIndex) == 0 ? 1 : 0;

    /// <summary>A run without a limit, stopped by the user once its first lead is in.</summary>
    static Page StoppedAfterTheFirstLead()
    {
        var page = new Page(s => { s.UseAccount.Add("A"); s.Config.IntervalDetailMin = s.Config.IntervalDetailMax = 1; });
        // A limit of "0" means no limit, so the run would otherwise go on to the last page.
        Page.Do(() => page.Get<UITextBox>("LimitResults").Text = "0");
        page.Click("BtnProses");
        Page.Until(() => page.Session.Results.Count > 0);
        // A second click on the same button while the run is going stops it.
        page.Click("BtnProses");
        Page.Until(() => page.Get<UIButton>("BtnContinue").Visible);
        return page;
    }

    [Fact]
    public void ProcessTakesLeadsOfTheChosenCategoryUpToTheLimit()
    {
        using (var page = new Page(s => s.UseAccount.Add("A")))
        {
            var category = OtherCategory(page);
            Run(page, "3", category);
            // An ad's phone is expected only when it starts with Page.Initial; otherwise the
            // lead's phone is empty, as in "A1 " rather than "A1 0812".
            var expected = Page.Ads(category).Take(3).Select(x => x.Code + " " + (x.Phone.StartsWith(Page.Initial) ? x.Phone : ""));
            Assert.Equal(expected, page.Session.Results.Select(x => x.ResultCode + " " + x.PhoneNumber));
            Assert.True(page.Logged(TranslationTexts.Current.Ready) && page.Logged(TranslationTexts.Current.Start));
            Assert.False(page.Get<UIButton>("BtnContinue").Visible);
            Assert.Equal(3, page.Form.CountNewMessage);
        }
    }

    [Fact]
    public void WithoutLimitTheRunEndsAfterTheLastPage()
    {
        using (var page = new Page(s => s.UseAccount.Add("A")))
        {
            Run(page, "0");
            // All five ads across every page become leads, and IsStopScroll shows the scrolling
            // reached the end.
            Assert.Equal(5, page.Session.Results.Count);
            Assert.True(page.Session.IsStopScroll);
            Assert.False(page.Get<UIButton>("BtnContinue").Visible);
        }
    }

    [Fact]
    public void SaveOnlyHasPhoneLeavesOutTheAdWithoutAGoodPhone()
    {
        using (var page = new Page(s => { s.UseAccount.Add("A"); s.Config.IsSaveOnlyHasPhone = true; }))
        {
            Run(page, "0");
            // With IsSaveOnlyHasPhone set, the one ad without a good phone is dropped, leaving
            // four of five.
            Assert.Equal(4, page.Session.Results.Count);
            Assert.DoesNotContain(page.Session.Results, x => x.PhoneNumber == "");
        }
    }

    [Fact]
    public void WithoutAListProcessOnlyLogsSelectFirst()
    {
        using (var page = new Page())
        {
            page.Click("BtnProses");
            Page.Until(() => page.Logged(TranslationTexts.Current.SelectFirst));
            Assert.False(page.Session.IsProcessing);
        }
    }

    [Fact]
    public void StopThenContinueTakesEveryAdOnce()
    {
        using (var page = StoppedAfterTheFirstLead())
        {
            Assert.True(page.Logged(TranslationTexts.Current.StopByUser));
            page.Click("BtnContinue");
            Page.Until(() => page.Session.IsStopScroll && !page.Session.IsProcessing);
            // Both counts are five, so resuming neither repeats nor skips an ad.
            Assert.Equal(5, page.Session.Results.Select(x => x.ResultCode).Distinct().Count());
            Assert.Equal(5, page.Session.Results.Count);
        }
    }

    [Fact]
    public void ProcessInAnotherCategoryAfterAStopCountsAgain()
    {
        using (var page = StoppedAfterTheFirstLead())
        {
            var category = OtherCategory(page);
            Run(page, "3", category);
            // Only leads from the new category are counted, so the lead kept from the stopped run
            // does not use up the limit of three.
            Assert.Equal(3, page.Session.Results.Count(x => Page.Ads(category).Any(a => a.Code == x.ResultCode)));
        }
    }

    [Fact]
    public void LowShareOfNewAdsStopsTheRun()
    {
        using (var page = new Page(s => { s.UseAccount.Add("A"); s.StopIfLowProfitPct = 50; }))
        {
            var category = Page.Do(() => page.Get<UIComboBox>("Category").SelectedIndex);
            // Seeding the results with the first two ads makes none of them new: 0 of 2 is under
            // 50 percent, so the run stops, adds nothing and shows BtnContinue.
            Page.Do(() => page.Session.Results.AddRange(Page.Ads(category).Take(2).Select(x => new Lead { ResultCode = x.Code })));
            Run(page, "0");
            Assert.Equal(2, page.Session.Results.Count);
            Assert.True(page.Logged("0 of 2 ads are new"));
            Assert.True(page.Get<UIButton>("BtnContinue").Visible);
        }
    }
}
