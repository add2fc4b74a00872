#if KTIMA
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using KtimaStatement;
using KtimaStatement.UIForms;
using Sydevex.LiveLockerClient.LockerService;
using Tests.Accounts;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.Options
{
    /// <summary>The Options menu of frmMain (statistics, manual, licence, about), behind the licence check.</summary>
    public class OptionsTests
    {
        /// <summary>
        /// The admin's statements of 2025 (date, rights, completed) and one of another user, which is never counted.
        /// </summary>
        private static PERSON AddStatements(KtimaStatementEntities db)
        {
            var admin = db.PERSON.Single();
            var ben = db.BEN.Add(new BEN(admin) { surname = "Παπαδόπουλος", dateAdded = new DateTime(2025, 1, 2) });
            var other = db.BEN.Add(new BEN(LoginTests.AddUser(db, "maria", "s3cret", true)) { surname = "Άλλος" });
            foreach (var (owner, date, rights, completed) in new[] { (ben, "1/2", 1, true), (ben, "1/5", 2, false),
                (ben, "1/12", 3, true), (ben, "3/1", 4, false), (ben, "8/1", 5, true), (other, "1/2", 7, true) })
            {
                var statement = db.STATEMENT.Add(new STATEMENT(owner) { date = Day(date), completed = completed });
                for (var i = 0; i < rights; i++)
                    db.PROP.Add(new PROP(statement));
            }
            db.SaveChanges();
            return admin;
        }

        private static DateTime Day(string monthDay) => DateTime.Parse("2025/" + monthDay, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Clicks an item of the Options menu; the dialogs it opens are answered by <paramref name="answer"/>.</summary>
        private static List<string> Click(frmMain main, string item, Func<Form, DialogResult> answer)
        {
            using (var dialogs = new Dialogs(answer))
            {
                Dialogs.Invoke(main, "dropDownItem_Click", Dialogs.Field<ToolStripMenuItem>(main, item), EventArgs.Empty);
                return dialogs.Texts;
            }
        }

        private static string Row(Form statistics, string grid) => string.Join(" ",
            Dialogs.Field<DataGridView>(statistics, grid).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

        private static string Chart(Form statistics) => string.Join(" ",
            Dialogs.Field<Chart>(statistics, "chart").Series.Single().Points.Select(p => p.AxisLabel + "=" + p.YValues[0]));

        [Fact]
        public void StatisticsCountAndChartTheChosenDates()
        {
            using (var db = TestDb.NewContext())
            {
                var main = new frmMain(db, AddStatements(db), TrialLicenseStatus.Inactive);
                var seen = new List<string>();
                Click(main, "itemStatistics", f =>
                {
                    Dialogs.Field<DateTimePicker>(f, "dtpTo").Value = new DateTime(2025, 12, 31);
                    Dialogs.Field<DateTimePicker>(f, "dtpFrom").Value = new DateTime(2025, 1, 1);
                    seen.AddRange(new[] { Row(f, "gridStatementStatistics"), Row(f, "gridPropStatistics"), Row(f, "gridBenStatistics"), Chart(f) });
                    Dialogs.Field<RadioButton>(f, "rdbSemester").Checked = true;
                    seen.Add(Chart(f));
                    Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
                    return f.DialogResult;
                });
                Assert.Equal(new[] { "5 3", "15 9", "1", Expected("1/2=2 1/12=1 3/1=1 8/1=1"), Expected("1/2=4 8/1=1") }, seen);
            }
        }

        private static string Expected(string monthDayCounts) => string.Join(" ", monthDayCounts.Split(' ')
            .Select(p => p.Split('=')).Select(p => Day(p[0]).ToShortDateString() + "=" + p[1]));

        /// <summary>
        /// Buckets of 7, 30 or 180 days from the chosen start, labelled by their first date; rights are summed over
        /// the statements of a bucket; completed counts only completed statements.
        /// </summary>
        [Theory]
        [InlineData("1/1", "rdbWeek", "rdbStatement", "rdbCreated", "1/2=2 1/12=1 3/1=1 8/1=1")]
        [InlineData("1/5", "rdbWeek", "rdbStatement", "rdbCreated", "1/5=1 1/12=1 3/1=1 8/1=1")]
        [InlineData("1/1", "rdbMonth", "rdbStatement", "rdbCreated", "1/2=3 3/1=1 8/1=1")]
        [InlineData("1/1", "rdbMonth", "rdbProp", "rdbCreated", "1/2=6 3/1=4 8/1=5")]
        [InlineData("1/1", "rdbWeek", "rdbProp", "rdbCompleted", "1/2=1 1/12=3 8/1=5")]
        [InlineData("1/1", "rdbSemester", "rdbStatement", "rdbCompleted", "1/2=2 8/1=1")]
        public void ChartGroupsByPeriod(string from, string period, string entity, string aspect, string expected)
        {
            using (var db = TestDb.NewContext())
            using (var form = new frmStatistics(AddStatements(db), db))
            {
                form.Show();
                Dialogs.Field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2025, 12, 31);
                Dialogs.Field<DateTimePicker>(form, "dtpFrom").Value = Day(from);
                foreach (var button in new[] { period, entity, aspect })
                    Dialogs.Field<RadioButton>(form, button).Checked = true;
                Assert.Equal(Expected(expected), Chart(form));
            }
        }

        [Fact]
        public void StartAfterEndFindsNothing()
        {
            using (var db = TestDb.NewContext())
            using (var form = new frmStatistics(AddStatements(db), db))
            {
                form.Show();
                Dialogs.Field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2025, 6, 30);
                Dialogs.Field<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2025, 7, 1);
                Assert.Equal("0 0", Row(form, "gridStatementStatistics"));
                var series = Dialogs.Field<Chart>(form, "chart").Series.Single();
                Assert.Empty(series.Points);
                Assert.StartsWith("Δεν βρέθηκαν αποτελέσματα", series.LegendText);
            }
        }

        [Fact]
        public void LicenceIsRefusedAndTheProgramSavesAndExits()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var main = new frmMain(db, AddStatements(db), TrialLicenseStatus.Inactive);
                using (new Dialogs(DialogResult.No))
                    main.Show(); // its first showing checks for updates
                db.BEN.First().surname = "Νέο επώνυμο";
                var texts = Click(main, "itemLicense", f => DialogResult.OK);
                Application.DoEvents(); // takes in the quit that Application.Exit leaves for the next message loop
                Assert.Equal(2, texts.Count);
                Assert.Equal("Το πρόγραμμα θα τερματιστεί.", texts[1]);
                Assert.True(main.IsDisposed);
            }
            using (var db = TestDb.Open(file))
                Assert.Equal("Νέο επώνυμο", db.BEN.First().surname);
        }

        [Fact]
        public void AboutBoxShowsTheProgramsNameVersionAndCopyright()
        {
            using (var db = TestDb.NewContext())
            {
                var main = new frmMain(db, db.PERSON.Single(), TrialLicenseStatus.Inactive);
                var labels = new List<string>();
                var texts = Click(main, "itemAboutBox", f =>
                {
                    labels.AddRange(new[] { "lblProductName", "lblVersion", "lblCopyright" }.Select(l => Dialogs.Field<Label>(f, l).Text));
                    return DialogResult.OK;
                });
                Assert.Equal(new[] { "AboutBox" }, texts);
                Assert.Equal(new[] { "KtimaLog", "Έκδοση " + typeof(frmMain).Assembly.GetName().Version, "Copyright © Sydevex" }, labels);
            }
        }

        /// <summary>The manual ships in the program's folder and opens with the desktop's program.</summary>
        [Fact]
        public void TheManualOpensFromTheProgramsFolder()
        {
            using (var db = TestDb.NewContext())
            using (var desktop = new DesktopOpener())
            {
                Assert.Empty(Click(new frmMain(db, db.PERSON.Single(), TrialLicenseStatus.Inactive), "itemManual", f => DialogResult.OK));
                Assert.Equal(new[] { System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual.pdf") }, desktop.Opened(1));
            }
        }
    }
}
#endif
