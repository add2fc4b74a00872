/*
 * Starts the application. It prepares the UI and document support and migrates user settings once.
 * It then connects to and updates the database, loads native spatial libraries and checks the
 * license. Finally it opens the main form, either directly with a fixed user during an active
 * trial or after a successful login, and every form shares one context.
 */
using System;
using System.Windows.Forms;
using KtimaStatement.Classes;
using System.Linq;
using Sydevex.LiveLockerClient.LockerService;


namespace KtimaStatement
{
    static class Program
    {
        /// <summary>
        /// A single context is created at startup and passed to every form, so all forms work
        /// through the same open connection.
        /// </summary>
        private static readonly KtimaStatementEntities _context = new KtimaStatementEntities();

        static void LoadSpatialTypes()
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;
            SqlServerTypes.Utilities.LoadNativeAssemblies(path);
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            KtimaStatement.Documents.MigraDocCompat.Init();

           
           
            //Sync Settings
            if (KtimaStatement.Properties.Settings.Default.UpgradeRequired)
            {
                // Copies settings from a previous install into the current store; clearing and
                // saving the flag makes this happen only once.
                KtimaStatement.Properties.Settings.Default.Upgrade();
                KtimaStatement.Properties.Settings.Default.UpgradeRequired = false;
                KtimaStatement.Properties.Settings.Default.Save();
            }

            try
            {
                // Any failure is ignored, so startup continues whether or not the rule could be
                // set.
                Utils.SetAwsRule("YOUR_SECURITY_GROUP_ID", 1433, 1433);
            }
            catch { }

            //Check Server Connection and Open Conn
            try
            {
                // A failure in setup, opening or migration shows a message and ends Main before
                // the license check runs.
                _context.SetupConnectionString();
                _context.Database.Connection.Open();
                _context.ApplyDatabaseUpdates();
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Servier Connection failure:" + "\n\n" + e.Message);
                return;
            }

            LockStatus lockStat;
            TrialLicenseStatus trialStatus;

            // Loads the native libraries from the application's base directory before any form can
            // use spatial types.
            LoadSpatialTypes();

            //CheckLicense
            if (!Utils.HasValidLicense(out lockStat, out trialStatus))
            {
                // Without a valid license the application exits before any form is shown.
                Application.Exit();
                return;
            }

            //Run Active Powered - Limited
            if (trialStatus == TrialLicenseStatus.Active)
            {
                // First throws if no matching person exists, which ends startup with an unhandled
                // exception.
                var user = _context.PERSON.First(x => x.person_id == 12 && x.group_id == 10);
                Application.Run(new frmMain(_context, user, trialStatus));
            }
            //Open Login Dialog
            else
            {
                // The main form runs only when the login dialog returns OK; otherwise Main returns
                // and the application closes.
                var frm = new frmUserLogin(_context);
                if (frm.ShowDialog() == DialogResult.OK)
                    Application.Run(new frmMain(_context, frm.ReturnUser, TrialLicenseStatus.Inactive));
            }  
        }
    }
}
