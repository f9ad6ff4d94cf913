/*
 * Keeps the plug-in's settings in static properties and stores the session, page settings and
 * named lists as indented JSON files in DataFolder. Each file is named after its key, with invalid
 * file-name characters removed. Reads and writes share one lock, so calls from different threads
 * don't interleave on a file. The async methods do their work synchronously and return finished
 * tasks. Reading or writing a named list also records that name as the current list until
 * ClearCurrentListAccount is called.
 */
using System;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>
    /// The plug-in's settings and its JSON files in the app's data folder.
    /// </summary>
    public static class App
    {
        public static string DataFolder { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>
        /// Null when the config has no ApiUrl key; Service.Detect builds every request URL from
        /// this value.
        /// </summary>
        public static string ApiUrl { get; set; } = ConfigurationManager.AppSettings["ApiUrl"];
        /// <summary>
        /// Ends with a directory separator, for example Data\Sessions\ on Windows, so a name can be
        /// appended directly.
        /// </summary>
        public static string PathSessions => Path.Combine(DataFolder, "Sessions") + Path.DirectorySeparatorChar;
        public const string ListingsDbTable = "Listings";
        private static string CurrentListAccount;
        private static readonly object FileLock = new object();

        /// <summary>
        /// A missing file, or one that holds JSON null, gives a new session with empty strings and
        /// default settings instead of null.
        /// </summary>
        public static Task<AppSession> ReadDataSessionAsync() =>
            Task.FromResult(Read<AppSession>("Session") ?? new AppSession("", "", new AppSettings()));

        public static Task WriteDataSessionAsync(AppSession session) => Write("Session", session);

        public static Task WriteDataPageAsync(string toolCode, AppSetting setting) => Write("Page_" + toolCode, setting);

        public static Task<AppSession> ReadDataListAccountAsync(string name)
        {
            // The name is recorded even when no file exists for it; in that case the task's result
            // is null.
            CurrentListAccount = name;
            return Task.FromResult(Read<AppSession>("List_" + name));
        }

        public static Task WriteDataListAccountAsync(string name, AppSession session)
        {
            CurrentListAccount = name;
            return Write("List_" + name, session);
        }

        public static string GetCurrentListAccount() => CurrentListAccount;

        public static void ClearCurrentListAccount() => CurrentListAccount = null;

        /// <summary>
        /// Invalid characters are removed, not replaced: a list named "a/b" is stored as ab.json,
        /// the same file as a list named "ab".
        /// </summary>
        private static string FilePath(string name) =>
            Path.Combine(DataFolder, string.Concat(name.Split(Path.GetInvalidFileNameChars())) + ".json");

        private static T Read<T>(string name)
        {
            lock (FileLock)
            {
                return File.Exists(FilePath(name)) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(FilePath(name))) : default;
            }
        }

        private static Task Write(string name, object value)
        {
            lock (FileLock)
            {
                // The folder is created on the first write. Reads don't need this, because a
                // missing file reads as the default.
                Directory.CreateDirectory(DataFolder);
                File.WriteAllText(FilePath(name), JsonConvert.SerializeObject(value, Formatting.Indented));
            }
            return Task.CompletedTask;
        }
    }
}
