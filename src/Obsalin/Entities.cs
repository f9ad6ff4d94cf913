/*
 * Plain data types that carry the crawl's targets and leads, log entries, page settings, list
 * summaries and event payloads between the plug-in's parts; none has behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// One row of the results grid; its public properties become the grid's columns when columns
    /// are generated automatically.
    /// </summary>
    public class Lead
    {
        public string ResultCode { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// An ad waiting to be opened. Code is the key used to skip duplicates, and Url is matched
    /// exactly against the loaded page.
    /// </summary>
    public class LeadTarget
    {
        public string Code { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// Message may hold markup, of which the Logs tab shows only the text. BreakLine adds an empty
    /// line after the entry.
    /// </summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
        public string Style { get; set; }
        public bool BreakLine { get; set; }
    }

    public class OlxUserData
    {
    }

    public class ObsalinEventArgs : EventArgs
    {
        public string Url { get; set; }
        public string Content { get; set; }
    }

    public class AppSetting
    {
        public int TabPosition { get; set; }
        public bool IsLastSessionNotCompleted { get; set; }
        public AppSession Options { get; set; }
    }

    public class ListAccount
    {
        public string FullPath { get; set; }
        public int Count { get; set; }
        public string LastScraped { get; set; }
    }

    public class ResultSelection
    {
        public List<string> Items { get; set; } = new List<string>();
    }
}
