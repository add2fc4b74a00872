#if KTIMA
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.Documents;
using KtimaStatement.Documents.Authorization;
using KtimaStatement.Properties;
using KtimaStatement.UIForms;
using Tests.Data;
using Tests.Documents;
using Tests.Helpers;
using Xunit;

namespace Tests.DocumentJobs
{
    /// <summary>The rules the document jobs rest on: invoice fees, discount and VAT, series numbering, remembered settings.</summary>
    public class DocumentRuleTests
    {
        static DocumentRuleTests() => MigraDocCompat.Init();

        /// <summary>The invoice form for the owner, shown, with the customer filled in and the pricing tiers 2 rights at 10, then 5.</summary>
        internal static frmInvoice OpenInvoice(KtimaStatementEntities db, BEN ben, params (int rights, decimal fee)[] tiers)
        {
            var form = new frmInvoice(db, ben, db.GROUPS.Find(10));
            form.Show();
            foreach (var (rights, fee) in tiers.Length > 0 ? tiers : new[] { (2, 10m), (1, 5m) })
            {
                Dialogs.Invoke(form, "addPolicy_Click", null, EventArgs.Empty);
                var policy = Dialogs.Field<BindingSource>(form, "_bsInvoicePolicy").Cast<INVOICE_POLICY>().Last();
                policy.NumberOfRights = rights;
                policy.FeePerRight = fee;
                Dialogs.Invoke(form, "gridInvoice_CellEndEdit", null, null);
                Application.DoEvents();
            }
            Dialogs.Field<TextBox>(form, "txbBenOccupation").Text = "Γεωπόνος";
            Dialogs.Field<TextBox>(form, "txbBenDoy").Text = "Β' Αθηνών";
            return form;
        }

        /// <summary>Selects just the given statement rows, as clicking their row headers does.</summary>
        internal static void Select(DataGridView grid, params int[] rows)
        {
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = rows.Contains(row.Index);
        }

        private static decimal Amount(Form form, string box) => decimal.Parse(Dialogs.Field<TextBox>(form, box).Text);

        [Fact]
        public void Fees_AddTheStatementFeeToEachTierInTurn_TheLastTierTakingTheRest()
        {
            using (var db = TestDb.NewContext())
            using (var form = OpenInvoice(db, DocumentJobTests.AddOwner(db, 0, 1, 3, 6), (2, 10m), (3, 7m), (1, 5m)))
            {
                Select(Dialogs.Field<DataGridView>(form, "gridStatement"), 1, 2);

                Assert.Equal(new[] { "1 έως 2", "3 έως 5", "6 έως ... " }, Dialogs.Field<BindingSource>(form, "_bsInvoicePolicy").Cast<INVOICE_POLICY>().Select(p => p.Range));
                Assert.Equal(new[] { 20m, 30m, 47m, 66m }, Dialogs.Field<BindingSource>(form, "bsStatement").Cast<STATEMENT>().Select(s => s.CalculatedByPolicyFee));
                Assert.Equal(77m, Amount(form, "txbPreDiscountNoVat"));
                Dialogs.Field<TextBox>(form, "txbGroupFee").Text = "0";
                Assert.Equal(37m, Amount(form, "txbPreDiscountNoVat"));
            }
        }

        [Fact]
        public void PriceRule_EditedInItsCellAndEnterPressed_RelabelsTheRangesAndRepricesTheStatements()
        {
            using (var db = TestDb.NewContext())
            using (var form = OpenInvoice(db, DocumentJobTests.AddOwner(db, 3)))
            {
                var grid = Dialogs.Field<DataGridView>(form, "gridInvoice");
                grid.CurrentCell = grid.Rows[0].Cells["colNumberOfRights"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "1";
                Dialogs.Invoke(grid, "ProcessDialogKey", Keys.Enter);
                Application.DoEvents();
                Assert.Equal(new[] { "1 έως 1", "2 έως ... " }, Dialogs.Field<BindingSource>(form, "_bsInvoicePolicy").Cast<INVOICE_POLICY>().Select(p => p.Range));
                Assert.Equal(40m, Dialogs.Field<BindingSource>(form, "bsStatement").Cast<STATEMENT>().Single().CalculatedByPolicyFee);
            }
        }

        [Fact]
        public void DiscountAndFinalFee_AreInversesOverTheVatTotal_AndThePreviewShowsTheVatOfTheDiscountedAmount()
        {
            var start = DateTime.Now.AddSeconds(-1);
            using (var db = TestDb.NewContext())
            using (var form = OpenInvoice(db, DocumentJobTests.AddOwner(db, 0)))
            {
                Dialogs.Field<TextBox>(form, "txbGroupFee").Text = "100";
                Select(Dialogs.Field<DataGridView>(form, "gridStatement"), 0);
                Dialogs.Field<TextBox>(form, "txbVatPercentage").Text = "24";
                var invoice = Dialogs.Field<INVOICE>(form, "_invoice");

                Dialogs.Field<TextBox>(form, "txbDiscount").Text = "10";
                Assert.Equal(111.6m, invoice.FinalFee);
                Dialogs.Field<TextBox>(form, "txbFinalFee").Text = "93";
                Assert.Equal(25m, invoice.DiscountPercentage);

                Dialogs.Invoke(form, "btnPreview_Click", null, EventArgs.Empty);
            }
            var preview = new DirectoryInfo(Path.GetTempPath()).GetFiles(DateTime.Now.ToString("dd-MM-yyyy") + "_*.pdf")
                .Single(f => f.LastWriteTime >= start);
            var text = DocumentTests.PdfText(preview.FullName);
            preview.Delete();
            foreach (var value in new[] { 100m, 25m, 75m, 18m, 93m })
                Assert.Contains(value.ToString("F2"), text);
        }

        [Fact]
        public void Vat_ChangedAfterTheDiscount_RepricesTheFinalFee()
        {
            using (var db = TestDb.NewContext())
            using (var form = OpenInvoice(db, DocumentJobTests.AddOwner(db, 0)))
            {
                Dialogs.Field<TextBox>(form, "txbGroupFee").Text = "100";
                Select(Dialogs.Field<DataGridView>(form, "gridStatement"), 0);
                Dialogs.Field<TextBox>(form, "txbVatPercentage").Text = "24";
                Dialogs.Field<TextBox>(form, "txbDiscount").Text = "10";
                Dialogs.Field<TextBox>(form, "txbVatPercentage").Text = "0";
                Assert.Equal(90m, Dialogs.Field<INVOICE>(form, "_invoice").FinalFee);
            }
        }

        [Fact]
        public void Serials_RunPerSeries_AndATypedNewSeriesIsSavedAndStartsAtOne()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var a = db.INVOICE_ROW.Add(INVOICE_ROW.GetNew("A", db.GROUPS.Find(10)));
                db.INVOICE_ROW.Add(INVOICE_ROW.GetNew("B", db.GROUPS.Find(10)));
                foreach (var serial in new[] { 1, 2, 5 })
                    a.INVOICE.Add(new INVOICE { serial = serial, date = DateTime.Today });
                db.SaveChanges();
            }
            using (var db = TestDb.Open(file))
            using (var form = OpenInvoice(db, DocumentJobTests.AddOwner(db, 1)))
            {
                var series = Dialogs.Field<ComboBox>(form, "cmbInvoiceRow");
                var label = Dialogs.Field<Label>(form, "lblSerial");
                Assert.Equal(("A", "Αριθμός: 6"), (series.Text, label.Text));

                foreach (var typed in new[] { "b", "C" })
                {
                    series.Text = typed;
                    Dialogs.Invoke(form, "cmbInvoiceRow_Validating", series, new System.ComponentModel.CancelEventArgs());
                }
                Assert.Equal(("C", "Αριθμός: 1"), (series.Text, label.Text));
                Dialogs.Field<TextBox>(form, "txbDate").Text = "05/05/2024"; // the new invoice's date
                Assert.Equal(new DateTime(2024, 5, 5), Dialogs.Field<INVOICE>(form, "_invoice").date);
            }
            using (var db = TestDb.Open(file))
                Assert.Equal(new[] { "A", "B", "C" }, db.INVOICE_ROW.Select(r => r.row).OrderBy(r => r));
        }

        [Fact]
        public void Issuer_ComesBackFromItsSettingString_SanitizedAndInFieldOrder_OrKeepsItsDefaultsWhenShort()
        {
            using (var db = TestDb.NewContext())
            {
                var ben = DocumentJobTests.AddOwner(db);
                Settings.Default.DefaultAuthorizationIssuer =
                    new AuthIssuer(" Μαρία; Ιωάννου ", "Πέτρος", "Βόλος", "Ιάσονος 5", "ΑΚ112233", "01-02-2010", "Τ.Α. Βόλου", "Λάρισα", false).ToSettingString();
                var form = new frmAuthorization(ben);
                var issuer = Dialogs.Field<AuthIssuer>(form, "_issuer");
                Assert.Equal(("Μαρία Ιωάννου", "Τ.Α. Βόλου", "01-02-2010", false), (Dialogs.Field<TextBox>(form, "txbName").Text, issuer.IdIssuer, issuer.IdDate, issuer.IsMale));

                Settings.Default.DefaultAuthorizationIssuer = "Μαρία;Πέτρος;Βόλος";
                issuer = Dialogs.Field<AuthIssuer>(new frmAuthorization(ben), "_issuer");
                Assert.Equal(("", true), (issuer.Name, issuer.IsMale));
            }
        }

        [Fact]
        public void Settings_KeepTheirDefaultsWhenOthersAreSaved()
        {
            Settings.Default.Vat = "13";
            Settings.Default.Save();
            Settings.Default.Reload();

            Assert.Equal(("ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ", "13"), (Settings.Default.DefaultPerif_Enotita, Settings.Default.Vat));
        }
    }
}
#endif
