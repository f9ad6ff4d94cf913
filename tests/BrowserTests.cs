/*
 * Checks the browser panel of a started page: its address ends with the index of the selected
 * category and the actions button is enabled, and confirming the run dialog sends the browser to
 * /verify.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

public class BrowserTests
{
    [Fact]
    public void BrowserShowsTheSelectedCategoryAndProcessBecomesClickable()
    {
        using (var page = new Page())
        {
            var index = Page.Do(() => page.Get<UIComboBox>("Category").SelectedIndex);
            var path = Page.Do(() => page.Get<AxBrowser>("Browser").WebView.Source.AbsolutePath);
            Assert.Equal(index.ToString(), Regex.Match(path, @"\d+$").Value);
            Assert.True(page.Get<UIButton>("BtnActions").Enabled);
        }
    }

    [Fact]
    public void RunOpensTheSettingsLinkAfterYes()
    {
        using (var page = new Page())
        {
            page.Click("BtnRun");
            // Dialog<Form> takes the first modal form that is visible, and a null box name only
            // presses that form's accept button.
            Page.Answer(Page.Dialog<Form>(), null, null);
            Page.Until(() => page.Get<AxBrowser>("Browser").WebView.Source.AbsolutePath == "/verify");
        }
    }
}
