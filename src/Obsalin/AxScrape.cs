/*
 * A read-only grid bound to the session's results that also drives the crawl through events.
 * ReadResponse takes each page the browser loads. A page whose URL is the ad currently opened
 * becomes a lead. Any other page is read as a category page: its new ad URLs replace the session's
 * targets and its next-page link is kept. OpenNext then waits a random interval and asks the host,
 * through OpenUrl, to open the first remaining target or else the next page; when both run out it
 * raises RequestImportData.
 */
namespace Obsalin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using AngleSharp.Dom;
    using AngleSharp.Html.Parser;

    /// <summary>
    /// The results grid and the crawl: queues the new ads of a category page, opens each, makes a lead of its page,
    /// then goes on to the next page until the last.
    /// </summary>
    public class AxScrape : DataGridView
    {
        public const string ListingSelector = "a.ad";
        public const string NextPageSelector = "a[rel=next]";
        public const string NameSelector = ".name";
        public const string PhoneSelector = "a.phone";

        public event EventHandler<Lead> GetData;
        public event EventHandler ExportStatus;
        public event EventHandler<int> GetProfitInfo;
        public event EventHandler<string> LogStatus;
        public event EventHandler<bool> PageLoadStatus;
        public event Action SaveSetting;
        public event EventHandler<string> OpenUrl;
        public event Func<object, string, Task<string>> GetListingCodeFromListingUrl;
        public event Func<object, string, Task<bool>> CheckExistingCode;
        public event EventHandler RequestImportData;

        private readonly AppSession Session;
        /// <summary>
        /// Wraps session.Results directly, so a lead added here is also added to the session's list
        /// and shows in the grid.
        /// </summary>
        private readonly BindingList<Lead> Leads;
        private readonly HtmlParser Parser = new HtmlParser();
        private readonly Random Random = new Random();
        /// <summary>
        /// Replaced on every Stop, so a cancel reaches only the wait that is pending at that
        /// moment.
        /// </summary>
        private CancellationTokenSource Cts = new CancellationTokenSource();
        /// <summary>
        /// The target whose ad page was requested last; a response with exactly its URL is read as
        /// that ad.
        /// </summary>
        private LeadTarget Current;
        private string NextPage;

        public AxScrape(AppSession session)
        {
            Session = session;
            Dock = DockStyle.Fill;
            ReadOnly = true;
            AllowUserToAddRows = false;
            DataSource = Leads = new BindingList<Lead>(session.Results);
        }

        public static List<string> GetListingUrls(IDocument document, Uri page) =>
            document.QuerySelectorAll(ListingSelector).Select(a => new Uri(page, a.GetAttribute("href")).ToString()).Distinct().ToList();

        /// <summary>
        /// Takes a page the browser loaded: the ad it opened, or else a category page.
        /// </summary>
        public async void ReadResponse(ObsalinEventArgs e)
        {
            try
            {
                // Signals that loading has ended; OpenNext signals true again when it opens the
                // next URL.
                PageLoadStatus?.Invoke(this, false);
                var document = Parser.ParseDocument(e.Content ?? "");
                if (Current != null && e.Url == Current.Url) AddLead(document);
                else await ReadListing(document, e.Url);
                // A Stop during OpenNext's wait cancels the delay, and the
                // OperationCanceledException below ends the chain without a log entry.
                await OpenNext();
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure, such as a Func event with no handler, is only logged.
                // OpenNext is then not reached, so no further page is requested.
                LogStatus?.Invoke(this, ex.Message);
            }
        }

        private async Task ReadListing(IDocument document, string url)
        {
            Session.LastProcess = url;
            Session.IsStopScroll = false;
            // Targets left from the previous page are dropped, so only this page's ads are queued.
            Session.Targets.Clear();
            var urls = GetListingUrls(document, new Uri(url));
            foreach (var listingUrl in urls)
            {
                var code = await GetListingCodeFromListingUrl(this, listingUrl);
                // Skips ads without a code, codes already queued from this page, and codes the
                // host reports as existing. For example, 10 links, one without a code and 3
                // existing give 6 targets.
                if (string.IsNullOrEmpty(code) || Session.Targets.Any(x => x.Code == code) || await CheckExistingCode(this, code)) continue;
                Session.Targets.Add(new LeadTarget { Code = code, Url = listingUrl });
            }
            var next = document.QuerySelector(NextPageSelector)?.GetAttribute("href");
            // Null on a page without a next link, which is what lets OpenNext end the crawl.
            NextPage = next == null ? null : new Uri(new Uri(url), next).ToString();
            LogStatus?.Invoke(this, $"{url}: {Session.Targets.Count} of {urls.Count} ads are new.");
            SaveSetting?.Invoke();
            // The percentage of links that are new, by integer division: 6 of 10 gives 60. A page
            // with no links gives 0 instead of dividing by zero.
            GetProfitInfo?.Invoke(this, urls.Count == 0 ? 0 : Session.Targets.Count * 100 / urls.Count);
        }

        private void AddLead(IDocument document)
        {
            // Current is cleared first, so a later response for the same URL is read as a category
            // page.
            var target = Current;
            Current = null;
            Session.Targets.Remove(target);
            var config = Session.Config;
            var phone = document.QuerySelector(PhoneSelector)?.TextContent.Trim() ?? "";
            // A number without the required prefix is blanked. If IsSaveOnlyHasPhone is set, the
            // ad then gives no lead, although it has already left the queue.
            if (!string.IsNullOrEmpty(config.FilterPhoneInitial) && !phone.StartsWith(config.FilterPhoneInitial)) phone = "";
            if (phone == "" && config.IsSaveOnlyHasPhone) return;
            // PhoneFormat is a composite format whose {0} receives the number, so "({0})" with 555
            // gives (555). An empty number is never formatted.
            var lead = new Lead
            {
                ResultCode = target.Code,
                Name = document.QuerySelector(NameSelector)?.TextContent.Trim(),
                PhoneNumber = phone == "" || string.IsNullOrEmpty(config.PhoneFormat) ? phone : string.Format(config.PhoneFormat, phone),
                Url = target.Url
            };
            Leads.Add(lead);
            ExportStatus?.Invoke(this, EventArgs.Empty);
            GetData?.Invoke(this, lead);
        }

        private async Task OpenNext()
        {
            // Nothing is opened while processing is off; a page read after that only updates the
            // queue.
            if (!Session.IsProcessing) return;
            var target = Session.Targets.FirstOrDefault();
            if (target == null && NextPage == null)
            {
                // The queue and the next-page link are both exhausted, so the crawl ends and the
                // host is asked to import.
                Session.IsStopScroll = true;
                RequestImportData?.Invoke(this, EventArgs.Empty);
                return;
            }
            var config = Session.Config;
            // Uses the detail range before an ad and the next-page range before a page; the token
            // lets Stop cancel the wait.
            await Task.Delay(target != null ? Seconds(config.IntervalDetailMin, config.IntervalDetailMax) : Seconds(config.IntervalNextPageMin, config.IntervalNextPageMax), Cts.Token);
            // Set only after the wait, so a Stop during the wait leaves Current cleared.
            Current = target;
            PageLoadStatus?.Invoke(this, true);
            OpenUrl?.Invoke(this, target?.Url ?? NextPage);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, hence the +1, and a max below min is raised to
        /// min. Min 2 and max 5 give 2000 to 5000 ms in whole seconds; min 5 and max 2 give 5000.
        /// </summary>
        private int Seconds(int min, int max) => Random.Next(min, Math.Max(min, max) + 1) * 1000;

        /// <summary>
        /// A snapshot: leads added later don't appear in the returned list.
        /// </summary>
        public List<Lead> GetImportData() => Leads.ToList();

        public void ExportData(string fileName)
        {
            try
            {
                LogStatus?.Invoke(this, "Exported to " + Common.ExportDataToExcel(this, fileName));
            }
            catch (Exception ex)
            {
                LogStatus?.Invoke(this, ex.Message);
            }
        }

        /// <summary>
        /// Resets only the crawl state and leaves the collected leads in the grid.
        /// </summary>
        public void ClearSession()
        {
            Stop();
            NextPage = null;
            Session.Targets.Clear();
            Session.IsProcessing = false;
        }

        public void Stop()
        {
            // Cancels the pending wait, then installs a fresh source so that the next crawl can
            // wait again.
            Cts.Cancel();
            Cts = new CancellationTokenSource();
            Current = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Cts.Cancel();
            base.Dispose(disposing);
        }
    }
}
