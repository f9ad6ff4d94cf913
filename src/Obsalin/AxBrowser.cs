/*
 * Wraps a WebView2 control whose setup starts the first time its window handle is created. The
 * setup builds a browser environment on the configured session folder, subscribes to every
 * response and raises BrowserInitiated. It then opens OpeningUrl with a 30-second wait and raises
 * BrowserReady, unless the control was disposed in the meantime. Each response whose request URL
 * contains any filter string is read in full and raised as ResponseFiltered. IsErrorPage follows
 * the outcome of the last completed navigation.
 */
namespace Obsalin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.WinForms;
    using Newtonsoft.Json;

    /// <summary>
    /// AxBrowser reads only SessionFolder, OpeningUrl and FilterUrls from these settings.
    /// </summary>
    public class ObsalinBrowserConfig
    {
        public bool IsDefaultImageDetection { get; set; }
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool IsAllowImages { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDebug { get; set; }
        /// <summary>
        /// Empty by default, so no response is passed on until entries are added.
        /// </summary>
        public List<string> FilterUrls { get; set; } = new List<string>();
    }

    /// <summary>
    /// The page's browser: opens Cfg.OpeningUrl once its control is shown and hands on the responses whose URL the filter names.
    /// </summary>
    public class AxBrowser
    {
        public readonly ObsalinBrowserConfig Cfg;
        public readonly WebView2 WebView = new WebView2 { Dock = DockStyle.Fill };
        public bool IsErrorPage { get; private set; }
        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            WebView.HandleCreated += OnShown;
            // Updated by every completed navigation, including ones started through
            // NavigateToAsync or NavigateAndWaitAsync.
            WebView.NavigationCompleted += (sender, e) => IsErrorPage = !e.IsSuccess;
        }

        private async void OnShown(object sender, EventArgs e)
        {
            // Unsubscribed first, so a handle that is created again doesn't repeat the setup.
            WebView.HandleCreated -= OnShown;
            // A null browser folder selects the installed runtime. SessionFolder serves as the
            // user-data folder, so cookies and cache are kept per session folder.
            await WebView.EnsureCoreWebView2Async(await CoreWebView2Environment.CreateAsync(null, Cfg.SessionFolder));
            WebView.CoreWebView2.WebResourceResponseReceived += OnResponseReceived;
            BrowserInitiated?.Invoke();
            try
            {
                // The bool result is discarded, so a timeout or a failed load still goes on to
                // BrowserReady.
                await NavigateAndWaitAsync(Cfg.OpeningUrl, 30000);
            }
            catch (UriFormatException)
            {
                // A malformed OpeningUrl makes new Uri throw. The page is then counted as an error
                // page, and BrowserReady still fires.
                IsErrorPage = true;
            }
            if (!WebView.IsDisposed) BrowserReady?.Invoke();
        }

        private async void OnResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            string url = e.Request.Uri;
            // A plain substring test: an entry matches any request URL that contains it anywhere.
            if (!Cfg.FilterUrls.Any(url.Contains)) return;
            // GetContentAsync gives the body as a stream, and the reader disposes that stream once
            // the text is read.
            using (var reader = new StreamReader(await e.Response.GetContentAsync()))
            {
                ResponseFiltered?.Invoke(this, new ObsalinEventArgs { Url = url, Content = await reader.ReadToEndAsync() });
            }
        }

        public Task NavigateToAsync(string url)
        {
            // Returns at once without waiting for the load; the outcome arrives through
            // NavigationCompleted and the response filter.
            WebView.Source = new Uri(url);
            return Task.CompletedTask;
        }

        /// <summary>
        /// True when the page loaded within the time.
        /// </summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var done = new TaskCompletionSource<bool>();
            // Whichever navigation completes while this handler is attached ends the wait, not
            // only the one to url; TrySetResult ignores any later completions.
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (sender, e) => done.TrySetResult(e.IsSuccess);
            WebView.NavigationCompleted += completed;
            try
            {
                WebView.Source = new Uri(url);
                // With timeoutMs 30000, a load that fails after 2 s gives false at 2 s, and no
                // completion within 30 s gives false. The navigation itself is not cancelled.
                return await Task.WhenAny(done.Task, Task.Delay(timeoutMs)) == done.Task && done.Task.Result;
            }
            finally
            {
                // Detached in every case, so a completion after a timeout doesn't reach this
                // call's completion source.
                WebView.NavigationCompleted -= completed;
            }
        }

        /// <summary>
        /// ExecuteScriptAsync returns the result as JSON, so a string comes back quoted and
        /// escaped. Deserializing unwraps it, and a JSON null gives null.
        /// </summary>
        public async Task<string> EvaluateScriptAsync(string script) =>
            JsonConvert.DeserializeObject<string>(await WebView.ExecuteScriptAsync(script));

        public void DisposeBrowser() => WebView.Dispose();
    }
}
