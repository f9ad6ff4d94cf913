using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using ClosedXML.Excel;

namespace Obsalin
{
    public static class ToolHelper
    {
        public static void SuccessMessage(Control owner, string message) => Sunny.UI.UIMessageTip.ShowOk(message);

        public static void RestartTool(FrmEncuentra24Panama tool)
        {
            tool.Stop();
            tool.Start();
        }
    }

    public static class AxDirectory
    {
        public static void Remove(string path)
        {
            if (Directory.Exists(path)) Directory.Delete(path, true);
        }
    }

    public static class StringHelper
    {
        public static bool IsNumber(string text) => int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out _);
    }

    public static class InternalFilter
    {
        /// <summary>
        /// The digits of the text as a number; 0 when there are none.
        /// </summary>
        public static int ConvertToInt(string text) => int.TryParse(new string((text ?? "").Where(char.IsDigit).ToArray()), out var number) ? number : 0;
    }

    public static class SettingHelper
    {
        public static bool IsActive(string key) => bool.TryParse(ConfigurationManager.AppSettings[key], out var active) && active;
    }

    public static class WebView2Helper
    {
        public static async Task ClearCache(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            await webView.EnsureCoreWebView2Async();
            webView.CoreWebView2.CookieManager.DeleteAllCookies();
        }

        public static Task ResetZoom(AxBrowser browser)
        {
            browser.WebView.ZoomFactor = 1;
            return Task.CompletedTask;
        }
    }

    public static class CrawlerHelper_Encuentra24
    {
        /// <summary>
        /// Visits each ad that the open page links to.
        /// </summary>
        public static async Task CrawlerGetFav(AxBrowser browser, CancellationToken token)
        {
            var html = await browser.EvaluateScriptAsync("document.querySelector(\"html\")?.outerHTML");
            foreach (var url in AxScrape.GetListingUrls(new HtmlParser().ParseDocument(html ?? ""), browser.WebView.Source))
            {
                token.ThrowIfCancellationRequested();
                await browser.NavigateAndWaitAsync(url, 30000);
                await Task.Delay(1000, token);
            }
        }
    }

    public static class Common
    {
        /// <summary>
        /// Writes the grid's visible columns to an .xlsx file; an empty name picks one in the data folder. Gives the file's path.
        /// </summary>
        public static string ExportDataToExcel(DataGridView grid, string fileName = "")
        {
            if (string.IsNullOrEmpty(fileName)) fileName = Path.Combine(App.DataFolder, $"Results_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx");
            // A grid whose tab was never shown has no window yet, and so no bound rows; asking for its handle binds them.
            if (!grid.IsHandleCreated) _ = grid.Handle;
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).ToList();
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Results");
                for (int c = 0; c < columns.Count; c++)
                {
                    sheet.Cell(1, c + 1).Value = columns[c].HeaderText;
                    for (int r = 0; r < grid.Rows.Count; r++) sheet.Cell(r + 2, c + 1).Value = Convert.ToString(grid.Rows[r].Cells[columns[c].Index].Value);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                book.SaveAs(fileName);
            }
            return fileName;
        }
    }
}
