/*
 * Builds a one-section A4 PDF of the authorization with MigraDocCore. It holds a centred heading,
 * a two-column table of the signer's details, the authorization paragraph worded from the
 * AuthIssuer and a signing-place line. GetDocument runs the steps in a fixed order: SetupDocument
 * creates the _doc and _section1 that every later step writes into, and the two named styles are
 * registered before content refers to them. The result is rendered with PdfSharpCore, saved to the
 * given file and opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using Document = MigraDocCore.DocumentObjectModel.Document;

namespace KtimaStatement.Documents.Authorization
{
    public class AuthorizationPdf : IKtimaDocument
    {
        private Document _doc;
        private readonly AuthIssuer _issuer;
        private readonly Authorizer _authorizer;
        private Section _section1;
        private const string PARAGRAPH_STYLE = "Authorization Document Paragraph Style";
        private const string TABLE_PARAGRAPH_STYLE = "Table paragraph style";
        /// <summary>
        /// A single static font shared by all instances. Each style gets its own Clone, so setting
        /// Bold on the table style leaves this one unchanged.
        /// </summary>
        private static readonly Font _font = new Font("Trebuchet MS", new Unit(12)) { Bold = false };

        public AuthorizationPdf(AuthIssuer issuer, Authorizer authorizer)
        {
            _issuer = issuer;
            // Sanitizing here changes the caller's AuthIssuer: its text is trimmed and stripped of
            // ';' before it reaches the paragraph. A null field throws at this point.
            _issuer.SanitizeFields();
            _authorizer = authorizer;
        }

        private void SaveDocument(string docFilename)
        {
            // Unicode encoding is what lets the Greek text be written into the PDF.
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(
                unicode: true,
                fontEmbedding: PdfFontEmbedding.Default)
            {
                Document = _doc
            };

            // Rendering must finish before PdfDocument holds pages to save.
            pdfRenderer.RenderDocument();

            // Any failure to save or open the file propagates, so the caller can tell it happened.
            try
            {
                pdfRenderer.PdfDocument.Save(docFilename);
                Classes.DesktopFile.Open(docFilename);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the complete document.
        /// </summary>
        public void GetDocument(string docFilename)
        {
            // Every call starts from a new Document in SetupDocument, so calling it again rebuilds
            // the document rather than appending to it.
            SetupDocument();
            DefineStyle();
            AddHeader();
            AddBenInformationTable();
            AddAuthorization();
            AddSignatureParagraph();
            SaveDocument(docFilename);
        }
        /// <summary>
        /// Sets up the document.
        /// </summary>
        private void SetupDocument()
        {
            _doc = new Document();
            _doc.DefaultPageSetup.PageFormat = PageFormat.A4;
            _doc.DefaultPageSetup.Orientation = Orientation.Portrait;
            _section1 = _doc.AddSection();
        }

        /// <summary>
        ///  Define different styles used in the documents.
        /// </summary>
        private void DefineStyle()
        {
            _doc.Styles.AddStyle(PARAGRAPH_STYLE, "Normal").ParagraphFormat.Font = _font.Clone();
            var tableStyle = _doc.Styles.AddStyle(TABLE_PARAGRAPH_STYLE, "Normal");
            tableStyle.ParagraphFormat.Font = _font.Clone();
            // Only the table style is made bold; PARAGRAPH_STYLE keeps the plain font.
            tableStyle.Font.Bold = true;
        }

        private void AddHeader()
        {
            var headerParagraph = _section1.AddParagraph("ΕΞΟΥΣΙΟΔΟΤΗΣΗ ΓΙΑ ΚΤΗΜΑΤΟΛΟΓΙΟ");
            headerParagraph.Style = PARAGRAPH_STYLE;
            headerParagraph.Format.Alignment = ParagraphAlignment.Center;
        }

        private void AddBenInformationTable()
        {
            var introParagraph = _section1.AddParagraph("Ο/Η κατωτέρω υπογράφων/υπογράφουσα:");
            introParagraph.Style = PARAGRAPH_STYLE;
            introParagraph.Format.SpaceBefore = "1cm";
            introParagraph.Format.SpaceAfter = "1cm";
            Table table = _section1.AddTable();
            table.Borders.Color = MigraDocCore.DocumentObjectModel.Colors.Black;
            table.AddColumn("7.5cm");
            table.AddColumn("6.5cm");

            // Labels are the dictionary keys and must be distinct. Father, Mother, Spouse,
            // Address, CityTkCountry and IdToString are guarded with ??, so a null among them
            // becomes an empty cell.
            var dict = new Dictionary<string, string>()
            {
                {"ΕΠΩΝΥΜΟ\n(όπως στην ταυτότητα)", _authorizer.Surname},
                {"ΟΝΟΜΑ", _authorizer.Name},
                {"ΟΝΟΜΑΤΕΠΩΝΥΜΟ ΠΑΤΕΡΑ", _authorizer.Father ?? ""},
                {"ΟΝΟΜΑΤΕΠΩΝΥΜΟ ΜΗΤΕΡΑΣ", _authorizer.Mother ?? ""},
                {"ΟΝΟΜΑΤΕΠΩΝΥΜΟ ΣΥΖΥΓΟΥ", _authorizer.Spouse ?? ""},
                {"ΔΙΕΥΘΥΝΣΗ ΚΑΤΟΙΚΙΑΣ", _authorizer.Address ?? ""},
                {"ΠΟΛΗ - ΤΑΧ. ΚΩΔΙΚΑΣ - ΧΩΡΑ", _authorizer.CityTkCountry ?? ""},
                {"ΤΟΠΟΣ ΓΕΝΝΗΣΗΣ", _authorizer.BirthPlace},
                {"ΗΜΕΡΟΜΗΝΙΑ ΓΕΝΝΗΣΗΣ", _authorizer.Birthdate},
                {"ΑΡΙΘΜΟΣ ΔΕΛΤΙΟΥ ΤΑΥΤΟΤΗΤΑΣ Η ΔΙΑΒΑΤΗΡΊΟΥ - ΧΡΟΝΟΛΟΓΙΑ ΕΚΔΟΣΗΣ", _authorizer.IdToString ?? ""},
                {"ΕΚΔΟΥΣΑ ΑΡΧΗ", _authorizer.IdIssuer},
                {"ΑΦΜ", _authorizer.AFM},
                {"ΔΟΥ", _authorizer.Doy}
            };
            // One row per pair, with the label in the left 7.5 cm column and the value in the
            // right 6.5 cm one, both in the bold table style.
            foreach (var pair in dict)
            {
                var row = table.AddRow();
                row.Cells[0].AddText(pair.Key, "", false).Style = TABLE_PARAGRAPH_STYLE;
                row.Cells[1].AddText(pair.Value, "", false).Style = TABLE_PARAGRAPH_STYLE;
            }
        }

        private void AddAuthorization()
        {
            var para = _section1.AddParagraph(FormatAuthorizationText(_issuer));
            para.Style = PARAGRAPH_STYLE;
            para.Format.SpaceBefore = "1cm";
            para.Format.Alignment = ParagraphAlignment.Justify;
        }

        private void AddSignatureParagraph()
        {
            // The date is left as a dotted blank after the place of signing.
            var signature = _section1.AddParagraph(_issuer.PlaceOfSign +", .................... .");
            signature.Style = PARAGRAPH_STYLE;
            signature.Format.SpaceBefore = "1cm";
            signature.Format.Alignment = ParagraphAlignment.Center;
        }

        /// <summary>
        /// Chooses Greek articles by gender: στον and τον for a male issuer, στην and την
        /// otherwise. For a female name whose first letter, after TrimStart and ToUpper, is in
        /// nuDroppingInitials, the final ν of στην is dropped. So Μαρία gives στη Μαρία, while
        /// Ελένη keeps στην Ελένη. An empty or blank name keeps στην.
        /// </summary>
        public static string FormatAuthorizationText(AuthIssuer issuer)
        {
            var toArticle = issuer.IsMale ? "στον" : "στην";
            var article = issuer.IsMale ? "τον" : "την";
            var fatherArticle = "του";
            var nuDroppingInitials = new[] { "Γ", "Β", "Δ", "Χ", "Φ", "Θ", "Μ", "Ν", "Λ", "Ρ", "Σ", "Ζ" };
            if (!issuer.IsMale && !string.IsNullOrEmpty(issuer.Name) && issuer.Name.Trim().Length > 0 &&
                nuDroppingInitials.Contains(issuer.Name.TrimStart().ToUpper().Substring(0, 1)))
            {
                toArticle = toArticle.Remove(toArticle.Length - 1, 1);
            }

            // Issuer fields are inserted as they stand, with IdNumber and IdDate joined by '/';
            // the rest of the wording is fixed.
            return $"παρέχω την εξουσιοδότηση {toArticle} {issuer.Name} {fatherArticle} {issuer.FatherName} κάτοικο {issuer.City}, {issuer.Address}, " +
                   $"με αριθμό δελτίου αστυν. ταυτότητας {issuer.IdNumber}/{issuer.IdDate} που εκδόθηκε από το {issuer.IdIssuer}, να με εκπροσωπεί, " +
                   "υποβάλλοντας σε κάθε αρμόδιο γραφείο Κτηματογράφησης τη δήλωση του Νόμου 2308/1995, αρχική, " +
                   "τροποποιητική ή διορθωτική, μαζί με τα απαραίτητα συνημμένα δικαιολογητικά και λοιπά έγγραφα και να παραλάβει το σχετικό αποδεικτικό υποβολής. " +
                   $"Επίσης εξουσιοδοτώ {article} ανωτέρω να με εκπροσωπεί στα Κτηματολογικά Γραφεία της χώρας και σε άλλες δημόσιες Αρχές, " +
                   "με το δικαίωμα, αντ’ εμού και για λογαριασμό μου, όπως υπογράφει και υποβάλει αρμοδίως αντιρρήσεις, ένσταση, προσφυγή, " +
                   "αίτηση ακυρώσεως κ.λπ. σχετικά με κάθε είδους δικαιώματά μου επί ακινήτων καταχωρημένων σε οποιοδήποτε Κτηματολόγιο.";
        }
    }
}
