using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

public class ListTests
{
    /// <summary>
    /// Reads the combo's items on the UI thread, as strings, in the order they are shown.
    /// </summary>
    static string[] Lists(Page page) => Page.Do(() => page.Get<UIComboTreeView>("SaveToList").Items.Cast<string>().ToArray());

    [Fact]
    public void AddedListShowsWithATipAndRefreshReadsTheBackend()
    {
        using (var page = new Page(s => s.UseAccount.Add("B")))
        {
            // Creates a list straight through the API rather than through the page; the JSON body
            // is built by hand, so the names used here must need no escaping.
            void Post(string name) => new HttpClient().PostAsync(App.ApiUrl + "/CreateListInputData", new StringContent("{\"Name\":\"" + name + "\"}")).Wait();
            Post("A");
            page.Click("BtnAddList");
            Page.Answer(Page.Dialog<FrmInputData>(), "Name", "B");
            Page.Until(() => Lists(page).Contains("B"));
            Page.Until(() => Application.OpenForms.Cast<Form>().Any(x => x.Text == TranslationTexts.Current.SaveSuccess));
            Assert.Equal("B", Page.Do(() => page.Get<UIComboTreeView>("SaveToList").Text));
            Post("C");
            page.Click("BtnRefreshList");
            // The order is checked too: A, posted before the page added B, comes first, then C.
            Page.Until(() => Lists(page).SequenceEqual(new[] { "A", "B", "C" }));
        }
    }

    [Fact]
    public void EmptyListNameIsRefused()
    {
        using (var page = new Page())
        {
            page.Click("BtnAddList");
            var dialog = Page.Dialog<FrmInputData>();
            Page.Answer(dialog, "Name", " ");
            Assert.True(Page.Do(() => dialog.Visible));
            Page.Do(() => dialog.Close());
            Assert.Empty(Lists(page));
            Assert.False(File.Exists(Path.Combine(page.Dir, "store.json")));
        }
    }

    [Fact]
    public void LeadsReachTheBackendOnce()
    {
        using (var page = new Page(s => s.UseAccount.Add("A")))
        {
            // The expected log line is LogSaveDb formatted with 5 and 0, which matches the five
            // ads that Page.Ads puts in each category.
            var saved = string.Format(TranslationTexts.Current.LogSaveDb, 5, 0);
            void EachCodeHeldOnce()
            {
                var table = (JArray)JObject.Parse(File.ReadAllText(Path.Combine(page.Dir, "store.json")))["Tables"][App.ListingsDbTable];
                Assert.Equal(page.Session.Results.Select(x => x.ResultCode), table.Select(x => (string)x["ResultCode"]));
            }
            Page.Do(() => page.Get<UITextBox>("LimitResults").Text = "0");
            page.Click("BtnProses");
            Page.Until(() => page.Logged(saved));
            EachCodeHeldOnce();
            // Emptying ResultExported is expected to make the page save the same results again.
            // The save log must then appear a second time, while the store still holds each code
            // once, in session order.
            Page.Do(() => page.Session.ResultExported.Clear());
            Page.Until(() => Page.Do(() => page.Session.Logs.Count(x => x.Message.Contains(saved))) == 2);
            EachCodeHeldOnce();
            // Only the text before the first placeholder is matched, so any ErrorSaveDb line,
            // whatever its arguments, fails the test.
            Assert.False(page.Logged(TranslationTexts.Current.ErrorSaveDb.Split('{')[0]));
        }
    }

    [Fact]
    public void UnreachableBackendIsLoggedAndLeavesTheListButtonsOff()
    {
        // Nothing is expected to listen on loopback port 9, so the page's first API call fails.
        using (var page = new Page(apiUrl: "http://127.0.0.1:9/api"))
        {
            Page.Until(() => page.Session.Logs.Any(x => x.Style == "error"));
            Assert.False(page.Get<UISymbolButton>("BtnAddList").Enabled);
        }
    }
}
