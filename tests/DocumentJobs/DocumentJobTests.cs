#if KTIMA
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.Documents;
using KtimaStatement.Properties;
using KtimaStatement.UIForms;
using Sydevex.LiveLockerClient.LockerService;
using Tests.Data;
using Tests.Documents;
using Tests.Helpers;
using Xunit;

namespace Tests.DocumentJobs
{
    /// <summary>
    /// Each document job run through its form's handlers on a test database, as a user would; the produced file is
    /// read back with pdftotext (or as Word text). Files go to a fresh folder per test.
    /// </summary>
    public class DocumentJobTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ktima-jobs-" + Guid.NewGuid().ToString("N"));
        private readonly string _file = TestDb.Create();

        static DocumentJobTests() => MigraDocCompat.Init(); // as Program.Main does at start

        public DocumentJobTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Answers a file dialog as a user does (types the name, presses its OK button; a null path cancels) and
        /// any other modal form with <paramref name="other"/>.
        /// </summary>
        internal static Func<Form, DialogResult> Answer(string path, DialogResult other = DialogResult.OK) => form =>
        {
            if (!(form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is FileDialog dialog))
                return other;
            if (path == null)
                return DialogResult.Cancel;
            T Part<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Part<ComboBox>("fileNameComboBox").Text = path;
            Part<Button>("openSaveButton").PerformClick();
            return DialogResult.OK;
        };

        /// <summary>An owner of the seeded group with <paramref name="properties"/> statements' property counts.</summary>
        internal static BEN AddOwner(KtimaStatementEntities db, params int[] properties)
        {
            var ben = db.BEN.Add(new BEN(db.PERSON.Find(12, 10))
            {
                surname = "ΠΑΠΑΔΟΠΟΥΛΟΣ", name = "ΓΙΩΡΓΟΣ", afm = "123456789", street = "Ερμού", street_num = "5", tk = "10563", kinotita = "Αθήνα",
                f_name = "ΝΙΚΟΣ", m_name = "ΜΑΡΙΑ", birthdate = new DateTime(1970, 5, 3), birth_place = "Λάρισα", id_num = "ΑΒ123456",
                id_issuer = "Τ.Α. Λάρισας", id_date = new DateTime(2001, 2, 4), country = "Ελλάδα"
            });
            db.SaveChanges();
            foreach (var count in properties)
            {
                var statement = db.STATEMENT.Add(new STATEMENT(ben)
                    { LUT_PERIF_EN = db.LUT_PERIF_EN.Find("0101"), dimos = "ΜΑΡΑΘΩΝΟΣ", dim_en = "ΜΑΡΑΘΩΝΟΣ", kinotita = "ΒΡΑΝΑ" });
                db.SaveChanges();
                for (var i = 0; i < count; i++)
                    db.PROP.Add(new PROP(statement) { street = "Κύπρου", area = 1234.56m });
                db.SaveChanges();
            }
            return ben;
        }

        private frmSecondary OpenStatement(KtimaStatementEntities db, STATEMENT statement)
        {
            new frmMain(db, db.PERSON.Find(12, 10), TrialLicenseStatus.Inactive).Dispose(); // loads the lookup lists, as at start
            return new frmSecondary(statement, db);
        }

        [Fact]
        public void PrintStatement_SavesD1WithTheFramedMapAndCoordinatesBesideItsScannedDocuments()
        {
            var scanned = Path.Combine(Path.GetTempPath(), "ktima-title-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(scanned, "title");
            var pdf = Path.Combine(_dir, "statement.pdf");
            Settings.Default.DocumentFolder = Path.GetTempPath();
            using (var db = TestDb.Open(_file))
            {
                var statement = AddOwner(db, 1).STATEMENT.Single();
                statement.IsD1Type = true;
                statement.PROP.Single().shape = DbGeometry.PolygonFromText("POLYGON ((480000 4200000, 480100 4200000, 480100 4200100, 480000 4200000))", 2100);
                db.SCANNED_DOC.Add(new SCANNED_DOC(scanned, statement) { scanned_doc_desc_id = 1 });
                db.SaveChanges();
                using (var form = OpenStatement(db, statement))
                using (new Dialogs(Answer(pdf, DialogResult.Yes)))
                {
                    var right = form.RightControlList.Single();
                    var printCoordinates = Dialogs.Field<CheckBox>(right, "ckbPrintPolCoord");
                    printCoordinates.Checked = true;
                    Dialogs.Invoke(right, "ckbLocationTab_Click", printCoordinates, EventArgs.Empty);

                    Dialogs.Invoke(form, "btnPrintStatement_Click", null, EventArgs.Empty);
                }
            }
            File.Delete(scanned);

            var text = DocumentTests.PdfText(pdf);
            foreach (var value in new[] { "Π Α Π Α Δ Ο Π Ο Υ Λ Ο Σ", "Κύπρου", "ΠΙΝΑΚΑΣ ΣΥΝΤΕΤΑΓΜΕΝΩΝ", "480100.000", "4200100.000", 5000.ToString("F2") })
                Assert.Contains(value, text);
            // The map comes framed: wider than the 687-pixel map box (the unframed fallback is exactly that wide).
            var images = Run("pdfimages", "-list", pdf).Split('\n').Skip(2).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(c => c.Length > 4);
            Assert.Contains(images, c => int.Parse(c[3]) > 687 && int.Parse(c[4]) > 262);
            Assert.Equal("title", File.ReadAllText(Path.Combine(_dir, Path.GetFileName(scanned))));
            Assert.Equal(_dir, Settings.Default.DocumentFolder);
        }

        [Fact]
        public void PrintStatement_PreviewsD2FromTheTempFolder_AndCancellingTheSaveWritesNothing()
        {
            using (var db = TestDb.Open(_file))
            {
                var statement = AddOwner(db, 1).STATEMENT.Single();
                var preview = Path.Combine(Path.GetTempPath(), statement.BEN.DocFileName + ".pdf");
                File.Delete(preview);
                using (var form = OpenStatement(db, statement))
                {
                    using (new Dialogs(Answer(null, DialogResult.Yes)))
                        Dialogs.Invoke(form, "btnPrintStatement_Click", null, EventArgs.Empty);
                    Assert.False(File.Exists(preview));

                    using (new Dialogs(Answer(null, DialogResult.No)))
                        Dialogs.Invoke(form, "btnPrintStatement_Click", null, EventArgs.Empty);
                }
                Assert.Contains("Κύπρου", DocumentTests.PdfText(preview));
                File.Delete(preview);
            }
        }

        [Fact]
        public void Invoice_PrintsThePickedStatementsAndRecordsTheInvoice_ThenTheNextOneInTheSeries()
        {
            string first = Path.Combine(_dir, "first.pdf"), second = Path.Combine(_dir, "second.pdf");
            Settings.Default.InvoiceSaveDirectory = Path.GetTempPath();
            using (var db = TestDb.Open(_file))
            {
                db.GROUPS.Find(10).phone = null; // the group's phone never filled in
                db.SaveChanges();
            }
            using (var db = TestDb.Open(_file))
            using (var form = DocumentRuleTests.OpenInvoice(db, AddOwner(db, 1, 3)))
            {
                var grid = Dialogs.Field<DataGridView>(form, "gridStatement");
                DocumentRuleTests.Select(grid, 0);
                Dialogs.Field<TextBox>(form, "txbVatPercentage").Text = "13";
                Dialogs.Field<TextBox>(form, "txbDiscount").Text = "10";
                Dialogs.Field<TextBox>(form, "txbBenDoy").Text = "";
                using (var dialogs = new Dialogs(Answer(first)))
                {
                    Dialogs.Invoke(form, "btnPrint_Click", null, EventArgs.Empty); // harmless mistakes: the group's phone missing,
                    Dialogs.Field<TabControl>(form, "tabControl").SelectedIndex = 1; // the group's details are on the second tab
                    Dialogs.Field<TextBox>(form, "txbGroupPhone").Text = "2100000000";
                    Dialogs.Invoke(form, "btnPrint_Click", null, EventArgs.Empty); // then the customer's tax office left empty
                    Assert.Equal(new[] { "Το πεδίο " + Dialogs.Field<Label>(form, "lblGroupPhone").Text + " είναι κενό",
                        "Το πεδίο πελάτη, " + Dialogs.Field<Label>(form, "lblBenDoy").Text + " είναι κενό" }, dialogs.Texts);
                    Dialogs.Field<TextBox>(form, "txbBenDoy").Text = "Β' Αθηνών";
                    Dialogs.Invoke(form, "btnPrint_Click", null, EventArgs.Empty);
                }
                DocumentRuleTests.Select(grid, 0);
                using (new Dialogs(Answer(second)))
                    Dialogs.Invoke(form, "btnPrint_Click", null, EventArgs.Empty);
                Assert.Equal(0, grid.Rows.Count);
            }

            // Statement fee 20 plus 10 a right for the first two rights and 5 for each further one.
            var text = DocumentTests.PdfText(first);
            foreach (var value in new[] { "Γεωπόνος", "Β' Αθηνών", 30m.ToString("F2"), 10m.ToString("F2"), 27m.ToString("F2"), 3.51m.ToString("F2"), 30.51m.ToString("F2") })
                Assert.Contains(value, text);
            text = DocumentTests.PdfText(second);
            foreach (var value in new[] { 45m.ToString("F2"), 5.85m.ToString("F2"), 50.85m.ToString("F2") })
                Assert.Contains(value, text);
            Assert.Equal(13m, decimal.Parse(Settings.Default.Vat)); // as the VAT box shows it
            using (var db = TestDb.Open(_file))
            {
                var invoices = db.INVOICE.Include(i => i.STATEMENT.Select(s => s.PROP)).OrderBy(i => i.serial).ToList();
                Assert.Equal(new[] { 1, 2 }, invoices.Select(i => i.serial));
                Assert.Equal(new[] { 1, 3 }, invoices.Select(i => i.STATEMENT.Single().PROP.Count));
                Assert.All(invoices, i => Assert.Equal("A", i.INVOICE_ROW.row));
            }
        }

        [Fact]
        public void PersonalData_FromTheDocumentsMenuForTheSelectedOwner_OpenedWithTheDesktopProgram_AndNotForOneWithoutAName()
        {
            string pdf = Path.Combine(_dir, "personal.pdf"), again = Path.Combine(_dir, "again.pdf");
            string[] opened;
            using (var db = TestDb.Open(_file))
            {
                AddOwner(db, 2);
                var form = new frmMain(db, db.PERSON.Find(12, 10), TrialLicenseStatus.Inactive); // not shown, so not closed
                var item = Dialogs.Field<ToolStripMenuItem>(form, "itemPersonalData");
                using (var desktop = new DesktopOpener())
                {
                    foreach (var file in new[] { pdf, again }) // a second receipt in the same run too
                        using (new Dialogs(Answer(file)))
                            Dialogs.Invoke(form, "dropDownItem_Click", item, EventArgs.Empty);
                    opened = desktop.Opened(2);
                }
                ((BEN)Dialogs.Field<BindingSource>(form, "bsBen").Current).name = "";
                using (var dialogs = new Dialogs(Answer(Path.Combine(_dir, "none.pdf"))))
                {
                    Dialogs.Invoke(form, "dropDownItem_Click", item, EventArgs.Empty);
                    Assert.Contains("Κενό όνομα δικαιούχου", dialogs.Texts.Single());
                }
            }

            var text = DocumentTests.PdfText(pdf);
            Assert.Contains("ΠΑΠΑΔΟΠΟΥΛΟΣ ΓΙΩΡΓΟΣ", text);
            Assert.Contains("Ομάδα δοκιμών", text);
            Assert.Equal(2, Directory.GetFiles(_dir).Length);
            Assert.Equal(new[] { pdf, again }, opened);
        }

        [Fact]
        public void Authorization_AsPdfAndAsWordFromTheChosenTemplate_RemembersTemplateAndIssuer()
        {
            var template = Path.Combine(_dir, "template.docx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "authorization.docx"), template);
            string pdf = Path.Combine(_dir, "auth.pdf"), docx = Path.Combine(_dir, "auth.docx");
            Settings.Default.DefaultAuthorizationIssuer = Settings.Default.AuthorizationTemplateDoc = "";
            using (var db = TestDb.Open(_file))
            using (var form = new frmAuthorization(AddOwner(db)))
            {
                form.Show();
                using (var dialogs = new Dialogs(Answer(pdf)))
                {
                    Dialogs.Invoke(form, "btnPrintAsPdf_Click", null, EventArgs.Empty); // a harmless mistake: nothing filled in yet
                    Assert.Equal("Τα στοιχεία του εξουσιοδοτούμενου δεν είναι πλήρως συμπληρωμένα.", dialogs.Texts.Single());
                }
                foreach (var box in new[] { "txbName", "txbFather", "txbCity", "txbAddress", "txbIdNumber", "txbIdDate", "txbIdIssuer", "txbPlaceOfSign", "txbAuthorizerDoy" })
                    Type(form, box, box == "txbName" ? "Μαρία Ιωάννου" : box.Substring(3) + "Χ");

                using (new Dialogs(Answer(pdf)))
                    Dialogs.Invoke(form, "btnPrintAsPdf_Click", null, EventArgs.Empty);
                using (new Dialogs(Answer(template)))
                    Dialogs.Invoke(form, "btnTemplateFilePath_Click", null, EventArgs.Empty);
                using (new DesktopOpener())
                using (new Dialogs(Answer(docx)))
                {
                    Dialogs.Invoke(form, "btnPrintAsDocX_Click", null, EventArgs.Empty);
                    Dialogs.Invoke(form, "btnPreviewAsDocX_Click", null, EventArgs.Empty);
                }
                form.Close();
            }

            Assert.Contains("Μαρία Ιωάννου", DocumentTests.PdfText(pdf));
            Assert.Contains("CityΧ", DocumentTests.WordText(docx));
            Assert.Equal(template, Settings.Default.AuthorizationTemplateDoc);
            var preview = new DirectoryInfo(Path.GetTempPath()).GetFiles("tmp*.tmp.docx").OrderBy(f => f.LastWriteTimeUtc).Last();
            Assert.Contains("Μαρία Ιωάννου", DocumentTests.WordText(preview.FullName));
            preview.Delete();
            File.Delete(Path.ChangeExtension(preview.FullName, null));
            Assert.StartsWith("Μαρία Ιωάννου;FatherΧ;CityΧ;", Settings.Default.DefaultAuthorizationIssuer);
        }

        internal static void Type(Form form, string box, string text)
        {
            var textBox = Dialogs.Field<TextBox>(form, box);
            textBox.Text = text;
            textBox.DataBindings[0].WriteValue(); // what leaving the box does
        }

        internal static string Run(string program, params string[] args)
        {
            var info = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }
    }
}
#endif
