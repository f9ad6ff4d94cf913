/*
 * The page's user-facing strings, as settable properties with English defaults, on Sunny.UI's
 * BaseConfig base. LogSaveDb fills {0} and {1} with the saved and unsaved counts. ErrorSaveDb
 * fills {0} with the total, {1} with the refused count and {2} with a message.
 */
namespace Obsalin
{
    /// <summary>
    /// The texts the page shows.
    /// </summary>
    public class TranslationTexts : Sunny.UI.BaseConfig<TranslationTexts>
    {
        public string StopByUser { get; set; } = "Stopped by the user.";
        public string SelectFirst { get; set; } = "Choose a list first (Other options, UseAccount).";
        public string ToolBrowser { get; set; } = "The browser has not opened a category page yet.";
        public string Ready { get; set; } = "Ready.";
        public string Start { get; set; } = "Collecting the leads of the category...";
        public string SaveSuccess { get; set; } = "Saved.";
        public string LogSaveDb { get; set; } = "Sent to the backend: {0} saved, {1} not saved.";
        public string ErrorSaveDb { get; set; } = "The backend took none of {0} leads ({1} refused): {2}";
        public string Successfully { get; set; } = "Done.";
    }
}
