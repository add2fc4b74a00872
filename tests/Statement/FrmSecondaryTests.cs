#if KTIMA
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using Tests.Data;
using Tests.Helpers;
using Xunit;
using static Tests.Statement.StatementKit;

namespace Tests.Statement
{
    public class FrmSecondaryTests
    {
        [Fact]
        public void PlaceStartsAtTheDefaultUnitAndFollowsRegionUnitMunicipalitiesAndCommunity()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                var dimoi = F<ListView>(form, "lsvDimoi");
                var kinotites = F<ComboBox>(form, "cmbKinotites");
                Assert.Equal(("ΑΤΤΙΚΗΣ", "ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ"), (F<ComboBox>(form, "cmbPeriferia").Text, F<ComboBox>(form, "cmbPerEnot").Text));
                Assert.Equal(new[] { "ΜΑΡΑΘΩΝΟΣ" }, dimoi.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));

                dimoi.Items[1].Checked = true; // ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ as well: the communities of both
                Assert.Equal(5, kinotites.Items.Count);
                kinotites.SelectedIndex = kinotites.Items.Cast<LUT_KINOTITA>().ToList().FindIndex(k => k.name == "ΣΠΑΤΩΝ");
                Dialogs.Invoke(form, "SelectKinotitaEvent", kinotites, EventArgs.Empty);

                // None checked: the community list empties and the statement keeps its place.
                foreach (ListViewItem item in dimoi.Items) item.Checked = false;
                Assert.Empty(kinotites.Items);
                Assert.Equal(("ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ", "ΣΠΑΤΩΝ", "ΣΠΑΤΩΝ"), (form.Statement.dimos, form.Statement.dim_en, form.Statement.kinotita));
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Single();
                Assert.Equal(("0101", "ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ", "ΣΠΑΤΩΝ"), (statement.per_en_code, statement.dimos, statement.kinotita));
                var form = Open(db, statement);
                var periferia = F<ComboBox>(form, "cmbPeriferia");
                periferia.SelectedIndex = periferia.FindStringExact("ΚΕΝΤΡΙΚΗΣ ΜΑΚΕΔΟΝΙΑΣ");
                Dialogs.Invoke(form, "SelectPeriferiaEvent", periferia, EventArgs.Empty);
                Close(form);
                Assert.Equal(("0201", "ΘΕΣΣΑΛΟΝΙΚΗΣ", "ΘΕΣΣΑΛΟΝΙΚΗΣ"), (statement.per_en_code, statement.dimos, statement.kinotita));
            }
        }

        [Fact]
        public void AReopenedStatementShowsItsStoredCommunity()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
                Close(Open(db, NewStatement(db))); // the default unit's first community, ΜΑΡΑΘΩΝΟΣ; the list starts at ΒΡΑΝΑ
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, db.STATEMENT.Single());
                Assert.Equal("ΜΑΡΑΘΩΝΟΣ", ((LUT_KINOTITA)F<ComboBox>(form, "cmbKinotites").SelectedItem).name);
                Close(form);
            }
        }

        [Fact]
        public void ScannedDocumentsAreAddedDeletedOpenedAndMissingFilesMarked()
        {
            var file = TestDb.Create();
            var paths = new[] { TempFile("a.pdf"), TempFile("b.pdf"), TempFile("c.pdf") };
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                var next = 0;
                using (new Dialogs(f => f.GetType().Name == "DialogForm" ? PickFile(f, paths[next++]) : DialogResult.Yes))
                {
                    for (var i = 0; i < 3; i++)
                        Dialogs.Invoke(form, "itemAddScannedFilePath_Click", null, EventArgs.Empty);
                    F<BindingSource>(form, "bsScannedDocFilePath").Position = 1;
                    Dialogs.Invoke(form, "itemDeleteScannedDocFilePath_Click", null, EventArgs.Empty);
                }
                Close(form);
            }
            File.Delete(paths[2]);
            using (var db = TestDb.Open(file))
            using (var desktop = new DesktopOpener())
            {
                var form = Open(db, db.STATEMENT.Single());
                var grid = F<DataGridView>(form, "gridScannedDoc");
                Assert.Equal(new[] { paths[0], paths[2] }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new[] { Color.White, Color.Yellow }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Style.BackColor));
                // Opening with the desktop's program; a missing file is only marked.
                Dialogs.Invoke(form, "gridScannedDoc_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1));
                Dialogs.Invoke(form, "gridScannedDoc_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(new[] { paths[0] }, desktop.Opened(1));
                Close(form);
            }
        }

        [Fact]
        public void DelegatesContactInfoAndNumberOfDocuments()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                db.SCANNED_DOC.Add(new SCANNED_DOC("/tmp/id.pdf", statement) { scanned_doc_desc_id = 1 });
                var form = Open(db, statement);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 1;
                var grid = F<DataGridView>(form, "gridDelegate");
                var add = F<ToolStripButton>(form, "itemAddDelegate");
                Dialogs.Invoke(form, "ItemAddDelegate_Click", add, EventArgs.Empty);
                grid.Rows[0].Cells[1].Value = "ΝΙΚΟΛΑΟΥ";
                Dialogs.Invoke(form, "btnSave_Click", null, EventArgs.Empty);
                Dialogs.Invoke(form, "ItemAddDelegate_Click", add, EventArgs.Empty);
                Dialogs.Invoke(form, "ItemAddDelegate_Click", add, EventArgs.Empty);
                // The surname box of a new row suggests the saved surnames.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                grid.BeginEdit(true);
                Assert.Contains("ΝΙΚΟΛΑΟΥ", ((TextBox)grid.EditingControl).AutoCompleteCustomSource.Cast<string>());
                grid.EndEdit();
                grid.Rows[1].Cells[1].Value = "ΓΕΩΡΓΙΟΥ";
                F<BindingSource>(form, "bsDelegate").Position = 2;
                using (new Dialogs(DialogResult.Yes))
                    Dialogs.Invoke(form, "ItemDeleteDelegate_Click", null, EventArgs.Empty);

                F<RadioButton>(form, "rdbContactDown").Checked = true;
                var phone = F<TextBox>(form, "txbContactPhone");
                phone.Text = "2101234567";
                phone.DataBindings[0].WriteValue();
                Dialogs.Invoke(form, "btnSuggest_Click", null, EventArgs.Empty);
                var docs = F<TextBox>(form, "txbNumberOfDocs");
                Assert.Equal("1", docs.Text);
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('7');
                Dialogs.Invoke(form, "txbNumberOfDocs_KeyPress", docs, letter);
                Dialogs.Invoke(form, "txbNumberOfDocs_KeyPress", docs, digit);
                Assert.Equal((true, false), (letter.Handled, digit.Handled));
                docs.Text = "7";
                docs.DataBindings[0].WriteValue();
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Single();
                Assert.Equal(new[] { "ΝΙΚΟΛΑΟΥ", "ΓΕΩΡΓΙΟΥ" }, statement.DELEGATE.Select(d => d.surname).OrderByDescending(x => x));
                Assert.Equal(("2101234567", 7), (statement.CONTACT_INFO.phone, statement.total_docs));
                var form = Open(db, statement);
                Assert.True(F<RadioButton>(form, "rdbContactDown").Checked);
                F<RadioButton>(form, "rdbContactUp").Checked = true;
                Close(form);
            }
            using (var db = TestDb.Open(file))
                Assert.Null(db.STATEMENT.Single().CONTACT_INFO);
        }

        [Fact]
        public void RowsAreAddedBesideRowsLoadedFromTheDatabase()
        {
            var file = TestDb.Create();
            var grids = new[] { "Bld", "Doc", "DocOther", "PropGps", "PropNeighbor", "PropCoowner" };
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                var prop = statement.PROP.Single();
                db.DELEGATE.Add(new DELEGATE(statement) { surname = "ΝΙΚΟΛΑΟΥ" });
                db.SCANNED_DOC.Add(new SCANNED_DOC(TempFile("a.pdf"), statement) { scanned_doc_desc_id = 1 });
                db.BLD.Add(new BLD(prop));
                db.DOC.Add(new DOC(prop));
                db.DOC_OTHER.Add(new DOC_OTHER(prop));
                db.GPS.Add(new GPS(prop));
                db.NEIGHBOR.Add(new NEIGHBOR(prop));
                db.COOWNER.Add(new COOWNER(prop));
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file)) // the saved rows come back as EF proxies
            {
                var form = Open(db, db.STATEMENT.Single());
                Dialogs.Invoke(form, "ItemAddDelegate_Click", F<ToolStripButton>(form, "itemAddDelegate"), EventArgs.Empty);
                using (new Dialogs(f => PickFile(f, TempFile("b.pdf"))))
                    Dialogs.Invoke(form, "itemAddScannedFilePath_Click", null, EventArgs.Empty);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                foreach (var grid in grids)
                    Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAdd" + grid), EventArgs.Empty);
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Single();
                var prop = statement.PROP.Single();
                Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 2 }, new[] { statement.DELEGATE.Count, db.SCANNED_DOC.Count(),
                    prop.BLD.Count, prop.DOC.Count, prop.DOC_OTHER.Count, prop.GPS.Count, prop.NEIGHBOR.Count, prop.COOWNER.Count });
            }
        }

        [Fact]
        public void PropertyTabsAreAddedCopiedDeletedAndCopiedToTheClipboard()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                var prop = statement.PROP.Single();
                prop.street = "ΚΥΠΡΟΥ";
                db.BLD.Add(new BLD(prop) { year = "1990" });
                db.SaveChanges();
                var form = Open(db, statement);
                var tabs = F<TabControl>(form, "tabHeadControl");
                tabs.SelectedIndex = 2;
                Dialogs.Invoke(form, "btnAddCopyProp_Click", F<Button>(form, "btnCopyProp"), EventArgs.Empty);
                Dialogs.Invoke(form, "btnAddCopyProp_Click", F<Button>(form, "btnAddNewProp"), EventArgs.Empty);
                Assert.Equal(new[] { "ΚΥΠΡΟΥ", "ΚΥΠΡΟΥ", "<Νέα δήλωση>" }, tabs.TabPages.Cast<TabPage>().Skip(2).Select(t => t.Text));
                using (new Dialogs(DialogResult.Yes))
                    Dialogs.Invoke(form, "btnDeleteProp_Click", null, EventArgs.Empty);
                Assert.Equal(4, tabs.TabPages.Count);
                Assert.Same(tabs.TabPages[3], tabs.SelectedTab);

                Dialogs.Invoke(form, "itemCopyProp_Click", null, EventArgs.Empty);
                Assert.True(PROP.TextIsPropIdentity(Clipboard.GetText(), out long[] ids));
                Assert.Equal(new long[] { ((PROP)tabs.SelectedTab.Tag).prop_id, statement.statement_id }, ids);
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Single();
                Assert.Equal(new[] { "1990", "1990" }, statement.PROP.Select(p => p.BLD.Single().year));
                Assert.All(statement.PROP, p => Assert.Equal("ΚΥΠΡΟΥ", p.street));
                var form = Open(db, statement);
                var tabs = F<TabControl>(form, "tabHeadControl");
                using (new Dialogs(DialogResult.Yes))
                {
                    tabs.SelectedIndex = 2;
                    Dialogs.Invoke(form, "btnDeleteProp_Click", null, EventArgs.Empty);
                    // The last property is never deleted.
                    Dialogs.Invoke(form, "btnDeleteProp_Click", null, EventArgs.Empty);
                }
                Assert.Equal(3, tabs.TabPages.Count);
                Close(form);
            }
            using (var db = TestDb.Open(file))
                Assert.Single(db.PROP);
        }

        [Fact]
        public void EscapeSavesAndClosesAndTheLayoutsComeBack()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                form.WindowState = FormWindowState.Normal;
                form.Size = new Size(1000, 700);
                F<DataGridView>(form, "gridScannedDoc").Columns[0].Width = 321;
                F<DataGridView>(Right(form), "gridBld").Columns[0].Width = 77;
                Right(form).Prop.street = "ΕΡΜΟΥ";
                var escape = new KeyEventArgs(Keys.Escape);
                using (var dialogs = new Dialogs(DialogResult.No))
                    Dialogs.Invoke(form, "frmSecondary_KeyDown", form, escape);
                Assert.True(form.Visible);
                using (var dialogs = new Dialogs(DialogResult.Yes))
                    Dialogs.Invoke(form, "frmSecondary_KeyDown", form, escape);
                Assert.True(form.IsDisposed);
            }
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, db.STATEMENT.Single());
                Assert.Equal("ΕΡΜΟΥ", Right(form).Prop.street);
                Assert.Equal(new Size(1000, 700), form.Size);
                Assert.Equal((321, 77), (F<DataGridView>(form, "gridScannedDoc").Columns[0].Width, F<DataGridView>(Right(form), "gridBld").Columns[0].Width));
                Close(form);
            }
        }
    }
}
#endif
