#if KTIMA
using System;
using System.Data.Entity.Spatial;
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
    public class RightControlTests
    {
        static void Enter(Control box, string text)
        {
            box.Text = text;
            box.DataBindings[0].WriteValue();
        }

        [Fact]
        public void RightTypeShareAdversePossessionAndAreaFromLocation()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                statement.PROP.Single().shape = DbGeometry.PolygonFromText("POLYGON ((480000 4200000, 480100 4200000, 480100 4200050, 480000 4200050, 480000 4200000))", 2100);
                var form = Open(db, statement);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                var rightType = F<ComboBox>(right, "cmbRightType");
                var doulia = F<TextBox>(right, "txbDouliaDescription");
                rightType.SelectedValue = "3";
                rightType.DataBindings[0].WriteValue();
                Dialogs.Invoke(right, "cmbRightType_SelectionChangeCommitted", rightType, EventArgs.Empty);
                Assert.True(doulia.Enabled);
                Enter(doulia, "Διόδου");
                Enter(F<TextBox>(right, "txbRightFraction"), "1/3");
                F<CheckBox>(right, "ckb2").Checked = true;
                F<CheckBox>(right, "ckb1").Checked = true; // the pair: one at most
                Assert.False(F<CheckBox>(right, "ckb2").Checked);

                using (new Dialogs(f => { Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty); return DialogResult.OK; }))
                    Dialogs.Invoke(right, "btnAreaAutocomplete_Click", null, EventArgs.Empty);
                Assert.Equal(5000m, right.Prop.area);
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var prop = db.PROP.Single();
                Assert.Equal(("3", "Διόδου", "1/3", false, 5000m), (prop.right_type_id, prop.text, prop.Fraction, prop.isAdversePossession, prop.area));
                var form = Open(db, prop.STATEMENT);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                // Mistakes the code checks for: a zero denominator leaves no share; with no geometry the area can't be suggested.
                Enter(F<TextBox>(right, "txbRightFraction"), "1/0");
                Assert.Equal((null, null), (prop.right_numer, prop.right_denom));
                prop.shape = null;
                var offered = true;
                using (new Dialogs(f => { offered = Dialogs.Field<Button>(f, "btnOK").Enabled; return DialogResult.Cancel; }))
                    Dialogs.Invoke(right, "btnAreaAutocomplete_Click", null, EventArgs.Empty);
                Assert.False(offered);
                Assert.Equal(5000m, prop.area);
                F<CheckBox>(right, "ckb1").Checked = false;
                Assert.Null(prop.isAdversePossession);
                Close(form);
            }
        }

        [Fact]
        public void GridRowsAreAddedAndDeletedAndTitleScansPickedAndOpened()
        {
            var file = TestDb.Create();
            var scan = TempFile("title.pdf");
            var grids = new[] { "Bld", "Doc", "DocOther", "PropGps", "PropNeighbor", "PropCoowner" };
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                using (new Dialogs(DialogResult.Yes))
                    foreach (var grid in grids)
                    {
                        Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAdd" + grid), EventArgs.Empty);
                        Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAdd" + grid), EventArgs.Empty);
                        Dialogs.Invoke(right, "itemDelete_Click", F<object>(right, "itemDelete" + grid), EventArgs.Empty);
                    }
                var gridDoc = F<DataGridView>(right, "gridDoc");
                using (new Dialogs(f => PickFile(f, scan)))
                    Dialogs.Invoke(right, "gridDoc_CellContentClick", gridDoc, new DataGridViewCellEventArgs(gridDoc.Columns["colGridDocButton"].Index, 0));
                var link = new DataGridViewCellEventArgs(gridDoc.Columns["colGridDocFilePath"].Index, 0);
                using (var desktop = new DesktopOpener())
                {
                    Dialogs.Invoke(right, "gridDoc_CellContentClick", gridDoc, link);
                    Assert.Equal(new[] { scan }, desktop.Opened(1));
                }
                Close(form);
            }
            File.Delete(scan);
            using (var db = TestDb.Open(file))
            {
                var prop = db.PROP.Single();
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { prop.BLD.Count, prop.DOC.Count, prop.DOC_OTHER.Count, prop.GPS.Count, prop.NEIGHBOR.Count, prop.COOWNER.Count });
                Assert.Equal(scan, prop.DOC.Single().scan_filepath);
                var form = Open(db, prop.STATEMENT);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var gridDoc = F<DataGridView>(Right(form), "gridDoc");
                Assert.Equal(Color.Yellow, gridDoc.Rows[0].Cells["colGridDocFilePath"].Style.BackColor);
                Close(form);
            }
        }

        /// <summary>Picks the item shown as <paramref name="text"/> in the cell's drop-down, as a user does.</summary>
        static void Choose(DataGridView grid, string column, string text)
        {
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.BeginEdit(true);
            var combo = (ComboBox)grid.EditingControl;
            combo.SelectedIndex = combo.FindStringExact(text);
            grid.EndEdit();
        }

        [Fact]
        public void ComboColumnsShowTheNameAndStoreTheIdOfTheChosenItem()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                db.SCANNED_DOC.Add(new SCANNED_DOC(TempFile("id.pdf"), statement) { scanned_doc_desc_id = 1 });
                db.DOC.Add(new DOC(statement.PROP.Single()));
                db.BLD.Add(new BLD(statement.PROP.Single()));
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, db.STATEMENT.Single());
                var scans = F<DataGridView>(form, "gridScannedDoc");
                Assert.Equal("Αστυνομική ταυτότητα", scans.Rows[0].Cells["colScannedDocType"].FormattedValue);
                Choose(scans, "colScannedDocType", "Εξουσιοδότηση");
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var docs = F<DataGridView>(Right(form), "gridDoc");
                Assert.Equal("Συμβόλαιο", docs.Rows[0].Cells["comboDocType"].FormattedValue);
                Choose(docs, "comboDocType", "Δικαστική απόφαση");
                using (new Dialogs(DialogResult.OK)) // a refused value or save says so
                {
                    Choose(docs, "cmbLegalWayown", "Δωρεά");
                    var bld = F<DataGridView>(Right(form), "gridBld");
                    Choose(bld, "dataGridViewTextBoxColumn9", "Γραφείο");
                    bld.CurrentCell = bld.Rows[0].Cells["dataGridViewTextBoxColumn6"]; // empty: opens on no item, Tab stores none
                    bld.BeginEdit(true);
                    Assert.Equal((-1, ""), (((ComboBox)bld.EditingControl).SelectedIndex, bld.EditingControl.Text));
                    Dialogs.Invoke(bld, "ProcessDialogKey", Keys.Tab);
                    Close(form);
                }
            }
            using (var db = TestDb.Open(file))
            {
                Assert.Equal((2, "02", 3, "CC"), (db.SCANNED_DOC.Single().scanned_doc_desc_id, db.DOC.Single().doc_type_id, db.DOC.Single().wayown_id, db.BLD.Single().floors_under_use_code));
                Assert.Null(db.BLD.Single().floors_use_code);
                var form = Open(db, db.STATEMENT.Single());
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                Assert.Equal(("Δωρεά", "Γραφείο"), (F<DataGridView>(right, "gridDoc").Rows[0].Cells["cmbLegalWayown"].FormattedValue, F<DataGridView>(right, "gridBld").Rows[0].Cells["dataGridViewTextBoxColumn9"].FormattedValue));
                Close(form);
            }
        }

        [Fact]
        public void AComboOpensOnItsCellsValueAndEscapeKeepsIt()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                db.SCANNED_DOC.Add(new SCANNED_DOC(TempFile("a.pdf"), statement) { scanned_doc_desc_id = 2 });
                db.SCANNED_DOC.Add(new SCANNED_DOC(TempFile("id.pdf"), statement) { scanned_doc_desc_id = 1 });
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, db.STATEMENT.Single());
                var scans = F<DataGridView>(form, "gridScannedDoc");
                foreach (var row in new[] { 0, 1, 0 })
                {
                    scans.CurrentCell = scans.Rows[row].Cells["colScannedDocType"];
                    scans.BeginEdit(true);
                    Assert.Equal(scans.CurrentCell.FormattedValue, scans.EditingControl.Text);
                    Dialogs.Invoke(scans, "ProcessDialogKey", Keys.Escape);
                }
                Close(form);
            }
            using (var db = TestDb.Open(file))
                Assert.Equal(new[] { 2, 1 }, db.SCANNED_DOC.OrderBy(d => d.scanned_id).Select(d => d.scanned_doc_desc_id).ToArray());
        }

        [Fact]
        public void ANonNumberTypedInANumberCellIsRefusedWithAMessage()
        {
            using (var db = TestDb.NewContext())
            {
                var form = Open(db, NewStatement(db));
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAddBld"), EventArgs.Empty);
                var grid = F<DataGridView>(right, "gridBld");
                grid.CurrentCell = grid.Rows[0].Cells["dataGridViewTextBoxColumn5"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "abc";
                using (var dialogs = new Dialogs(DialogResult.OK))
                {
                    grid.EndEdit();
                    Application.DoEvents();
                    Assert.Contains("H τιμή abc δεν είναι έγκυρη.", dialogs.Texts);
                }
                Assert.Null(right.Prop.BLD.Single().area_floors);
            }
        }

        static string Editor(RightControl right) => F<TabPage>(right, "tbpSubProp").Controls.OfType<UserControl>().Single().GetType().Name;

        [Fact]
        public void DividedUnitsReplaceBuildingsAndTheD2EditorFollowsHorizontalVerticalOrMixed()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var statement = NewStatement(db);
                db.BLD.Add(new BLD(statement.PROP.Single()) { year = "1990" });
                db.SaveChanges();
                var form = Open(db, statement);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                F<TabControl>(right, "tbcBldAndSub").SelectedIndex = 1;
                Assert.Equal("D2SubPropHorizontal", Editor(right));
                F<RadioButton>(right, "rdbVertical").Checked = true;
                Assert.Equal("D2SubPropVertical", Editor(right));
                F<RadioButton>(right, "rdbMix").Checked = true;
                Assert.Equal("D2SubPropMixed", Editor(right));
                var editor = F<TabPage>(right, "tbpSubProp").Controls.OfType<UserControl>().Single();
                Enter(F<TextBox>(editor, "txbD2SubPropMixAptNum"), "Α1");
                using (new Dialogs(DialogResult.Yes))
                {
                    Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAddFollowup"), EventArgs.Empty);
                    Dialogs.Invoke(right, "itemAdd_Click", F<object>(right, "itemAddFollowup"), EventArgs.Empty);
                    Dialogs.Invoke(right, "itemDelete_Click", F<object>(right, "itemDeleteFollowup"), EventArgs.Empty);
                }
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var prop = db.PROP.Single();
                var unit = prop.SUBPROP.Single();
                Assert.Equal((0, true, true, "Α1", 1), (prop.BLD.Count, unit.is_hor, unit.IsVertical, unit.apt_num, unit.FOLLOWUP.Count));
                var form = Open(db, prop.STATEMENT);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                Assert.Equal((1, "D2SubPropMixed"), (F<TabControl>(right, "tbcBldAndSub").SelectedIndex, Editor(right)));
                // Back to buildings: the divided units go.
                F<TabControl>(right, "tbcBldAndSub").SelectedIndex = 0;
                Close(form);
            }
            using (var db = TestDb.Open(file))
                Assert.Equal(0, db.SUBPROP.Count() + db.FOLLOWUP.Count());
        }

        [Fact]
        public void D1DividedUnitTakesItsUseAndKeepsOneOrientation()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db, d1: true));
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                F<TabControl>(right, "tbcBldAndSub").SelectedIndex = 1;
                Assert.Equal("D1PhysicalPersonSubProp", Editor(right));
                var editor = F<TabPage>(right, "tbpSubProp").Controls.OfType<UserControl>().Single();
                F<RadioButton>(editor, "rdb1").Checked = true;
                Enter(F<TextBox>(editor, "txbD1SubPropAptNum"), "Κ2");
                var horizontal = F<CheckBox>(editor, "ckbHorizontal");
                var vertical = F<CheckBox>(editor, "ckbVertical");
                vertical.Checked = true;
                horizontal.Checked = false;
                vertical.Checked = false; // not both off: the last pair comes back
                Assert.Equal((false, true), (horizontal.Checked, vertical.Checked));
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var unit = db.SUBPROP.Single();
                Assert.Equal(("BB", "Κ2", false, true), (unit.subprop_use_code, unit.apt_num, unit.is_hor, unit.IsVertical));
            }
        }

        static void Click(CheckBox box) => Dialogs.Invoke(box, "OnClick", EventArgs.Empty);

        [Fact]
        public void LocationTabTopographicBoxesAndPrintPolygonCoordinates()
        {
            var file = TestDb.Create();
            KtimaStatement.Properties.Settings.Default.CheckBoxPrintPoligoneCoordinates = false; // a user setting: earlier runs may have left it on
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                F<TabControl>(right, "tbcProp").SelectedIndex = 1;
                Click(F<CheckBox>(right, "ckbPropTopo"));
                Assert.True(F<TextBox>(right, "txbPropTopoYear").Enabled);
                Enter(F<TextBox>(right, "txbPropTopoYear"), "2005");
                Enter(F<TextBox>(right, "txbPropTopoArea"), "812");
                Click(F<CheckBox>(right, "ckbPropTopo"));
                Click(F<CheckBox>(right, "ckbPropTopo")); // unchecked and checked again: the diagram stays
                var other = F<CheckBox>(right, "ckbPropTopoOther");
                Click(other);
                Enter(F<TextBox>(right, "txbPropTopoOtherYear"), "2010");
                Click(other); // unchecked again: that diagram goes
                Assert.False(F<TextBox>(right, "txbPropTopoOtherYear").Enabled);
                Click(F<CheckBox>(right, "ckbPrintPolCoord"));
                Assert.True(right.Prop.PrintPoligonCoord);
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var prop = db.PROP.Single();
                Assert.Equal(("2005", 812m, null), (prop.TOPOGRAFIKO.year, prop.TOPOGRAFIKO.area, prop.TOPO_OTHER));
                var form = Open(db, prop.STATEMENT);
                var right = Right(form);
                Assert.Equal((true, "2005", true), (F<CheckBox>(right, "ckbPropTopo").Checked, F<TextBox>(right, "txbPropTopoYear").Text, F<CheckBox>(right, "ckbPrintPolCoord").Checked));
                Assert.True(prop.PrintPoligonCoord);
                Click(F<CheckBox>(right, "ckbPrintPolCoord"));
                Assert.False(KtimaStatement.Properties.Settings.Default.CheckBoxPrintPoligoneCoordinates);
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                F<TabControl>(right, "tbcProp").SelectedIndex = 1;
                Click(F<CheckBox>(right, "ckbPropTopo"));
                Click(F<CheckBox>(right, "ckbPropTopo")); // the stored diagram, unchecked and checked again
                var other = F<CheckBox>(right, "ckbPropTopoOther");
                Click(other);
                Enter(F<TextBox>(right, "txbPropTopoOtherYear"), "2010");
                Click(other);
                Click(other);
                Close(form);
            }
            using (var db = TestDb.Open(file))
            {
                var prop = db.PROP.Single();
                Assert.Equal(("2005", 812m, "2010"), (prop.TOPOGRAFIKO?.year, prop.TOPOGRAFIKO?.area, prop.TOPO_OTHER?.year));
            }
        }

        [Theory]
        [InlineData(false, "rdbVertical")] // no land use, no basement use
        [InlineData(true, "rdbOtherUseCases")] // no land use, other use not picked
        public void APropertyWithUsesLeftEmptyStillCloses(bool d1, string choice)
        {
            using (var db = TestDb.NewContext())
            {
                var form = Open(db, NewStatement(db, d1));
                F<TabControl>(form, "tabHeadControl").SelectedIndex = 2;
                var right = Right(form);
                F<TabControl>(right, "tbcBldAndSub").SelectedIndex = 1;
                F<RadioButton>(d1 ? F<TabPage>(right, "tbpSubProp").Controls.OfType<UserControl>().Single() : (Control)right, choice).Checked = true;
                Close(form);
            }
        }
    }
}
#endif
