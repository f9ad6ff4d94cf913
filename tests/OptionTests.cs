/*
 * Checks that choices made on the page and in its options dialog reach Session.json in the data
 * folder, and that export and cache clearing act on disk. The options dialog must keep the same
 * session object, so results and config gathered earlier survive it. Export writes one workbook
 * whose header and row follow the lead's fields. Clearing the cache deletes the browser's session
 * folder and brings up a new browser that loads a page again.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

public class OptionTests
{
    /// <summary>Read on the page's thread, which is the one that writes it.</summary>
    static JObject SessionFile(Page page) => Page.Do(() => JObject.Parse(File.ReadAllText(Path.Combine(App.DataFolder, "Session.json"))));

    [Fact]
    public void OptionsGoIntoTheSameSession()
    {
        using (var page = new Page(s => s.Results.Add(new Lead { ResultCode = "1" })))
        {
            var session = page.Session;
            page.Click("BtnOtherOptions");
            var dialog = Page.Dialog<FrmOptions>();
            Page.Do(() => dialog.Controls.Find("DelayFromPage", true)[0].Text = "7");
            Page.Do(() => ((System.Windows.Forms.CheckBox)dialog.Controls.Find("HideBrowsers", true)[0]).Checked = true);
            // The accounts typed as "A, B" are expected back as two trimmed entries.
            Page.Answer(dialog, "UseAccount", "A, B");
            // Waiting until DelayFromPage reads 7 shows that the dialog's answer has been written
            // before the other keys are checked.
            Page.Until(() => (int)SessionFile(page)["DelayFromPage"] == 7);
            Assert.Equal(new[] { "A", "B" }, SessionFile(page)["UseAccount"].ToObject<string[]>());
            // The checkbox is kept as the number 1 in the session, not as a boolean.
            Assert.Equal(1, page.Session.HideBrowsers);
            Assert.Same(session, page.Session);
            Assert.Single(page.Session.Results);
            Assert.NotNull(page.Session.Config);
        }
    }

    [Fact]
    public void ExportWritesTheResultsToAnXlsx()
    {
        using (var page = new Page(s => s.Results.Add(new Lead { ResultCode = "1001", Name = "Ana", PhoneNumber = "555" })))
        {
            Assert.True(page.Get<UIButton>("BtnExportToExcel").Visible);
            page.Click("BtnExportToExcel");
            Page.Until(() => page.Logged("Exported to"));
            var file = Directory.GetFiles(App.DataFolder, "*.xlsx").Single();
            using (var book = new XLWorkbook(file))
            {
                // Only the first three cells of each used row are joined, so the header row and
                // the lead's row read as space-separated text.
                var rows = book.Worksheet(1).RowsUsed().Select(r => string.Join(" ", r.Cells(1, 3).Select(c => c.GetString()))).ToList();
                Assert.Equal(new[] { "ResultCode Name PhoneNumber", "1001 Ana 555" }, rows);
            }
        }
    }

    [Fact]
    public void ClearCacheRemovesTheSessionFolderAndThePageComesBack()
    {
        using (var page = new Page())
        {
            var browser = page.Get<AxBrowser>("Browser");
            var marker = Path.Combine(browser.Cfg.SessionFolder, "cookie");
            File.WriteAllText(marker, "");
            Page.Do(() => page.Get<System.Windows.Forms.ToolStripMenuItem>("MnClearCache").PerformClick());
            // The browser control is replaced rather than reused, and the new one must have
            // started navigating before the marker file is checked.
            Page.Until(() => page.Get<AxBrowser>("Browser") != browser && page.Get<AxBrowser>("Browser").WebView.Source != null);
            Assert.False(File.Exists(marker));
        }
    }

    [Fact]
    public void ChoicesReachTheSessionFileAndALetterLeavesTheLimit()
    {
        using (var page = new Page())
        {
            Page.Do(() =>
            {
                page.Get<UITextBox>("LimitResults").Text = "4";
                // Typing 4x after 4 must leave the saved limit at 4, so an entry with a letter
                // does not replace the last number.
                page.Get<UITextBox>("LimitResults").Text = "4x";
                page.Get<UICheckBox>("IsDebug").Checked = true;
                // This checkbox is saved under the key IsAllowImages.
                page.Get<UICheckBox>("IsLoadImages").Checked = true;
                page.Get<UIComboBox>("Category").SelectedIndex = 2;
            });
            // The category is saved as the combo's text, not as its index; waiting for it shows
            // that this batch of changes has been written.
            Page.Until(() => (string)SessionFile(page)["Category"] == Page.Do(() => page.Get<UIComboBox>("Category").Text));
            var file = SessionFile(page);
            Assert.Equal(4, (int)file["TargetLimit"]);
            Assert.True((bool)file["IsDebug"] && (bool)file["IsAllowImages"]);
        }
    }
}
