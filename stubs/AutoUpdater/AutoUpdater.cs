// Stand-in for AutoUpdater.NET (AutoUpdaterDotNET): only the members 003's KtimaLogUpdater calls.
// Start reads the appcast feed (<item><version/><url/><mandatory/></item>), compares its version
// with the program that asks and raises CheckForUpdateEvent (null args when the feed can't be read);
// DownloadUpdate saves the file at the feed's url in DownloadPath. Plain HttpWebRequest, so the
// http_proxy setting applies. The check runs on the caller's thread.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; internal set; }
        public bool Mandatory { get; internal set; }
        public Version CurrentVersion { get; internal set; }
        public Version InstalledVersion { get; internal set; }
        public string DownloadURL { get; internal set; }
    }

    public static class AutoUpdater
    {
        public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;
        public static string AppCastURL;
        public static string AppTitle;
        public static bool RunUpdateAsAdmin;
        public static string DownloadPath;
        private static UpdateInfoEventArgs _last;
        private const int TimeoutMs = 15000;

        /// <summary>
        /// The installed version is that of the assembly calling Start (the program itself, which
        /// is also the entry assembly when the program runs).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string appCast)
        {
            AppCastURL = appCast;
            var installed = Assembly.GetCallingAssembly().GetName().Version;
            UpdateInfoEventArgs args;
            try
            {
                XElement item;
                using (var response = Request(appCast).GetResponse())
                using (var stream = response.GetResponseStream())
                    item = XDocument.Load(stream).Descendants("item").First();
                var current = new Version(((string)item.Element("version")).Trim());
                args = new UpdateInfoEventArgs
                {
                    CurrentVersion = current,
                    InstalledVersion = installed,
                    IsUpdateAvailable = current > installed,
                    Mandatory = bool.TryParse((string)item.Element("mandatory"), out var m) && m,
                    DownloadURL = ((string)item.Element("url"))?.Trim()
                };
            }
            catch (Exception)
            {
                args = null;
            }
            _last = args;
            CheckForUpdateEvent?.Invoke(args);
        }

        /// <summary>
        /// Saves the update file the last check found in DownloadPath (the temp folder if unset),
        /// named after the last part of its url. False when there is nothing to download.
        /// </summary>
        public static bool DownloadUpdate()
        {
            if (_last == null || !_last.IsUpdateAvailable || string.IsNullOrEmpty(_last.DownloadURL))
                return false;
            var folder = string.IsNullOrEmpty(DownloadPath) ? Path.GetTempPath() : DownloadPath;
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, Path.GetFileName(new Uri(_last.DownloadURL).LocalPath));
            using (var response = Request(_last.DownloadURL).GetResponse())
            using (var stream = response.GetResponseStream())
            using (var output = File.Create(file))
                stream.CopyTo(output);
            return true;
        }

        private static WebRequest Request(string url)
        {
            var request = WebRequest.Create(url);
            request.Timeout = TimeoutMs;
            return request;
        }
    }
}
