#if KTIMA
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KtimaStatement;
using Sydevex.LiveLockerClient.LockerService;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.Accounts
{
    /// <summary>
    /// The update check of frmMain (its Options menu, and its first showing) against the stand-in update server
    /// (stubs/servers, reached through http_proxy); its feed is $UPDATE_DIR/update.xml.
    /// </summary>
    public class UpdateCheckTests
    {
        private static readonly string UpdateDir = Environment.GetEnvironmentVariable("UPDATE_DIR");
        private static readonly string UpdateFolder = Path.Combine(Path.GetTempPath(), "KtimaLogUpdates");

        /// <summary>
        /// Checks with the feed at <paramref name="version"/> ("installed": the program's own; null: no server, the
        /// proxy pointed at a closed port), from the menu or at the main form's first showing. Returns the messages.
        /// </summary>
        private static List<string> Check(string version, bool mandatory, bool fromMenu, DialogResult answer, out bool exited)
        {
            var feed = Path.Combine(UpdateDir, "update.xml");
            var original = File.ReadAllText(feed);
            var proxy = WebRequest.DefaultWebProxy;
            try
            {
                version = version == "installed" ? typeof(frmMain).Assembly.GetName().Version.ToString() : version;
                File.WriteAllText(feed, Regex.Replace(Regex.Replace(original, "<version>[^<]*</version>", "<version>" + version + "</version>"),
                    "<mandatory>[^<]*</mandatory>", "<mandatory>" + mandatory.ToString().ToLower() + "</mandatory>"));
                if (version == null)
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
                using (var db = TestDb.NewContext())
                using (var dialogs = new Dialogs(answer))
                using (var main = new frmMain(db, db.PERSON.Single(), TrialLicenseStatus.Inactive))
                {
                    if (fromMenu)
                        Dialogs.Invoke(main, "dropDownItem_Click", Dialogs.Field<ToolStripMenuItem>(main, "itemCheckForUpdates"), EventArgs.Empty);
                    else
                        main.Show();
                    Application.DoEvents(); // raises Shown; takes in the quit an update's Application.Exit leaves
                    exited = main.IsDisposed;
                    return dialogs.Texts;
                }
            }
            finally
            {
                File.WriteAllText(feed, original);
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        [Theory]
        [InlineData(false, DialogResult.Yes, "Θα θέλατε να την εγκαταστήσετε τώρα;")]
        [InlineData(true, DialogResult.OK, "θα εγκατασταθεί τώρα.")]
        public void NewerVersionAtFirstShowingIsDownloadedAndTheProgramExits(bool mandatory, DialogResult answer, string message)
        {
            var texts = Check("9.9.9.9", mandatory, false, answer, out var exited);
            Assert.Contains(message, Assert.Single(texts));
            Assert.Equal(File.ReadAllBytes(Path.Combine(UpdateDir, "KtimaSetup.zip")), File.ReadAllBytes(Path.Combine(UpdateFolder, "KtimaSetup.zip")));
            Assert.True(exited);
        }

        /// <summary>"None found" is said only when asked from the menu; declining an update downloads nothing.</summary>
        [Theory]
        [InlineData("9.9.9.9", true, "Η έκδοση 9.9.9.9 του Ktima Log είναι διαθέσιμη. Η τρέχουσα έκδοση είναι η 1.0.0.0.")]
        [InlineData("9.9.9.9", false, "Η έκδοση 9.9.9.9 του Ktima Log είναι διαθέσιμη.")]
        [InlineData("installed", true, "Δεν βρέθηκε νέα έκδοση του Ktima Log")]
        [InlineData("installed", false, null)]
        [InlineData(null, true, "Σφάλμα στην σύνδεση με τον διακομιστή των ενημερώσεων")]
        public void CheckSaysWhatItFound(string version, bool fromMenu, string message)
        {
            var texts = Check(version, false, fromMenu, DialogResult.No, out var exited);
            Assert.Equal(message == null ? 0 : 1, texts.Count);
            Assert.All(texts, t => Assert.StartsWith(message, t));
            Assert.Empty(Directory.GetFiles(UpdateFolder));
            Assert.False(exited);
        }
    }
}
#endif
