#if KTIMA
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KtimaStatement;
using Tests.Helpers;
using Xunit;

namespace Tests.Accounts
{
    /// <summary>
    /// The update check against the stand-in update server (stubs/servers, reached through http_proxy);
    /// its feed is $UPDATE_DIR/update.xml.
    /// </summary>
    public class UpdateCheckTests
    {
        private static string CheckWithFeedVersion(string version)
        {
            var feed = Path.Combine(Environment.GetEnvironmentVariable("UPDATE_DIR"), "update.xml");
            var original = File.ReadAllText(feed);
            try
            {
                File.WriteAllText(feed, Regex.Replace(original, "<version>[^<]*</version>", "<version>" + version + "</version>"));
                // "No" to the install question, so nothing is downloaded and the program does not exit.
                using (var dialogs = new Dialogs(DialogResult.No))
                {
                    new KtimaLogUpdater(null).CheckAndUpdate(true);
                    return Assert.Single(dialogs.Texts);
                }
            }
            finally
            {
                File.WriteAllText(feed, original);
            }
        }

        [Fact]
        public void NewerVersionIsOffered()
        {
            Assert.Contains("9.9.9.9", CheckWithFeedVersion("9.9.9.9"));
        }

        [Fact]
        public void SameVersionIsNotOffered()
        {
            var installed = typeof(KtimaLogUpdater).Assembly.GetName().Version.ToString();
            Assert.Contains("Δεν βρέθηκε νέα έκδοση", CheckWithFeedVersion(installed));
        }
    }
}
#endif
