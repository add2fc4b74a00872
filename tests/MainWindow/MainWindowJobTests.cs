#if KTIMA
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.Properties;
using KtimaStatement.UIForms;
using Sydevex.LiveLockerClient.LockerService;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.MainWindow
{
    /// <summary>
    /// A database with three natural persons of the user's group (each with one D1 statement holding one property),
    /// one legal entity of the group and one owner of another group; frmMain opened on it as Program.Main opens it
    /// after the login, and the answers a user gives to its dialogs.
    /// </summary>
    static class MainKit
    {
        public static string Seed()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var user = db.PERSON.Single();
                var group = db.GROUPS.Add(new GROUPS { group_name = "Άλλο γραφείο" });
                db.SaveChanges();
                var other = db.PERSON.Add(new PERSON { group_id = group.group_id, login_name = "other", pwd = new byte[1], salt = "", is_active = true,
                    date = DateTime.Now, modify_date = DateTime.Now, modified_by = "test", plain_text_password = "" });
                foreach (var surname in new[] { "ΠΑΠΑΔΟΠΟΥΛΟΣ", "ΠΑΠΑΣ", "ΓΕΩΡΓΙΟΥ" })
                {
                    var statement = db.STATEMENT.Add(new STATEMENT(db.BEN.Add(new BEN(user) { surname = surname, name = "ΝΙΚΟΣ" })) { per_en_code = "0101", IsD1Type = true });
                    db.PROP.Add(new PROP(statement) { area = 100 });
                }
                db.BEN.Add(new BEN(user) { surname = "ΑΛΦΑ", legal_entity_id = 1 });
                db.BEN.Add(new BEN(other) { surname = "ΠΑΠΑΓΕΩΡΓΙΟΥ" });
                db.SaveChanges();
            }
            return file;
        }

        public static frmMain Open(KtimaStatementEntities db, TrialLicenseStatus status = TrialLicenseStatus.Inactive)
        {
            var form = new frmMain(db, db.PERSON.Single(p => p.login_name == "admin"), status);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>No to the update offer, yes to deleting, D2 in the format dialog, the statement window closed.</summary>
        public static Dialogs User() => new Dialogs(f =>
        {
            if (f is frmSelectDocumentFormat)
            {
                F<RadioButton>(f, "rdbD2").Checked = true;
                Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
                return DialogResult.OK;
            }
            var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
            return text == "Επιβεβαίωση διαγραφής" ? DialogResult.Yes : DialogResult.No;
        });

        public static T F<T>(object form, string name) => Dialogs.Field<T>(form, name);
        public static void Do(object form, string handler, params object[] args) => Dialogs.Invoke(form, handler, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        public static string[] Owners(frmMain form) => F<BindingSource>(form, "bsBen").List.Cast<BEN>().Select(b => b.surname).ToArray();
        public static BindingSource Statements(frmMain form) => F<BindingSource>(form, "bsStatement");

        /// <summary>Right click on a row of a grid, then a click on an item of its context menu.</summary>
        public static void Menu(frmMain form, string menu, int row, string item)
        {
            var strip = F<ContextMenuStrip>(form, menu);
            strip.Tag = Tuple.Create(row, 0);
            Do(form, "contextMenuStrip_ItemClicked", strip, new ToolStripItemClickedEventArgs(F<ToolStripItem>(form, item)));
        }

        public static void Search(frmMain form, string text)
        {
            F<TextBox>(form, "txbSearchText").Text = text;
            Assert.True(F<Timer>(form, "timerSearchFilter").Enabled);
            Do(form, "TimerSearchFilter_Tick");
        }
    }

    public class MainWindowJobTests
    {
        [Fact]
        public void OwnersAreSearchedByTheChosenFieldAmongTheGroupsNaturalPersonsOrLegalEntities()
        {
            using (var db = TestDb.Open(MainKit.Seed()))
            using (MainKit.User())
            using (var form = MainKit.Open(db))
            {
                Assert.Equal(new[] { "ΠΑΠΑΔΟΠΟΥΛΟΣ", "ΠΑΠΑΣ", "ΓΕΩΡΓΙΟΥ" }, MainKit.Owners(form));
                Assert.Contains("ΓΕΩΡΓΙΟΥ", MainKit.F<TextBox>(form, "txbBenSurname_Seat").AutoCompleteCustomSource.Cast<string>());

                MainKit.F<ComboBox>(form, "cmbSearchField").SelectedValue = "surname";
                MainKit.Search(form, "παπα");
                Assert.Equal(new[] { "ΠΑΠΑΔΟΠΟΥΛΟΣ", "ΠΑΠΑΣ" }, MainKit.Owners(form));
                Assert.Single(MainKit.Statements(form));
                MainKit.Search(form, "zzz");                           // no hits: no owner, so no statements to delete
                Assert.Null(MainKit.F<BindingSource>(form, "bsBen").Current);
                Assert.Equal("", MainKit.F<TextBox>(form, "txbBenSurname_Seat").Text);
                Assert.Empty(MainKit.Statements(form));
                MainKit.Search(form, "");
                Assert.Equal(3, MainKit.Owners(form).Length);

                MainKit.F<CheckBox>(form, "ckbLegalEntity").Checked = true;
                Assert.Equal(new[] { "ΑΛΦΑ" }, MainKit.Owners(form));
                var columns = MainKit.F<DataGridView>(form, "gridBen").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible);
                Assert.Equal(new[] { "Επωνυμία", "Έδρα", "Διακριτικός τίτλος", "ΑΦΜ", "Ημερομηνία σύστασης" }, columns.Select(c => c.HeaderText));
                Assert.Contains("legal_entity_name", MainKit.F<ComboBox>(form, "cmbSearchField").Items.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                MainKit.Search(form, "παπα");
                Assert.Empty(MainKit.Owners(form));
            }
        }

        [Fact]
        public void OwnersAreAddedSavedAndDeletedThroughTheNavigatorAndAWrongAfmIsRefused()
        {
            var file = MainKit.Seed();
            using (var db = TestDb.Open(file))
            using (var dialogs = MainKit.User())
            using (var form = MainKit.Open(db))
            {
                MainKit.Do(form, "itemAddBen_Click");
                MainKit.F<TextBox>(form, "txbBenSurname_Seat").Text = "ΙΩΑΝΝΟΥ";
                MainKit.F<TextBox>(form, "txbBenName").Text = "ΜΑΡΙΑ";
                MainKit.F<TextBox>(form, "txbBenAfm").Text = "123456789";
                Assert.False(form.ValidateChildren());
                Assert.Contains("Ο Α.Φ.Μ δεν είναι έγκυρος", dialogs.Texts);
                MainKit.F<TextBox>(form, "txbBenAfm").Text = "090000045";
                Assert.True(form.ValidateChildren());
                MainKit.Do(form, "itemSaveBen_Click");
                MainKit.F<ComboBox>(form, "cmbSearchField").SelectedValue = "surname";
                MainKit.Search(form, "ιωαν");                          // a plain BEN among the loaded proxies
                Assert.Equal("ΙΩΑΝΝΟΥ", MainKit.F<DataGridView>(form, "gridBen").Rows[0].Cells["surname"].FormattedValue);
                MainKit.Search(form, "");

                MainKit.F<CheckBox>(form, "ckbLegalEntity").Checked = true;
                MainKit.Do(form, "itemAddBen_Click");
                MainKit.F<TextBox>(form, "txbBenSurname_Seat").Text = "ΒΗΤΑ";
                form.ValidateChildren();
                MainKit.F<ComboBox>(form, "cmbLegalEntity").SelectedValue = 3;
                MainKit.Do(form, "itemSaveBen_Click");

                MainKit.F<CheckBox>(form, "ckbLegalEntity").Checked = false;
                MainKit.Do(form, "deleteItem_Click");                 // ΠΑΠΑΔΟΠΟΥΛΟΣ, with his statement
                MainKit.Do(form, "itemAddBen_Click");
                MainKit.F<TextBox>(form, "txbBenSurname_Seat").Text = "ΛΑΘΟΣ";
                form.ValidateChildren();
                MainKit.Do(form, "deleteItem_Click");                 // the new one, never saved
                MainKit.Do(form, "itemSaveBen_Click");
            }
            using (var db = TestDb.Open(file))
            {
                var owners = db.BEN.Where(b => b.group_id == 10).ToList();
                Assert.Equal(new[] { "ΠΑΠΑΣ", "ΓΕΩΡΓΙΟΥ", "ΑΛΦΑ", "ΙΩΑΝΝΟΥ", "ΒΗΤΑ" }, owners.Select(b => b.surname));
                Assert.Equal(("ΜΑΡΙΑ", "090000045", 12), (owners[3].name, owners[3].afm, owners[3].person_id.Value));
                Assert.Equal(3, owners[4].legal_entity_id);
                Assert.Equal(2, db.STATEMENT.Count());
            }
        }

        [Fact]
        public void StatementsAreCreatedAsD1OrD2OpenedFromTheGridAndDeleted()
        {
            var file = MainKit.Seed();
            using (var db = TestDb.Open(file))
            using (var dialogs = MainKit.User())
            using (var form = MainKit.Open(db))
            {
                MainKit.Do(form, "btnCreateNewStatement_Click");
                Assert.Equal(new[] { "frmSelectDocumentFormat", "frmSecondary" }, dialogs.Texts.Where(t => t.StartsWith("frm")));
                var statements = MainKit.Statements(form).List.Cast<STATEMENT>().ToList();
                Assert.Equal(new[] { "Δ1", "Δ2" }, statements.Select(s => s.StatementDocumentFormatLabel));
                Assert.Equal(("0101", "1"), (statements[1].per_en_code, statements[1].LabelRights));

                var grid = MainKit.F<DataGridView>(form, "gridStatement");
                var rights = grid.Columns["colNbrOfRights"].Index;
                MainKit.Do(form, "gridStatement_CellClick", grid, new DataGridViewCellEventArgs(rights - 1, 0));
                Assert.DoesNotContain(Application.OpenForms.OfType<frmSecondary>(), f => f.Statement == statements[0]);
                MainKit.Do(form, "gridStatement_CellClick", grid, new DataGridViewCellEventArgs(rights, 0));
                MainKit.Do(form, "gridStatement_CellClick", grid, new DataGridViewCellEventArgs(rights, 0));
                var opened = Application.OpenForms.OfType<frmSecondary>().Single(f => f.Statement == statements[0]);
                Assert.Same(statements[0], opened.Statement);
                opened.Dispose();

                MainKit.Statements(form).Position = 0;
                MainKit.Do(form, "btnDeleteStatement_Click");
                Assert.Single(MainKit.Statements(form));
            }
            using (var db = TestDb.Open(file))
            {
                var kept = db.BEN.Single(b => b.surname == "ΠΑΠΑΔΟΠΟΥΛΟΣ").STATEMENT.Single();
                Assert.Equal((false, 1), (kept.IsD1Type, kept.PROP.Count));
            }
        }

        [Fact]
        public void ContextMenusCopyAStatementToAnotherOwnerChangeItsTypeAndPasteAProperty()
        {
            var file = MainKit.Seed();
            using (var db = TestDb.Open(file))
            using (MainKit.User())
            using (var form = MainKit.Open(db))
            {
                MainKit.Menu(form, "cmsStatement", 0, "itemCopyStatement");
                MainKit.Menu(form, "cmsBen", 2, "itemPasteStatement");    // to ΓΕΩΡΓΙΟΥ

                MainKit.Menu(form, "cmsStatement", 0, "itemChangeDocType");
                Assert.Equal("Δ2", MainKit.Statements(form).List.Cast<STATEMENT>().Single().StatementDocumentFormatLabel);

                Clipboard.SetText(db.PROP.First(p => p.STATEMENT.BEN.surname == "ΠΑΠΑΣ").GetPropIdentity());   // as frmSecondary copies it
                MainKit.Do(form, "cmsStatement_Opening", MainKit.F<ContextMenuStrip>(form, "cmsStatement"), new CancelEventArgs());
                Assert.True(MainKit.F<ToolStripItem>(form, "itemPasteProp").Available);
                MainKit.Do(form, "itemPasteProp_Click");
                Assert.Equal("2", MainKit.Statements(form).List.Cast<STATEMENT>().Single().LabelRights);
                MainKit.Do(form, "itemSaveBen_Click");
            }
            using (var db = TestDb.Open(file))
            {
                var first = db.BEN.Single(b => b.surname == "ΠΑΠΑΔΟΠΟΥΛΟΣ").STATEMENT.Single();
                Assert.Equal((false, 2), (first.IsD1Type, first.PROP.Count));
                var pasted = db.BEN.Single(b => b.surname == "ΓΕΩΡΓΙΟΥ").STATEMENT.OrderBy(s => s.statement_id).Last();
                Assert.Equal((true, 100m), (pasted.IsD1Type, pasted.PROP.Single().area.Value));
            }
        }

        [Fact]
        public void TheLayoutIsSavedOnCloseAndRestoredOnOpen()
        {
            var saved = Settings.Default.MainFormSettings;
            try
            {
                using (var db = TestDb.Open(MainKit.Seed()))
                using (MainKit.User())
                {
                    var form = MainKit.Open(db);
                    form.Size = new System.Drawing.Size(1000, 700);
                    MainKit.F<DataGridView>(form, "gridBen").Columns["name"].Width = 150;
                    MainKit.F<TextBox>(form, "txbSearchText").Text = "ΠΑΠ";
                    form.Close();
                    using (form = MainKit.Open(db))
                    {
                        Assert.Equal(new System.Drawing.Size(1000, 700), form.Size);
                        Assert.Equal(150, MainKit.F<DataGridView>(form, "gridBen").Columns["name"].Width);
                        Assert.Equal("", MainKit.F<TextBox>(form, "txbSearchText").Text);
                    }
                }
            }
            finally
            {
                Settings.Default.MainFormSettings = saved;
                Settings.Default.Save();
            }
        }
    }
}
#endif
