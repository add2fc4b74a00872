/*
 * Builds an A4 personal-data acknowledgement PDF for a statement's beneficiary, then saves the
 * file and opens it. The pages hold a bold, dated opening, a paragraph on data protection, a
 * bulleted list of data-handling statements, and a signature line with the group and beneficiary
 * names. GetDocument must call SetupDocument before DefineStyle, because the styles are added to
 * the newly created document. Both must come before the paragraph steps, which append to the one
 * section and refer to the styles by name.
 */
using System;
using System.IO;
using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;

namespace KtimaStatement.Documents
{
    public class PersonalData:IKtimaDocument
    {
        #region [Fields-Properties]
        private Document _doc;
        private readonly GROUPS _group;
        private readonly STATEMENT _statement;
        private Section _section1;
        /// <summary>
        /// Style names are the keys the paragraphs use; DefineStyle registers them on each new
        /// document.
        /// </summary>
        private const string PARAGRAPH_STYLE = "Personal Data Document Default Paragraph Style";
        private const string BULLET_LIST = "Bullet List";
        #endregion
        
        #region [CTORS]
        public PersonalData(GROUPS group, STATEMENT statement)
        {
            _group = group;
            _statement = statement;
        }
        #endregion

        #region [Core]

        /// <summary>
        /// Renders the document with a <see cref="PdfDocumentRenderer"/>, saves it to the given file and opens it.
        /// </summary>
        private void SaveDocument(string docFilename)
        {
            // Rendering sits outside the try; a render failure and any failure when saving or
            // opening reach the caller.
            var pdfRenderer = new PdfDocumentRenderer(true, PdfFontEmbedding.Default) { Document = _doc };
            pdfRenderer.RenderDocument();
            try
            {
                pdfRenderer.PdfDocument.Save(docFilename);
                Classes.DesktopFile.Open(docFilename);
            }
            catch (IOException ioExc)
            {
                throw ioExc;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        #endregion

        #region [Drawing-Algorithms|Implementations]
        /// <summary>
        /// Builds the PDF document and saves it to the given file.
        /// </summary>
        public void GetDocument(string docFilename)
        {
            SetupDocument(); DefineStyle();
            AddFirstParagraph(); 
            AddSecondParagraph();
            AddThirdParagraph();
            AddFourthParagraph();
            SaveDocument(docFilename);
        }

        private void SetupDocument()
        {
            _doc = new Document();
            _doc.DefaultPageSetup.Orientation = Orientation.Portrait;
            _doc.DefaultPageSetup.PageFormat = PageFormat.A4;
            _section1 = _doc.AddSection();
           
        }

        private void DefineStyle()
        {
            // The paragraph style derives from Normal and takes its own copy of the shared Calibri
            // 11 font.
            var paraStyle = _doc.Styles.AddStyle(PARAGRAPH_STYLE, "Normal");
            paraStyle.ParagraphFormat.Font = _font.Clone(); // a second receipt in one run would find the shared font already used

            var bulletStyle = _doc.Styles.AddStyle(BULLET_LIST, "normal");
            bulletStyle.ParagraphFormat.Font = _font.Clone();
            // A 1 cm left indent with a -0.5 cm first line gives a hanging bullet: the bullet sits
            // at 0.5 cm and wrapped lines align at 1 cm.
            bulletStyle.ParagraphFormat.LeftIndent = "1cm";
            bulletStyle.ParagraphFormat.FirstLineIndent = "-0.5cm";
        }

        private void AddFirstParagraph()
        {
            var fPar = _section1.AddParagraph(GetFirstParagraphScript());
            // Bold is set on this paragraph only, on top of its style.
            fPar.Style = PARAGRAPH_STYLE; fPar.Format.Font.Bold = true; fPar.AddLineBreaks(1);
        }

        private void AddSecondParagraph()
        {
            var sPar = _section1.AddParagraph(GetSecondParagraphScript());
            sPar.Style = PARAGRAPH_STYLE;
        }

        private void AddThirdParagraph()
        {
            var tPar = _section1.AddParagraph("Στην παρούσα φάση, η βάση δεδομένων που δημιουργείται :");
            tPar.Style = PARAGRAPH_STYLE; tPar.AddLineBreaks(1);
            var bulletScript = GetBulletPointsScript();
            for (int i = 0; i < bulletScript.Length; ++i)
            {
                // Only the first bullet starts a new list; the rest continue it, so all four items
                // form one list.
                var listInfo = new ListInfo()
                {
                    ContinuePreviousList = i > 0,
                    ListType = ListType.BulletList1
                };
                tPar = _section1.AddParagraph(bulletScript[i]);
                tPar.Style = BULLET_LIST;
                tPar.Format.ListInfo = listInfo;
            }
            // The breaks are appended to the last bullet paragraph, spacing the closing sentence
            // from the list.
            tPar.AddLineBreaks(1);
            tPar = _section1.AddParagraph(
                @"Για περισσότερες λεπτομέρειες, έχετε τη δυνατότητα να διαβάσετε οποτεδήποτε την Πολιτική Απορρήτου της διαδικασίας που ακολουθούμε.");
            tPar.Style = PARAGRAPH_STYLE;
            // Three requested breaks add four, leaving room above the signature table.
            tPar.AddLineBreaks(3);
        }

        private void AddFourthParagraph()
        {
            var table = _section1.AddTable();
            // Only the bottom border shows, which draws a single signature line under both names.
            table.Borders.Visible = false; table.Borders.Bottom.Visible = true;
            // The usable width is split into two equal columns; integer division drops one unit
            // from an odd total.
            var total = CalculateAvailableSpace();
            table.AddColumn(total / 2);
            table.AddColumn(total / 2);
            var row = table.AddRow();

            var ben = _statement.BEN;
            row.Cells[0].AddParagraph(_group.group_name.ToUpper().ReplacePunctuatedCapital()).Style=PARAGRAPH_STYLE;
            row.Cells[1].AddParagraph(ben.name.ToUpper().ReplacePunctuatedCapital() + " " +
                                      ben.surname.ToUpper().ReplacePunctuatedCapital()).Style=PARAGRAPH_STYLE;
        }
        #endregion

        #region [Scripts]
        private string GetFirstParagraphScript()
        {
            // Null address and name parts become empty strings; the date is today's in the current
            // culture's short format, and the count is the number of PROP entries.
            return "Στην " + (_group.street_address ?? string.Empty) + " σήμερα " +
                   System.DateTime.Now.ToShortDateString() +
                   " παρελήφθησαν και καταγράφηκαν τα προσωπικά στοιχεία του " + (_statement.BEN.surname??string.Empty) + " " + (_statement.BEN.name ?? string.Empty) + " με σκοπό την " +
                   string.Format("συμπληρωση δήλωσης Κτηματολογίου από τον {0} που αφορά σε {1} ", (_group.group_name ?? string.Empty), _statement?.PROP.Count() ?? 1) +
                   "δικαιώματα.";
        }
        private string GetSecondParagraphScript()
        {
            return "Σύμφωνα με το Νέο Κανονισμό 679/2016 της Ε.Ε. επί της Γενικής Προστασίας Προσωπικών Δεδομένων (GDPR), ο οποίος τέθηκε σε ισχύ από την 25η Μαΐου 2018, η διαδικασία των εργασιών που ακολουθεί η εταιρεία " + (_group.group_name??string.Empty) + " για τη διεκπεραίωση της δήλωσής σας, έχει εναρμονιστεί με τον Κανονισμό και την ολοκληρωμένη προστασία των προσωπικών δεδομένων που της παρέχετε.";
        }

        private string[] GetBulletPointsScript()
        {
            // Splitting on '|' yields the four bullet texts in order.
            return
                @"Αποθηκεύει τα προσωπικά σας δεδομένα με ασφάλεια.|Δεν διοχετεύει ή πουλά τα προσωπικά σας δεδομένα σε τρίτους.|Οποιαδήποτε στιγμή μπορείτε να διαχειριστείτε τα προσωπικά σας δεδομένα ή να διαγραφτείτε από τη λίστα μας, εφόσον το αιτηθείτε.|Τα δεδομένα τηρούνται για όσο χρονικό διάστημα κρίνεται αναγκαίο για την επίτευξή του σκοπού, για τον οποίο συλλέχθηκαν. Εφόσον εκπληρωθεί ή πάψει να συντρέχει ο σκοπός διατήρησης και επεξεργασίας τους, αυτά διαγράφονται, με την επιφύλαξη νόμιμης συμμόρφωσης έναντι του Νόμου που καθιστά υποχρεωτική τη διατήρησή τους.".Split('|');
        }
        #endregion
        
        #region [Aux_Methods]
        private int CalculateAvailableSpace()
        {
            PageSetup pSetup = _doc.DefaultPageSetup.Clone();
            // The page width less both margins, truncated to an int.
            return (int)((float)pSetup.PageWidth - ((float)pSetup.LeftMargin +
                                           (float)pSetup.RightMargin));
        }
        #endregion

        #region [Fonts]
        /// <summary>
        /// One static font shared by every instance; each style gets a clone of it, not the object
        /// itself.
        /// </summary>
        private static readonly Font _font = new Font("Calibri", new Unit(11)) { Bold = false };
        #endregion
    }
}
