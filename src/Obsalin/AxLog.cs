/*
 * A read-only multi-line text box that polls the session's log list every 500 ms on the UI thread.
 * Each tick appends only the entries added since the last one. Shown counts the entries already
 * displayed, so the list is read as append-only. Each message is parsed as HTML and only its body
 * text is shown, after the entry's time.
 */
namespace Obsalin
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using AngleSharp.Html.Parser;

    /// <summary>
    /// The Logs tab: shows the session's logs as they come, with a message's markup read as text.
    /// </summary>
    public class AxLog : TextBox
    {
        private readonly AppSession Session;
        private readonly HtmlParser Parser;
        private readonly Timer Timer = new Timer { Interval = 500 };
        private int Shown;

        public AxLog(AppSession session, HtmlParser parser)
        {
            Session = session;
            Parser = parser;
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
            Dock = DockStyle.Fill;
            Timer.Tick += (sender, e) => ShowNewLogs();
            Start();
        }

        public void Start() => Timer.Start();

        public void Stop() => Timer.Stop();

        private void ShowNewLogs()
        {
            var text = new StringBuilder();
            // The list's own lock is held while the count and the entries are read, so they agree
            // with each other.
            lock (Session.Logs)
            {
                // With 3 entries shown and 5 in the list, entries 3 and 4 are appended in one
                // AppendText call, and Shown ends at 5.
                for (; Shown < Session.Logs.Count; Shown++)
                {
                    var log = Session.Logs[Shown];
                    text.Append($"{log.Time:HH:mm:ss} {Parser.ParseDocument(log.Message ?? "").Body.TextContent}{Environment.NewLine}");
                    if (log.BreakLine) text.Append(Environment.NewLine);
                }
            }
            // Skipping empty ticks avoids scrolling the box when nothing arrived.
            if (text.Length > 0) AppendText(text.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
