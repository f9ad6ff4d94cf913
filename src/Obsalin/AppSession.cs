/*
 * Holds the mutable state of one crawl run: search inputs, paging and scroll position, processing
 * and error flags, delay and account settings, and the collected targets, results, logs and
 * insert, update and ignore counters. The constructor sets starting values. SetData later swaps in
 * new result and log lists and restamps LastUpdate. GetUniqueId derives a key from the category
 * and the account list.
 */
using System.Collections.Generic;
using System;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// The constructor sets this to 10.
        /// </summary>
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        /// <summary>
        /// Page and ScrollKe both start at 1, not 0.
        /// </summary>
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }

        public AppSettings Config { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }
        /// <summary>
        /// GetUniqueId puts the category, a bar, then these entries joined by commas, so Category
        /// "x" with ["a","b"] gives "x|a,b", and a null or empty list gives "x|".
        /// </summary>
        public List<string> UseAccount { get; set; } = new List<string>();
        public List<string> OtherAccounts { get; set; } = new List<string>();
        public int EnableAutoCrawl { get; set; }
        public int AutoCrawlDelayMinutes { get; set; }
        public int IsMultipleLogin { get; set; }
        public int ConcurrentLogin { get; set; }
        public int DelaySwitchAccount { get; set; }
        public int DelayFromPage { get; set; }
        public int DelayToPage { get; set; }
        public int DelayAfterResults { get; set; }
        public int DetailMinDelay { get; set; }
        public int DetailMaxDelay { get; set; }
        public int DetailAfterResults { get; set; }
        public int StopIfLowProfitPct { get; set; }
        public int HideBrowsers { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, like the other inline-initialized collections, so it is
        /// non-null unless a setter assigns null.
        /// </summary>
        public Dictionary<string, ListAccount> Options { get; set; } = new Dictionary<string, ListAccount>();
        public ListAccount Account { get; set; } = new ListAccount();
        public string UniqueId { get; set; }
        /// <summary>
        /// This is the only flag that defaults to true.
        /// </summary>
        public bool IsFirstRun { get; set; } = true;
        public int ResultCount { get; set; }
        public List<string> Patterns { get; set; } = new List<string>();
        public int UserId { get; set; }
        public string UserName { get; set; }
        public bool IsLoginError { get; set; }
        public bool IsCheckPointError { get; set; }
        public bool IsUpdating { get; set; }
        public List<long> ResultExported { get; set; } = new List<long>();
        public ResultSelection ResultSelect { get; set; }
        public bool IsAllowImages { get; set; }
        public bool IsLongConnection { get; set; }

        /// <summary>
        /// The same for runs of the same category into the same lists.
        /// </summary>
        public string GetUniqueId() => Category + "|" + string.Join(",", UseAccount ?? new List<string>());

        /// <summary>
        /// Properties not assigned here keep their inline initializers or type defaults, so
        /// UniqueId starts as null and the delay and login settings start at 0.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;

            Config = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // The timestamp is taken in UTC, as it is in SetData.
            LastUpdate = DateTime.UtcNow;
        }


        /// <summary>
        /// Replaces the Results and Logs references with the given lists rather than merging into
        /// them, so earlier entries leave the session, and a null argument is stored as is.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
