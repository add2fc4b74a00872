#if KTIMA // needs a reference to 003_KtimaStatement; defined once 003 builds
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using KtimaStatement;
using KtimaStatement.Documents;
using KtimaStatement.Documents.Authorization;
using KtimaStatement.UIForms;
using Xunit;

namespace Tests.Documents
{
    /// <summary>Each document is rendered from entities built in memory and read back with pdftotext.</summary>
    public class DocumentTests : IDisposable
    {
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ktima-docs-" + Guid.NewGuid().ToString("N"));

        static DocumentTests() => MigraDocCompat.Init();

        public DocumentTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        private static readonly GROUPS Group = new GROUPS
        {
            group_name = "ΤΟΠΟΓΡΑΦΟΙ ΟΕ", activity = "Τοπογραφικές μελέτες", street_address = "Πλατεία Ρήγα 3", afm = "998877665", doy = "Α' Λάρισας"
        };

        internal static STATEMENT Statement(bool legalEntity)
        {
            var ben = new BEN
            {
                surname = "ΠΑΠΑΔΟΠΟΥΛΟΣ", name = "ΓΙΩΡΓΟΣ", afm = "123456789", birth_place = "Λάρισα", birthdate = new DateTime(1970, 5, 3),
                id_num = "ΑΒ123456", id_issuer = "Τ.Α. Λάρισας", id_date = new DateTime(2001, 2, 4), f_name = "ΝΙΚΟΣ", f_surname = "ΠΑΠΑΔΟΠΟΥΛΟΣ",
                m_name = "ΜΑΡΙΑ", m_surname = "ΚΩΣΤΑ", street = "Ερμού", street_num = "12", kinotita = "Λάρισα", tk = "41222", country = "Ελλάδα",
                email = "gp@example.gr"
            };
            if (legalEntity)
            {
                ben.legal_entity_id = 1;
                ben.legal_entity_name = "ΑΓΡΟΤΙΚΗ ΑΕ";
                ben.legal_entity_seat = "Βόλος";
            }
            var statement = new STATEMENT(ben) { periferia_en = "Π.Ε. Λάρισας", dimos = "Δ. Λαρισαίων", kinotita = "Γιάννουλη", total_docs = 3 };
            statement.DELEGATE.Add(new DELEGATE { is_delegate = true, surname = "ΙΩΑΝΝΟΥ", name = "ΕΛΕΝΗ" });
            var prop = new PROP
            {
                street = "Κύπρου", street_num = "7", location = "Αγ. Αθανάσιος", area = 512.25m, text = "επικαρπία", comment = "Σχόλιο ακινήτου",
                LUT_LAND_USE = new LUT_LAND_USE { land_use_descr = "Κατοικία" }, LUT_RIGHT_TYPE = new LUT_RIGHT_TYPE { right_type_id = "3" }
            };
            prop.Fraction = "50";
            prop.DOC.Add(new DOC { doc_num = "4567", doc_issuer_name = "Συμβολαιογράφος", LUT_DOC_TYPE = new LUT_DOC_TYPE { doc_type_descr = "Συμβόλαιο" } });
            prop.COOWNER.Add(new COOWNER { coowner_surname = "ΣΥΝΙΔΙΟΚΤΗΤΗΣ", coowner_name = "ΠΑΥΛΟΣ" });
            statement.PROP.Add(prop);
            return statement;
        }

        internal static string PdfText(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }

        private string Render(IKtimaDocument document)
        {
            var pdf = Path.Combine(_dir, "doc.pdf");
            document.GetDocument(pdf);
            return PdfText(pdf);
        }

        [Fact]
        public void D1_WritesTheStatementOnTheFormPages()
        {
            var text = Render(new D1(DataDir, Statement(false)));

            foreach (var value in new[] { "Π.Ε. Λάρισας", "Γιάννουλη", "ΑΒ123456", "Τ.Α. Λάρισας", "Ερμού", "ΙΩΑΝΝΟΥ", "Κύπρου", "Αγ. Αθανάσιος",
                         512.25m.ToString("F2"), "Κατοικία", "50%", "επικαρπία", "Συμβόλαιο", "4567", "ΣΥΝΙΔΙΟΚΤΗΤΗΣ", "Σχόλιο ακινήτου" })
                Assert.Contains(value, text);
            // A file that can't be written (a folder's name: access denied) is an error, not a document.
            Assert.Throws<UnauthorizedAccessException>(() => new D1(DataDir, Statement(false)).GetDocument(_dir));
        }

        [Fact]
        public void D1_TakesItsImagesFromTheFolderItIsGiven_AfterAnEarlierD1()
        {
            var folder = Directory.CreateDirectory(Path.Combine(_dir, "data")).FullName;
            foreach (var file in Directory.GetFiles(DataDir, "*.png"))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            using (var mark = new System.Drawing.Bitmap(3, 3)) // a check mark other than the shipped 10x8 one
                mark.Save(Path.Combine(folder, "x_shape.png"), System.Drawing.Imaging.ImageFormat.Png);
            new D1(DataDir, Statement(false));

            Render(new D1(folder, Statement(false)));

            Assert.Contains(DocumentJobs.DocumentJobTests.Run("pdfimages", "-list", Path.Combine(_dir, "doc.pdf")).Split('\n'),
                l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Skip(3).Take(2).SequenceEqual(new[] { "3", "3" }));
        }

        [Fact]
        public void D2_WritesALegalEntityAndItsRightOnTheLegalPage()
        {
            var text = Render(new D2(DataDir, Statement(true)));

            foreach (var value in new[] { "ΑΓΡΟΤΙΚΗ ΑΕ", "Βόλος", "Κύπρου", "επικαρπία", "50%", "Συμβόλαιο", "ΣΥΝΙΔΙΟΚΤΗΤΗΣ" })
                Assert.Contains(value, text);
        }

        [Fact]
        public void PersonalData_NamesTheGroupAndTheOwner()
        {
            var text = Render(new PersonalData(Group, Statement(false)));

            Assert.Contains("Πλατεία Ρήγα 3", text);
            Assert.Contains("ΠΑΠΑΔΟΠΟΥΛΟΣ ΓΙΩΡΓΟΣ", text);
            Assert.Contains("ΤΟΠΟΓΡΑΦΟΙ ΟΕ", text);
        }

        [Fact]
        public void InvoiceDocument_WritesCustomerAndAmounts()
        {
            var customer = new frmInvoice.BenAsCustomer { name = "ΓΙΩΡΓΟΣ", surname = "ΠΑΠΑΔΟΠΟΥΛΟΣ", afm = "123456789", street = "Ερμού", Occupation = "Γεωπόνος", Doy = "Β' Λάρισας" };
            var invoice = new INVOICE
            {
                serial = 42, date = new DateTime(2024, 3, 15), PreDiscountNoVat = 200m, DiscountPercentage = 10m, PostDiscountNoVat = 180m,
                VatPercentage = 24m, VatAmount = 43.2m, FinalFee = 223.2m
            };
            var pdf = Path.Combine(_dir, "invoice.pdf");

            new InvoiceDocument(Group, customer, invoice, new INVOICE_ROW { row = "Α" }).GetDocument(pdf);
            var text = PdfText(pdf);

            foreach (var value in new[] { "ΤΟΠΟΓΡΑΦΟΙ ΟΕ", "ΓΙΩΡΓΟΣ ΠΑΠΑΔΟΠΟΥΛΟΣ", "Γεωπόνος", "Β' Λάρισας", "42", "15/03/2024",
                         200m.ToString("F2"), 180m.ToString("F2"), 43.2m.ToString("F2"), 223.2m.ToString("F2") })
                Assert.Contains(value, text);
            Assert.Throws<UnauthorizedAccessException>(() => new InvoiceDocument(Group, customer, invoice, new INVOICE_ROW { row = "Α" }).GetDocument(_dir));
        }

        [Fact]
        public void AuthorizationPdf_WritesAuthorizerAndIssuerWithTheFemaleArticle()
        {
            var issuer = new AuthIssuer("Μαρία Ιωάννου", "Πέτρος", "Βόλος", "Ιάσονος 5", "ΑΚ112233", "01-02-2010", "Τ.Α. Βόλου", "Λάρισα", false);

            var text = Render(new AuthorizationPdf(issuer, new Authorizer(Statement(false).BEN, "Β' Λάρισας")));

            foreach (var value in new[] { "ΠΑΠΑΔΟΠΟΥΛΟΣ", "ΑΒ123456/04-02-2001", "03/05/1970", "Β' Λάρισας", "στη Μαρία Ιωάννου", "ΑΚ112233/01", "Λάρισα, ...." })
                Assert.Contains(value, text);
            Assert.Throws<UnauthorizedAccessException>(() => new AuthorizationPdf(issuer, new Authorizer(Statement(false).BEN, "Β' Λάρισας")).GetDocument(_dir));
        }

        [Fact]
        public void AuthorizationDocX_FillsEveryPlaceholderOfTheShippedTemplate()
        {
            var template = Path.Combine(DataDir, "authorization.docx");
            var settings = (ApplicationSettingsBase)typeof(D1).Assembly.GetType("KtimaStatement.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["AuthorizationTemplateDoc"] = template;
            var issuer = new AuthIssuer("Μαρία Ιωάννου", "Πέτρος", "Βόλος", "Ιάσονος 5", "ΑΚ112233", "01-02-2010", "Τ.Α. Βόλου", "Λάρισα", false);
            var authorizer = new Authorizer(Statement(false).BEN, "Β' Λάρισας");
            var placeHolders = new AuthPlaceHolders(issuer, authorizer).GetPlaceHolders();
            var output = Path.Combine(_dir, "auth.docx");

            // The filled document is saved first; opening it afterwards fails where no viewer is installed.
            Record.Exception(() => new AuthorizationDocX(issuer, authorizer, output).CreateDocument());

            Assert.All(placeHolders, p => Assert.Contains(p, WordText(template)));
            var text = WordText(output);
            Assert.All(placeHolders, p => Assert.DoesNotContain(p, text));
            Assert.Equal(-1, text.IndexOfAny(new[] { '[', ']' })); // nor a piece of one left in a run
            foreach (var value in new[] { "ΠΑΠΑΔΟΠΟΥΛΟΣ", "03/05/1970", "Μαρία Ιωάννου", "ΑΚ112233", "Τ.Α. Βόλου", "Βόλος" })
                Assert.Contains(value, text);
        }

        internal static string WordText(string path)
        {
            using (var document = WordprocessingDocument.Open(path, false))
            {
                var main = document.MainDocumentPart;
                return main.Document.InnerText + string.Concat(main.HeaderParts.Select(h => h.Header.InnerText))
                       + string.Concat(main.FooterParts.Select(f => f.Footer.InnerText));
            }
        }
    }
}
#endif
