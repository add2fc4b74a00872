/*
 * Checks a remote app-cast for a newer release and, if the user agrees, downloads it, saves the
 * open data context and exits so the update can be installed. The static constructor configures
 * the AutoUpdater library once and subscribes the result handler. CheckAndUpdate resets the
 * download folder, decides whether a "no new version" dialog should appear, then starts the check.
 * The outcome arrives in AutoUpdater_CheckForUpdateEvent, which reads the static fields set
 * earlier.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AutoUpdaterDotNET;


namespace KtimaStatement
{
    internal class KtimaLogUpdater
    {
        /// <summary>
        /// Static and overwritten by every constructor call, so Update saves the context of the
        /// most recently created updater.
        /// </summary>
        private static KtimaStatementEntities _context;
        private const string _appCastUrl = "https://203.0.113.10/update/KtimaLog/update.xml";
        private const string _changeLog = "https://203.0.113.10/update/KtimaLog/updatelog.txt";
        /// <summary>
        /// Null means the check stays silent when nothing newer exists; SetNotFoundMessage sets it
        /// on each call before the check starts.
        /// </summary>
        private static Func<DialogResult> _showNotFoundMessageDel;

        /// <summary>
        /// Recomputed on every access from the user's temp path, so the static constructor and the
        /// folder reset always refer to the same folder.
        /// </summary>
        private static string UpdatesDownLoadFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "KtimaLogUpdates"); }
        }

        /// <summary>
        /// Runs once before first use of the class, so the handler is subscribed only once however
        /// many updaters are created; a second subscription would run every dialog twice.
        /// </summary>
        static KtimaLogUpdater()
        {
            AutoUpdater.AppCastURL = _appCastUrl;
            AutoUpdater.AppTitle = "Ktima Log";
            AutoUpdater.RunUpdateAsAdmin = true;
            AutoUpdater.DownloadPath = UpdatesDownLoadFolder;
            AutoUpdater.CheckForUpdateEvent += AutoUpdater_CheckForUpdateEvent;
        }

        internal KtimaLogUpdater(KtimaStatementEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// The order matters: the delegate must be set before the check starts, because the event
        /// handler reads _showNotFoundMessageDel when the result arrives.
        /// </summary>
        public void CheckAndUpdate(bool useNotFoundMessage)
        {
            DeleteAndReCreateUpdateFolder();
            SetNotFoundMessage(useNotFoundMessage);
            InvokeUpdater();
        }


        private void SetNotFoundMessage(bool useNotFoundMessage)
        {
            if (useNotFoundMessage)
            {
                _showNotFoundMessageDel = () => { return MessageBox.Show(@"Δεν βρέθηκε νέα έκδοση του " + AutoUpdater.AppTitle, @"Έλεγχος ενημέρωσης", MessageBoxButtons.OK, MessageBoxIcon.Information); };
            }
            else _showNotFoundMessageDel = null;
        }

        /// <summary>
        /// The recursive delete clears earlier downloads. Nothing here catches exceptions, so an
        /// error (for example a locked file) reaches the caller of CheckAndUpdate before any check
        /// begins.
        /// </summary>
        private void DeleteAndReCreateUpdateFolder()
        {
            if (Directory.Exists(UpdatesDownLoadFolder))
            {
                Directory.Delete(UpdatesDownLoadFolder, true);
            }
            Directory.CreateDirectory(UpdatesDownLoadFolder);
        }
      
        /// <summary>
        /// Start Updater, in case of any problem, the updater cannot work
        /// </summary>
        private void InvokeUpdater()
        {
            try
            {
                AutoUpdater.Start(_appCastUrl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles three cases. Null args are treated as a connection failure. An available update
        /// prompts the user, and a mandatory one only informs before proceeding. Otherwise the
        /// optional "not found" dialog appears.
        /// </summary>
        private static void AutoUpdater_CheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            if (args != null)
            {
                if (args.IsUpdateAvailable)
                {
                    DialogResult dialogResult;
                    if (args.Mandatory)
                    {
                        MessageBox.Show(string.Format(@"Η έκδοση {0} του {1} είναι διαθέσιμη και θα εγκατασταθεί τώρα.", args.CurrentVersion, AutoUpdater.AppTitle), @"Νέα έκδοση", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A mandatory update skips the question by forcing the Yes path, so it is
                        // always downloaded.
                        dialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        dialogResult = MessageBox.Show(string.Format(@"Η έκδοση {0} του {1} είναι διαθέσιμη. Η τρέχουσα έκδοση είναι η {2}. Θα θέλατε να την εγκαταστήσετε τώρα;", args.CurrentVersion, AutoUpdater.AppTitle, args.InstalledVersion), @"Νέα έκδοση", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    }

                    if (dialogResult == DialogResult.Yes)
                    {
                        Update();
                    }
                }
                else
                {
                    if (_showNotFoundMessageDel != null) _showNotFoundMessageDel();
                }
            }
            else
            {
                MessageBox.Show(@"Σφάλμα στην σύνδεση με τον διακομιστή των ενημερώσεων, παρακαλώ ελέξτε την σύνδεση με το δίκτυο.", @"Σφάλμα κατά τον έλεγχο ενημερώσεων.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The context is saved and the application closed only when DownloadUpdate returns true;
        /// otherwise the app keeps running. Exceptions are shown in a dialog titled with the
        /// exception's type name.
        /// </summary>
        private static void Update()
        {
            try
            {
                if (AutoUpdater.DownloadUpdate())
                {
                    KtimaStatement.Classes.Utils.SaveContext(_context);
                    Application.Exit();
                }   
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                       
            }
        }

        /// <summary>
        /// Reads the whole change-log text synchronously. The nested usings dispose the reader, the
        /// stream and the response in reverse order, even if reading throws.
        /// </summary>
        private static string GetUpdateChanges()
        {
            using (WebResponse webResponse = WebRequest.Create(_changeLog).GetResponse())
            {
                using (Stream stream = webResponse.GetResponseStream())
                {
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
        }

    }
}
