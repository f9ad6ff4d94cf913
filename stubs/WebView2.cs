// Stand-in for the WebView2 browser control (its runtime can't start here): loads pages over HTTP, keeps and draws the
// page's text, raises the navigation and response events, and answers `document.querySelector("…")?.prop` scripts
// from the loaded page with AngleSharp. There is no JavaScript engine.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Attributes;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;
        private IDocument document;
        private CancellationTokenSource loading;

        public WebView2() { BackColor = Color.White; ResizeRedraw = true; }

        public CoreWebView2 CoreWebView2 { get; private set; }
        /// <summary>
        /// ZoomFactor is only stored and nothing here scales the drawing, unlike WebView2, which
        /// zooms the page.
        /// </summary>
        public double ZoomFactor { get; set; } = 1;
        public Uri Source { get => source; set => Navigate(value); }
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2(environment);
            return Task.CompletedTask;
        }

        public void Stop() => loading?.Cancel();

        private async void Navigate(Uri uri)
        {
            Stop();
            var token = (loading = new CancellationTokenSource()).Token;
            source = uri;
            int status = 0;
            try
            {
                await EnsureCoreWebView2Async();
                using (var client = new HttpClient(new HttpClientHandler { CookieContainer = CoreWebView2.CookieManager.Cookies }))
                using (var response = await client.GetAsync(uri, token))
                {
                    var html = await response.Content.ReadAsStringAsync();
                    if (IsDisposed) return;
                    token.ThrowIfCancellationRequested();
                    status = (int)response.StatusCode;
                    document = await BrowsingContext.New().OpenAsync(r => r.Content(html).Address(uri), token);
                    CoreWebView2.OnResponse(uri.ToString(), status, html);
                }
            }
            catch (OperationCanceledException) { return; }
            catch (HttpRequestException) { document = null; }
            Invalidate();
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(status >= 200 && status < 300, status));
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            var m = Regex.Match(script, @"^\s*document\.querySelector\((""(?:[^""\\]|\\.)*"")\)\?\.(\w+)\s*;?\s*$");
            if (!m.Success) throw new NotSupportedException("This stand-in answers only document.querySelector(\"…\")?.prop: " + script);
            var element = document?.QuerySelector(JsonConvert.DeserializeObject<string>(m.Groups[1].Value));
            var value = element?.GetType().GetInterfaces().SelectMany(i => i.GetProperties())
                .FirstOrDefault(p => p.GetCustomAttributes<DomNameAttribute>().Any(a => a.OfficialName == m.Groups[2].Value))?.GetValue(element);
            return Task.FromResult(JsonConvert.SerializeObject(value is IConvertible ? value : value?.ToString()));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var lines = document?.Body?.QuerySelectorAll("*").Where(x => x.Children.Length == 0).Select(x => x.TextContent.Trim()).Where(x => x != "");
            var text = source + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lines ?? Enumerable.Empty<string>());
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        public string UserDataFolder { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
        {
            if (!string.IsNullOrEmpty(userDataFolder)) Directory.CreateDirectory(userDataFolder);
            return Task.FromResult(new CoreWebView2Environment { UserDataFolder = userDataFolder });
        }
    }

    public class CoreWebView2
    {
        internal CoreWebView2(CoreWebView2Environment environment) { Environment = environment; }
        public CoreWebView2Environment Environment { get; }
        public CoreWebView2CookieManager CookieManager { get; } = new CoreWebView2CookieManager();
        public event EventHandler<CoreWebView2WebResourceResponseReceivedEventArgs> WebResourceResponseReceived;
        internal void OnResponse(string uri, int status, string content) =>
            WebResourceResponseReceived?.Invoke(this, new CoreWebView2WebResourceResponseReceivedEventArgs(uri, status, content));
    }

    public class CoreWebView2CookieManager
    {
        internal CookieContainer Cookies { get; private set; } = new CookieContainer();
        public void DeleteAllCookies() => Cookies = new CookieContainer();
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, int status) { IsSuccess = isSuccess; HttpStatusCode = status; }
        public bool IsSuccess { get; }
        public int HttpStatusCode { get; }
    }

    public class CoreWebView2WebResourceResponseReceivedEventArgs : EventArgs
    {
        internal CoreWebView2WebResourceResponseReceivedEventArgs(string uri, int status, string content)
        {
            Request = new CoreWebView2WebResourceRequest { Uri = uri };
            Response = new CoreWebView2WebResourceResponseView { StatusCode = status, Content = content };
        }
        public CoreWebView2WebResourceRequest Request { get; }
        public CoreWebView2WebResourceResponseView Response { get; }
    }

    public class CoreWebView2WebResourceRequest { public string Uri { get; internal set; } }

    public class CoreWebView2WebResourceResponseView
    {
        internal string Content;
        public int StatusCode { get; internal set; }
        /// <summary>
        /// The stream holds the page text encoded again as UTF-8, not the bytes the server sent as
        /// WebView2 gives them.
        /// </summary>
        public Task<Stream> GetContentAsync() => Task.FromResult<Stream>(new MemoryStream(Encoding.UTF8.GetBytes(Content)));
    }
}
