/*
 * Checks the plug-in as the host sees it: its name carries the account code and id, its tabs and
 * split panel hold the expected controls, ResetCount sets the new-message count to zero, and Stop
 * disposes the form.
 */
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class HostTests
{
    [Fact]
    public void HostCallsNameResetAndStop()
    {
        using (var page = new Page())
        {
            Assert.Matches("^tester.+7$", page.Plugin.Name());
            Assert.IsType<AxScrape>(page.Get<TabPage>("TabResult").Controls[0]);
            Assert.IsType<AxLog>(page.Get<TabPage>("TabLogs").Controls[0]);
            Assert.IsType<Microsoft.Web.WebView2.WinForms.WebView2>(page.Get<Sunny.UI.UISplitContainer>("MainContainer").Panel1.Controls[0]);
            page.Form.CountNewMessage = 5;
            page.Plugin.ResetCount();
            Assert.Equal(0, page.Form.CountNewMessage);
            // Stop is run through Page.Do so that it disposes the form on the page's UI thread.
            Page.Do(() => page.Plugin.Stop());
            Assert.True(page.Form.IsDisposed);
        }
    }
}
