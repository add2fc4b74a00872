#if KTIMA
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.Classes;
using Sydevex.LiveLockerClient.LockerService;
using Tests.Data;
using Xunit;

namespace Tests.MainWindow
{
    public class MainWindowRuleTests
    {
        [Theory]
        [InlineData("090000045", true)]
        [InlineData("094019245", true)]
        [InlineData("094019246", false)]   // wrong check digit
        [InlineData("123456789", false)]
        [InlineData("09401924", false)]    // eight digits
        [InlineData("09401924A", false)]
        [InlineData("+94019245", false)]   // a sign, which a number parse takes
        public void TheAfmCheckDigitIsTheWeightedSumOfTheFirstEightDigitsModulo11(string afm, bool valid)
        {
            Assert.Equal(valid, Utils.AfmIsValid(afm));
        }

        [Fact]
        public void EachUserSeesOnlyTheOwnersOfTheirGroupAndNoneWhileTheLicenceIsOff()
        {
            using (var db = TestDb.Open(MainKit.Seed()))
            using (MainKit.User())
            {
                using (var form = new frmMain(db, db.PERSON.Single(p => p.login_name == "other"), TrialLicenseStatus.Inactive))
                {
                    Assert.Equal(new[] { "ΠΑΠΑΓΕΩΡΓΙΟΥ" }, MainKit.Owners(form));
                    MainKit.F<CheckBox>(form, "ckbLegalEntity").Checked = true;
                    Assert.Empty(MainKit.Owners(form));
                }
                using (var form = MainKit.Open(db, TrialLicenseStatus.LicenseOff))
                    Assert.Empty(MainKit.Owners(form));
            }
        }

        [Fact]
        public void AnOwnerStoredWithAccentsIsFoundByTheirOwnName()
        {
            using (var db = TestDb.Open(MainKit.Seed()))
            using (MainKit.User())
            {
                db.BEN.Add(new BEN(db.PERSON.Single(p => p.login_name == "admin")) { surname = "Ιωάννου" });
                db.SaveChanges();
                using (var form = MainKit.Open(db))
                {
                    MainKit.F<ComboBox>(form, "cmbSearchField").SelectedValue = "surname";
                    MainKit.Search(form, "Ιωάννου");
                    Assert.Equal(new[] { "Ιωάννου" }, MainKit.Owners(form));
                }
            }
        }

        [Fact]
        public void TheStatementsGridShowsTheRegionalUnitOfTheStatement()
        {
            using (var db = TestDb.Open(MainKit.Seed()))
            using (MainKit.User())
            {
                db.STATEMENT.ToList().ForEach(s => s.periferia_en = "ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ");
                using (var form = MainKit.Open(db))
                    Assert.Equal("ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ", MainKit.F<DataGridView>(form, "gridStatement").Rows[0].Cells["periferia"].FormattedValue);
            }
        }

        [Fact]
        public void SwappingTheGridListsWhileALaterRowIsSelectedKeepsWorking()
        {
            var file = MainKit.Seed();
            using (var db = TestDb.Open(file))
            {
                db.STATEMENT.Add(new STATEMENT(db.BEN.First()) { per_en_code = "0101" });
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            using (MainKit.User())
            using (var form = MainKit.Open(db))
            {
                MainKit.Statements(form).Position = 1;
                MainKit.F<BindingSource>(form, "bsBen").Position = 2;
                Assert.Single(MainKit.Statements(form));
                MainKit.Search(form, "παπα");
                Assert.Equal(2, MainKit.Owners(form).Length);
            }
        }

        [Fact]
        public void HarmlessMistakesInTheStatementJobsAreRefusedOrChangeNothing()
        {
            using (var db = TestDb.Open(MainKit.Seed()))
            using (var dialogs = new Tests.Helpers.Dialogs(f => f is KtimaStatement.UIForms.frmSelectDocumentFormat ? DialogResult.Cancel : DialogResult.No))
            using (var form = MainKit.Open(db))
            {
                MainKit.Do(form, "btnCreateNewStatement_Click");          // format dialog cancelled
                MainKit.Do(form, "btnDeleteStatement_Click");             // deletion not confirmed
                Assert.Equal(3, db.STATEMENT.Count());

                Clipboard.SetText("ΠΑΠΑΣ");
                MainKit.Do(form, "cmsStatement_Opening", MainKit.F<ContextMenuStrip>(form, "cmsStatement"), new CancelEventArgs());
                Assert.False(MainKit.F<ToolStripItem>(form, "itemPasteProp").Available);

                MainKit.Menu(form, "cmsStatement", 0, "itemCopyStatement");
                MainKit.Do(form, "itemAddBen_Click");
                MainKit.Menu(form, "cmsBen", 3, "itemPasteStatement");    // to the new owner, not saved yet
                Assert.Contains(dialogs.Texts, t => t.StartsWith("Ο δικαιούχος δεν είναι καταχωρημένος στη βάση"));
                Assert.Equal(3, db.STATEMENT.Count());

                MainKit.Search(form, "ΚΑΝΕΙΣ");
                MainKit.Do(form, "btnCreateNewStatement_Click");
                Assert.Contains("Δεν έχει επιλεγεί δικαιούχος", dialogs.Texts);

                var legal = db.BEN.Single(b => b.surname == "ΑΛΦΑ");
                db.STATEMENT.Add(new STATEMENT(legal) { per_en_code = "0101" });
                db.SaveChanges();
                MainKit.F<CheckBox>(form, "ckbLegalEntity").Checked = true;
                MainKit.Menu(form, "cmsStatement", 0, "itemChangeDocType");
                Assert.Contains("O τύπος εγγράφου νομικού προσώπου δεν μπορεί να αλλάξει.", dialogs.Texts);
                Assert.False(legal.STATEMENT.Single().IsD1Type);
            }
        }

        /// <summary>
        /// A database whose owner ΠΑΠΑΣ has a second statement holding one of every child, each made from its parent as
        /// the forms make them.
        /// </summary>
        static string SeedWithFullStatement()
        {
            var file = MainKit.Seed();
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Add(new STATEMENT(db.BEN.Single(b => b.surname == "ΠΑΠΑΣ")) { per_en_code = "0101" });
                db.SaveChanges();
                var prop = db.PROP.Add(new PROP(statement) { area = 250m });
                db.SaveChanges();
                db.CONTACT_INFO.Add(new CONTACT_INFO(statement) { phone = "2100000000" });
                db.DELEGATE.Add(new DELEGATE(statement) { surname = "ΝΙΚΟΛΑΟΥ" });
                db.SCANNED_DOC.Add(new SCANNED_DOC("/tmp/id.pdf", statement) { scanned_doc_desc_id = 1 });
                db.BLD.Add(new BLD(prop) { floors_use_code = "AA", floors_under_use_code = "1" });
                db.GPS.Add(new GPS(prop) { x = 480000m, y = 4200000m });
                db.NEIGHBOR.Add(new NEIGHBOR(prop) { neighbor_surname = "ΓΕΩΡΓΙΟΥ" });
                db.COOWNER.Add(new COOWNER(prop) { coowner_surname = "ΙΩΑΝΝΟΥ" });
                db.DOC.Add(new DOC(prop) { doc_num = "4521" });
                db.DOC_OTHER.Add(new DOC_OTHER(prop) { description = "Τοπογραφικό" });
                db.TOPOGRAFIKO.Add(prop.TOPOGRAFIKO = new TOPOGRAFIKO(prop) { area = 249m });
                var unit = new SUBPROP(prop) { area = 80m };
                prop.SUBPROP.Add(unit);
                db.SUBPROP.Add(unit);
                db.FOLLOWUP.Add(new FOLLOWUP(unit) { area = 6m });
                db.SaveChanges();
            }
            return file;
        }

        static int[] BenIds(PROP p) =>
            new[] { p.ben_id, p.TOPOGRAFIKO.ben_id, p.SUBPROP.Single().FOLLOWUP.Single().ben_id }
            .Concat(p.BLD.Select(x => x.ben_id)).Concat(p.GPS.Select(x => x.ben_id)).Concat(p.NEIGHBOR.Select(x => x.ben_id))
            .Concat(p.COOWNER.Select(x => x.ben_id)).Concat(p.DOC.Select(x => x.ben_id)).Concat(p.DOC_OTHER.Select(x => x.ben_id))
            .Concat(p.SUBPROP.Select(x => x.ben_id)).Distinct().ToArray();

        [Fact]
        public void ACopiedStatementMovesEveryChildToTheNewOwnerAndLeavesTheOriginalWhole()
        {
            var file = SeedWithFullStatement();
            int from, to;
            using (var db = TestDb.Open(file))
            {
                var original = db.STATEMENT.Single(s => s.CONTACT_INFO != null);
                var target = db.BEN.Single(b => b.surname == "ΑΛΦΑ");
                (from, to) = (original.ben_id, target.ben_id);
                original.GetClone().SetNewBen(target);                   // as the paste of a copied statement
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            {
                foreach (var (ben, statement) in new[] { from, to }.Select(id => (id, db.STATEMENT.Single(s => s.ben_id == id && s.CONTACT_INFO != null))))
                {
                    Assert.Equal(new[] { ben }, new[] { statement.CONTACT_INFO.ben_id, statement.DELEGATE.Single().ben_id, statement.SCANNED_DOC.Single().ben_id }.Distinct());
                    var prop = statement.PROP.Single();
                    Assert.Equal(new[] { ben }, BenIds(prop));
                    Assert.Equal(new[] { statement.statement_id }, new[] { prop.statement_id, prop.GPS.Single().statement_id, prop.SUBPROP.Single().FOLLOWUP.Single().statement_id }.Distinct());
                    Assert.Equal(("/tmp/id.pdf", 249m), (statement.SCANNED_DOC.Single().filepath, prop.TOPOGRAFIKO.area));
                }
            }
        }

        [Fact]
        public void APastedPropertyTakesItsChildrenToTheTargetStatement()
        {
            var file = SeedWithFullStatement();
            using (var db = TestDb.Open(file))
            {
                var prop = db.STATEMENT.Single(s => s.CONTACT_INFO != null).PROP.Single();
                var target = db.BEN.Single(b => b.surname == "ΓΕΩΡΓΙΟΥ").STATEMENT.Single();
                var copy = prop.GetClone();                                   // as itemPasteProp_Click does
                target.PROP.Add(copy);
                copy.SetChildrenKeys(target);
                db.PROP.Add(copy);
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            {
                var target = db.BEN.Single(b => b.surname == "ΓΕΩΡΓΙΟΥ").STATEMENT.Single();
                var copy = target.PROP.Single(p => p.BLD.Any());
                Assert.Equal(new[] { target.ben_id }, BenIds(copy));
                Assert.Equal((target.statement_id, copy.prop_id), (copy.DOC.Single().statement_id, copy.SUBPROP.Single().FOLLOWUP.Single().prop_id));
                Assert.Single(db.BEN.Single(b => b.surname == "ΠΑΠΑΣ").STATEMENT.Single(s => s.CONTACT_INFO != null).PROP.Single().BLD);
            }
        }
    }
}
#endif
