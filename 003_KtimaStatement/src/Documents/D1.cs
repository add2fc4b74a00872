/*
 * Builds a multi-page A4 PDF statement by placing text, tick images and borderless tables over
 * full-page background images, then saves the PDF and opens it. GetDocument drives the whole run:
 * it fills a first page for the statement as a whole, then, for each PROP, a second page, a third
 * page and optional coordinate-table pages. Every Add method appends to shared state, which is the
 * current _doc, the section or text frame it writes into, the current _prop and the running
 * _pageCount. The calls must keep their order, because each method's spacing is relative to what
 * came before on the same page. Protected virtual hooks let subclasses change the background image
 * and several vertical offsets.
 */
using System;
using System.IO;
using System.Linq;
using NetTopologySuite.Geometries;
using KtimaStatement.Classes;
using KtimaStatement.LayerClasses;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using SharpMap.Forms;
using SharpMap.Layers;
using PdfSharpCore.Pdf;
using evsazaCreator;
using Bitmap = System.Drawing.Bitmap;
using Document = MigraDocCore.DocumentObjectModel.Document;
using Unit = MigraDocCore.DocumentObjectModel.Unit;

namespace KtimaStatement.Documents
{
    /// <summary>
    /// Each position below is an absolute offset in cm or mm, measured against the printed boxes of
    /// the background images, so a changed value moves the text off its box.
    /// </summary>
    public class D1 : IKtimaDocument
    {
        /// <summary>
        /// Replaced by every SetupDoc call. All sections, styles and the renderer input hang off
        /// this one document.
        /// </summary>
        protected Document _doc;
        /// <summary>
        /// Holds the first page only. Its content goes into _txf1, not directly into the section.
        /// </summary>
        protected Section _section1;
        /// <summary>
        /// Reassigned by AddOTA2 for each property, so AddProp through AddDocOthers always write
        /// into the current property's page.
        /// </summary>
        protected Section _section2;
        /// <summary>
        /// Reassigned by AddPropLocation for each property. AddAdditionalInfo, AddMapImage and
        /// AddCoownersAndComments write into it.
        /// </summary>
        protected Section _section3;
        protected Section _sectionDxf;
        protected Section _sectionPolygon;
        protected Section _sectionKml;
        /// <summary>
        /// A frame the size of the page. The first-page blocks stack inside it in call order, so
        /// each SpaceBefore is measured from the end of the previous block.
        /// </summary>
        protected TextFrame _txf1;
        /// <summary>
        /// The statement being printed. It is set once by the constructor and read by every Add
        /// method.
        /// </summary>
        protected STATEMENT _statement;
        /// <summary>
        /// The property currently being printed. It is set by the loop in GetDocument before any
        /// per-property method runs.
        /// </summary>
        protected PROP _prop;
        /// <summary>
        /// Areas are printed with two decimals, so 12.345 becomes "12.35" (or "12,35", depending on
        /// the current culture).
        /// </summary>
        protected const string DECIMAL_FORMAT = "F2";
        /// <summary>
        /// Coordinates are printed with three decimals, so 1234.5 becomes "1234.500" under a
        /// culture that uses a dot.
        /// </summary>
        protected const string COORD_DECIMAL_FORMAT = "F3";
        /// <summary>
        /// The next page number to print. GetPageCount returns the value and then increments it, so
        /// the first page prints "1".
        /// </summary>
        protected int _pageCount = 1;

        /// <summary>
        /// This class reads index 0 for the first page background, 1 through GetSection2Image, 2
        /// for the third page and 3 for the small tick image used for every checked box.
        /// </summary>
        protected string[] images = { "D1_page1.png", "D1_page2.png", "D1_page3.png", "x_shape.png", "D2.png", "D2_2.png", "D2_3.png" };

        /// <summary>
        /// Stores the statement. If an existing directory is given, it also turns the image names
        /// into full paths; otherwise the bare names are kept as they are.
        /// </summary>
        public D1(string imageOriginDir, STATEMENT st)
        {
            _statement = st;
            // A null, empty or missing directory leaves the names unchanged instead of building
            // paths that point nowhere.
            if (!string.IsNullOrEmpty(imageOriginDir) && Directory.Exists(imageOriginDir))
            {
                // Each instance has its own array, so the directory is put before the bare names once.
                images = images.Select(f => Path.Combine(imageOriginDir, f)).ToArray();
            }
        }

        /// <summary>
        /// Renders the finished _doc to PDF, writes it to docFilename and opens it. It must run
        /// after every Add method, because rendering reads the document as it stands.
        /// </summary>
        private void SaveDocument(string docFilename)
        {
            // The true argument makes the renderer use Unicode, which the Greek labels and data
            // need. Rendering happens outside the try block, but its exceptions also reach the
            // caller.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer(true, PdfFontEmbedding.Default) { Document = _doc };
            renderer.RenderDocument();
            try
            {
                renderer.PdfDocument.Save(docFilename);
                // The PDF is opened only after Save succeeds. An exception from either call is
                // rethrown, so the caller reports that the file was not saved or opened.
                DesktopFile.Open(docFilename);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a new document with zero margins on all sides, so every offset used later is
        /// measured from the paper edge and lines up with the background image. An empty imagePath
        /// selects images[0].
        /// </summary>
        protected virtual void SetupDoc(string imagePath = "")
        {
            _doc = new Document();
            _doc.DefaultPageSetup.Orientation = Orientation.Portrait;
            _doc.DefaultPageSetup.PageFormat = PageFormat.A4;
            _doc.DefaultPageSetup.TopMargin = "0cm";
            _doc.DefaultPageSetup.LeftMargin = "0cm";
            _doc.DefaultPageSetup.BottomMargin = "0cm";
            _doc.DefaultPageSetup.RightMargin = "0cm";
            // Colours are written in CMYK. This affects the black table borders set later.
            _doc.UseCmykColor = true;

            _section1 = _doc.AddSection();
            // The background is added first so that the later content is drawn over it.
            Image img = _section1.AddImage(string.IsNullOrEmpty(imagePath) ? images[0] : imagePath);
            img.LockAspectRatio = true;
            // With WrapStyle.Through the image takes no space in the flow, so the text frame below
            // also starts at the top of the page.
            img.WrapFormat.Style = WrapStyle.Through;
            img.Top = ShapePosition.Top;
            img.Left = ShapePosition.Left;

            // The frame gets the full page height and width, so first-page content can reach any
            // point of the page without pushing into a new page.
            _txf1 = _section1.AddTextFrame();
            _txf1.MarginTop = "0.0cm";
            _txf1.Height = _doc.DefaultPageSetup.PageHeight;
            _txf1.Width = _doc.DefaultPageSetup.PageWidth;
        }

        /// <summary>
        /// Defines the parOta style, based on Normal, which AddOTA1 and AddOTA2 use for the header
        /// lines. It needs _doc, so it must run after SetupDoc.
        /// </summary>
        private void DefineStyles()
        {
            Style style = _doc.Styles.AddStyle("parOta", "Normal");
            // Each header line starts with a tab, which jumps to this stop, so the text begins at
            // 6.05cm.
            style.ParagraphFormat.AddTabStop("6.05cm", TabAlignment.Left);
            style.ParagraphFormat.SpaceBefore = "23.5mm";
            // With AtLeast, lines are at least 5.4mm apart but may grow for larger text.
            style.ParagraphFormat.LineSpacing = "5.4mm";
            style.ParagraphFormat.LineSpacingRule = LineSpacingRule.AtLeast;
        }

        /// <summary>
        /// Fills the first page, then the pages of each property, then saves. Calling it again
        /// rebuilds _doc from scratch, but _pageCount keeps counting from where the last run
        /// stopped.
        /// </summary>
        public void GetDocument(string docFilename)
        {
            // An empty path makes SetupDoc use images[0] as the first-page background.
            SetupDoc("");
            DefineStyles();
            AddOTA1();
            AddBen();
            AddDelegate();
            AddOtherContactInfo();

            // An empty PROP collection produces a one-page PDF with only the statement-level data.
            foreach (PROP prop in _statement.PROP)
            {
                // Every method inside this loop reads _prop, so it must be assigned before
                // AddOTA2.
                _prop = prop;
                AddOTA2();
                AddProp();
                AddBld();
                AddSubProp();
                AddFollowup();
                AddRights();
                AddDocs();
                AddDocOthers();
                AddPropLocation();
                AddAdditionalInfo();
                AddMapImage();
                AddCoownersAndComments();

                // Each call adds a page only when that layer has coordinates, so zero to three
                // extra pages follow the property's third page.
                if (_prop.PrintPoligonCoord)
                {
                    AddCoordTable(LayerNames.POLYGON, "ΠΙΝΑΚΑΣ ΣΥΝΤΕΤΑΓΜΕΝΩΝ");
                    AddCoordTable(LayerNames.DXF, "ΠΙΝΑΚΑΣ ΣΥΝΤΕΤΑΓΜΕΝΩΝ DXF");
                    AddCoordTable(LayerNames.KML_KMZ_ELEMENT, "ΠΙΝΑΚΑΣ ΣΥΝΤΕΤΑΓΜΕΝΩΝ KML");
                }
            }

            // Saving comes last, after every section has been added.
            SaveDocument(docFilename);
        }

        #region Statement Content methods
        /// <summary>
        /// Add OTA to specific section
        /// </summary>
        private void AddOTA1()
        {
            // Lines are joined in one paragraph. Each one gets a tab to reach the style's tab
            // stop, then its text, then a line break.
            Paragraph par = _txf1.AddParagraph();
            par.Style = "parOta";

            foreach (string docLine in _statement.DocString)
            {
                par.AddTab();
                par.AddText(docLine);
                par.AddLineBreak();
            }
        }

        /// <summary>
        /// Add beneficiary section
        /// </summary>
        protected virtual void AddBen()
        {
            // Writes the beneficiary block into _txf1: a tick that picks one of two boxes, the
            // name and tax fields, identity data, parents' names, the address and the contact
            // details.
            BEN ben = _statement.BEN;

            Paragraph par2 = _txf1.AddParagraph();
            par2.Format.SpaceBefore = "8.4mm";
            // The tick goes to one of two boxes printed on the form: the one at 3.9cm when
            // IsEsoterikou is true, otherwise the one at 13.35cm.
            par2.Format.LeftIndent = ben.IsEsoterikou ? "3.9cm" : "13.35cm";
            // The tick image is always drawn at 0.26cm by 0.21cm. The same size is used wherever
            // images[3] appears.
            Image checkPass = par2.AddImage(images[3]);
            checkPass.WrapFormat.Style = WrapStyle.Through;
            checkPass.Height = "0.21cm";
            checkPass.Width = "0.26cm";
            par2.Format.SpaceAfter = "5.3mm";

            // The four columns total 17.55cm and start 2.39cm from the page edge. Rows are
            // bottom-aligned, so text sits on the printed lines.
            Table t = _txf1.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "2.39cm";
            t.AddColumn("8cm");
            t.AddColumn("1.3cm");
            t.AddColumn("3.20cm");
            t.AddColumn("5.05cm");

            Row r1 = t.AddRow();
            r1.Height = "0.72cm";
            // MergeRight = 3 joins cell 0 with the three cells to its right, so the surname spans
            // the full 17.55cm.
            r1.Cells[0].MergeRight = 3;
            r1.Cells[0].Elements.Add(MigraDocUtilities.GetInnerTable(35, ben.surname, "5mm"));

            Row r2 = t.AddRow();
            r2.Height = "0.80cm";
            r2.Cells[0].Elements.Add(MigraDocUtilities.GetInnerTable(16, ben.name, "5mm"));
            // Cells 2 and 3 are merged so the afm value has 8.25cm. Cell 1 stays an empty gap.
            r2.Cells[2].MergeRight = 1;
            r2.Cells[2].Elements.Add(MigraDocUtilities.GetInnerTable(9, ben.afm, "9.1mm"));

            Row r3 = t.AddRow();
            r3.Height = "0.84cm";
            // The negative indent moves the birth place 1.31cm to the left of its column start,
            // onto the form's field.
            r3.Cells[0].AddText(ben.birth_place, "6cm", false).Format.LeftIndent = "-1.31cm";
            r3.Cells[1].MergeRight = 1;
            // The date is formatted as day, month and two-digit year joined by
            // DateConverter.DateSeparator, and the separator is then removed. With "-" as the
            // separator, 5 March 1987 becomes "05-03-87" and then "050387". A null date gives an
            // empty string.
            string birthdate = ben.birthdate.HasValue ? ben.birthdate.Value.ToString(string.Join(DateConverter.DateSeparator, "dd", "MM", "yy")) : string.Empty;
            birthdate = birthdate.Replace(DateConverter.DateSeparator, string.Empty);
            r3.Cells[1].Elements.Add(MigraDocUtilities.GetInnerTable(6, birthdate, "6.71mm"));

            // The minor tick is placed only when is_minor is set. The cell is top-aligned so the
            // tick sits on the box, not on the row's bottom line.
            if (ben.is_minor)
            {
                Paragraph par3 = r3.Cells[3].AddParagraph();
                par3.Format.LeftIndent = "2.70cm";
                par3.Format.Borders.Color = Color.FromRgbColor(0, Colors.Black);
                r3.Cells[3].VerticalAlignment = VerticalAlignment.Top;
                Image checkMark = par3.AddImage(images[3]);
                par3.Format.SpaceBefore = "1mm";
                checkMark.WrapFormat.Style = WrapStyle.Through;
                checkMark.Height = "0.21cm";
                checkMark.Width = "0.26cm";
            }

            // A second table, starting at 1.08cm, holds the identity row and three rows of
            // relatives' names.
            t = _txf1.AddTable();
            t.Rows.LeftIndent = "1.08cm";
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("23.50mm");
            t.AddColumn("37.31mm");
            t.AddColumn("5.02cm");
            t.AddColumn("21.72mm");
            t.AddColumn("14.64mm");
            t.AddColumn("42.44mm");

            string height = "8mm";
            string height2 = "7.8mm";

            // The id number spans columns 0 and 1, the issuer takes column 2, column 3 merges into
            // 4 and stays empty, and the date goes in column 5.
            Row r6 = t.AddRow();
            r6.Height = height;
            r6.Cells[0].MergeRight = 1;
            r6.Cells[0].AddText(ben.id_num, "", false);
            r6.Cells[2].AddText(ben.id_issuer, "", false);
            r6.Cells[3].MergeRight = 1;
            // Uses the same format-then-strip steps as the birth date, giving six digits or an
            // empty string.
            string dateId = ben.id_date.HasValue ? ben.id_date.Value.ToString(string.Join(DateConverter.DateSeparator, "dd", "MM", "yy")) : string.Empty;
            dateId = dateId.Replace(DateConverter.DateSeparator, string.Empty);
            r6.Cells[5].Elements.Add(MigraDocUtilities.GetInnerTable(6, dateId, "6.71mm"));

            // The width strings are shared by the f_, m_ and s_ rows, so all three line up in the
            // same columns.
            string width1 = "4.95mm";
            string width2 = "4.24mm";

            // Rows r7 to r9 share one layout: the surname is in cells 1 and 2 merged, and the name
            // is in cells 4 and 5 merged.
            Row r7 = t.AddRow();
            r7.Height = height2;
            r7.Cells[1].MergeRight = 1;
            r7.Cells[1].Elements.Add(MigraDocUtilities.GetInnerTable(17, ben.f_surname, width1));
            r7.Cells[4].MergeRight = 1;
            r7.Cells[4].Elements.Add(MigraDocUtilities.GetInnerTable(13, ben.f_name, width2));

            Row r8 = t.AddRow();
            r8.Height = height2;
            r8.Cells[1].MergeRight = 1;
            r8.Cells[1].Elements.Add(MigraDocUtilities.GetInnerTable(17, ben.m_surname, width1));
            r8.Cells[4].MergeRight = 1;
            r8.Cells[4].Elements.Add(MigraDocUtilities.GetInnerTable(13, ben.m_name, width2));

            Row r9 = t.AddRow();
            r9.Height = height2;
            r9.Cells[1].MergeRight = 1;
            r9.Cells[1].Elements.Add(MigraDocUtilities.GetInnerTable(17, ben.s_surname, width1));
            r9.Cells[4].MergeRight = 1;
            r9.Cells[4].Elements.Add(MigraDocUtilities.GetInnerTable(13, ben.s_name, width2));

            // The base version does nothing. It runs before the address table, so an override can
            // change layout that affects the address rows.
            ModifyBenAddressPlacement();

            // The address row sits 9.5mm below the previous table. It has six fixed columns for
            // street, number, kinotita, dimos, tk and pobox.
            t = _txf1.AddTable();
            t.Format.SpaceBefore = "9.5mm";
            t.Rows.LeftIndent = "1cm";
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.RightPadding = t.LeftPadding = 0;
            t.AddColumn("5.21cm");
            t.AddColumn("1.52cm");
            t.AddColumn("4.17cm");
            t.AddColumn("5.05cm");
            t.AddColumn("1.6cm");
            t.AddColumn("1.41cm");

            Row r10 = t.AddRow();
            r10.Height = "1.26cm";
            r10.Cells[0].AddText(ben.street, "", false);
            r10.Cells[1].AddText(ben.street_num, "", false);
            r10.Cells[2].AddText(ben.kinotita, "", false);
            r10.Cells[3].AddText(ben.dimos, "", false);
            r10.Cells[4].AddText(ben.tk, "", false);
            r10.Cells[5].AddText(ben.pobox, "", false);

            // This row holds the region, country, phones, email and fax. The column widths differ
            // from the address row to match the printed boxes.
            t = _txf1.AddTable();
            t.Rows.LeftIndent = "1cm";
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("3.41cm");
            t.AddColumn("2.35cm");
            t.AddColumn("3.53cm");
            t.AddColumn("3.26cm");
            t.AddColumn("3.51cm");
            t.AddColumn("2.95cm");

            Row r11 = t.AddRow();
            r11.Height = "0.74cm";
            r11.Cells[0].AddText(ben.perif_en, "", false);
            r11.Cells[1].AddText(ben.country, "", false);
            r11.Cells[2].AddText(ben.phone, "", false);
            r11.Cells[3].AddText(ben.mobile_phone, "", false);
            r11.Cells[4].AddText(ben.email, "", false);
            r11.Cells[5].AddText(ben.fax, "", false);
        }

        /// <summary>
        /// Add delegate section
        /// </summary>
        private void AddDelegate()
        {
            // Writes the delegate block. Exact row heights keep the block the same size whether or
            // not any delegate data exists.
            Table t = _txf1.AddTable();
            t.Format.SpaceAfter = "0mm";
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.Rows.LeftIndent = "1.54cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;

            t.AddColumn("4.22cm");
            t.AddColumn("4.70cm");
            t.AddColumn("4.77cm");
            t.AddColumn("4.67cm");

            Row r1 = t.AddRow();
            r1.Height = "0.50cm";
            r1.VerticalAlignment = VerticalAlignment.Center;
            r1.Cells[0].MergeRight = 3;
            // No tick is drawn without delegates. Otherwise the first delegate's is_delegate flag
            // picks the box at 4.48cm or the one at 8.9cm.
            if (_statement.DELEGATE.Count != 0)
            {
                Paragraph p = r1.Cells[0].AddParagraph();
                p.Format.LeftIndent = _statement.DELEGATE.First().is_delegate ? "4.48cm" : "8.9cm";
                Image checkPass = p.AddImage(images[3]);
                checkPass.WrapFormat.Style = WrapStyle.Through;
                checkPass.Height = "0.21cm";
                checkPass.Width = "0.26cm";
            }

            // Both data rows are always added, so an empty delegate list still takes up the same
            // height and the blocks below keep their places.
            t.AddRow().Height = "0.83cm";
            t.AddRow().Height = "0.78cm";

            if (_statement.DELEGATE.Count != 0)
            {
                // At most two delegates are printed, in rows 1 and 2, because row 0 holds the
                // tick. Any further entries are ignored.
                for (int c = 0; c < 2 && c < _statement.DELEGATE.Count; c++)
                {
                    t.Rows[c + 1].VerticalAlignment = VerticalAlignment.Bottom;
                    DELEGATE del = _statement.DELEGATE.ElementAt(c);

                    t.Rows[c + 1].Cells[0].AddText(del.surname, "", false);
                    t.Rows[c + 1].Cells[1].AddText(del.name, "", false);
                    t.Rows[c + 1].Cells[2].AddText(del.f_surname, "", false);
                    t.Rows[c + 1].Cells[3].AddText(del.f_name, "", false);
                }
            }
        }

        /// <summary>
        /// Add other contact info if exist
        /// </summary>
        private void AddOtherContactInfo()
        {
            // A tick is printed in either case. It goes to the box at 13.86cm only when
            // CONTACT_INFO exists and UseInfo is true, otherwise to the box at 7.81cm.
            Paragraph p = _txf1.AddParagraph();
            p.Format.LeftIndent = _statement.CONTACT_INFO != null && _statement.CONTACT_INFO.UseInfo ? "13.86cm" : "7.81cm";
            // The vertical offsets of this block come from virtual hooks, so subclasses can shift
            // it without changing this method.
            p.Format.SpaceBefore = GetOtherContactInfoGeneralPlacement();
            Image checkPass = p.AddImage(images[3]);
            checkPass.WrapFormat.Style = WrapStyle.Through;
            checkPass.Height = "0.21cm";
            checkPass.Width = "0.26cm";

            // The alternative email prints whenever CONTACT_INFO exists, even when UseInfo is
            // false.
            string altContactEmail = _statement.CONTACT_INFO != null ? _statement.CONTACT_INFO.email_alt : string.Empty;
            p = _txf1.AddText(altContactEmail, "6.56cm");
            p.Format.SpaceBefore = GetOtherContactInfoSpaceBeforePlacement();
            p.Format.LeftIndent = "13.1cm";
            p.Format.SpaceAfter = GetContactInfoSpaceAfterPlacement();

            // All three tables are built even when no contact data will be shown, so the rights
            // label below keeps the same vertical position.
            Table t = _txf1.AddTable();
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.Rows.LeftIndent = "1.00cm";
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("7.12cm");
            t.AddColumn("6.85cm");
            t.AddColumn("4.89cm");

            Row r1 = t.AddRow();

            Table t2 = _txf1.AddTable();
            t2.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t2.LeftPadding = t2.RightPadding = 0;
            t2.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t2.Rows.LeftIndent = "1.00cm";

            t2.AddColumn("5.30cm");
            t2.AddColumn("1.48cm");
            t2.AddColumn("4.8cm");
            t2.AddColumn("4.4cm");
            t2.AddColumn("1.52cm");
            t2.AddColumn("1.41cm");

            Row r2 = t2.AddRow();
            r2.Height = "0.74cm";

            Table t3 = _txf1.AddTable();
            t3.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t3.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t3.LeftPadding = t3.RightPadding = 0;
            t3.Rows.LeftIndent = "1.00cm";

            t3.AddColumn("3.17cm");
            t3.AddColumn("2.6cm");
            t3.AddColumn("3.55cm");
            t3.AddColumn("3.21cm");
            t3.AddColumn("4cm");
            t3.AddColumn("2.45cm");

            Row r3 = t3.AddRow();
            r3.Height = "0.74cm";

            // The rows are filled only when the contact info is present and marked for use.
            // Otherwise they stay empty.
            if (_statement.CONTACT_INFO != null && _statement.CONTACT_INFO.UseInfo)
            {
                CONTACT_INFO gen = _statement.CONTACT_INFO;
                r1.Cells[0].AddText(gen.surname, "", false);
                r1.Cells[1].AddText(gen.name, "", false);
                r1.Cells[2].AddText(gen.f_name, "", false);

                r2.Cells[0].AddText(gen.street, "", false);
                r2.Cells[1].AddText(gen.street_num, "", false);
                r2.Cells[2].AddText(gen.kinotita, "", false);
                r2.Cells[3].AddText(gen.dimos, "", false);
                r2.Cells[4].AddText(gen.tk, "", false);
                r2.Cells[5].AddText(gen.pobox, "", false);

                r3.Cells[0].AddText(gen.periferia, "", false);
                r3.Cells[1].AddText(gen.country, "", false);
                r3.Cells[2].AddText(gen.phone, "", false);
                r3.Cells[3].AddText(gen.mobile, "", false);
                r3.Cells[4].AddText(gen.email, "", false);
                r3.Cells[5].AddText(gen.fax, "", false);
            }

            // The rights label and the total document count share one line. The 78 spaces put the
            // count in its own box.
            p = _txf1.AddParagraph();
            p.Format.SpaceBefore = NbrOfDocumentsSpaceBeforePlacement();
            p.Format.LeftIndent = "8.30cm";
            p.AddText(_statement.LabelRights);
            p.AddSpace(78);
            p.AddText(_statement.LabelTotalDocs.ToString());

            // Prints the first page's number, which uses up one value of _pageCount.
            p = _txf1.AddParagraph();
            FormatPageCountParagraph(p, "6.16cm");
        }

        /// <summary>
        /// Add OTA to specific section
        /// </summary>
        private void AddOTA2()
        {
            // A new section starts a new page, so each property gets its own second page.
            // Reassigning _section2 sends the following Add methods to that page.
            _section2 = _doc.AddSection();
            Image img = _section2.AddImage(GetSection2Image());
            img.LockAspectRatio = true;
            img.WrapFormat.Style = WrapStyle.Through;
            img.Top = ShapePosition.Top;
            img.Left = ShapePosition.Left;

            Paragraph par = _section2.AddParagraph();
            // A SpaceBefore set on the paragraph overrides the 23.5mm from the parOta style. The
            // offset comes from a hook so subclasses can change it.
            par.Format.SpaceBefore = GetOta2SpaceBefore();
            par.Style = "parOta";
            foreach (string docLine in _statement.DocString)
            {
                par.AddTab();
                // Null lines are replaced by an empty string, so the tab and the line break are
                // still added and the line count stays the same.
                par.AddText(docLine ?? string.Empty);
                par.AddLineBreak();
            }
        }

        /// <summary>
        /// Add property info props,bilding,and desired land use
        /// </summary>
        private void AddProp()
        {
            // An empty spacer paragraph whose height, from GetPropSpaceBefore, moves the property
            // table down to its printed boxes.
            Paragraph p = _section2.AddParagraph();
            p.Format.SpaceBefore = GetPropSpaceBefore();

            Table t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "1.00cm";

            t.AddColumn("5.79cm");
            t.AddColumn("2.05cm");
            t.AddColumn("2.19cm");
            t.AddColumn("8.97cm");

            Row r1 = t.AddRow();
            r1.Cells[0].AddText(_prop.street, "", false);
            r1.Cells[1].AddText(_prop.street_num, "", false);
            r1.Cells[2].AddText(_prop.tk, "", false);
            r1.Cells[3].AddText(_prop.location, "", false);

            Row r2 = t.AddRow();
            r2.TopPadding = "3.4mm";

            // A null area leaves the cell empty. Otherwise the area is printed with two decimals.
            r2.Cells[0].AddText(_prop.area?.ToString(DECIMAL_FORMAT) ?? string.Empty, "", false);

            r2.Cells[1].MergeRight = 2;
            // Cells 1 to 3 are merged for the land-use description, which is empty when there is
            // no land-use lookup.
            r2.Cells[1].AddText(_prop.LUT_LAND_USE != null ? _prop.LUT_LAND_USE.land_use_descr : string.Empty, "13cm", false);

            Row r3 = t.AddRow();
            r3.TopPadding = "4mm";
            r3.Cells[0].MergeRight = 3;
            Paragraph par = r3.Cells[0].AddParagraph();
            // The tick goes to the box at 9.8cm when is_entos_sxediou is true, otherwise to the
            // box at 11.88cm.
            par.Format.LeftIndent = _prop.is_entos_sxediou ? "9.8cm" : "11.88cm";
            Image im = par.AddImage(images[3]);
            im.WrapFormat.Style = WrapStyle.Through;
            im.Height = "0.21cm";
            im.Width = "0.26cm";
        }

        /// <summary>
        /// Add bulding's info
        /// </summary>
        private void AddBld()
        {
            // Writes up to four buildings into a grid of fixed 0.68cm rows. Column 0 is never
            // written, and the later columns hold year, floors, areas and the two land-use
            // descriptions.
            Paragraph p = _section2.AddParagraph();
            p.Format.SpaceBefore = "1.5cm";

            Table t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "1cm";
            t.Rows.Height = "0.68cm";

            t.AddColumn("1.32cm");
            t.AddColumn("1.64cm");
            t.AddColumn("2.85cm");
            t.AddColumn("2.60cm");
            t.AddColumn("2.33cm");
            t.AddColumn("2.67cm");
            t.AddColumn("2.70cm");
            t.AddColumn("2.86cm");

            // All four rows are created before any data is written, so the grid has the same
            // height with zero to four buildings.
            for (int j = 0; j < 4; j++)
            {
                t.AddRow();
            }

            if (_prop.BLD.Count != 0)
            {
                // size is the smaller of the count and 4, so six buildings fill rows 0 to 3 and
                // the last two are not printed.
                int size = _prop.BLD.Count >= 4 ? 4 : _prop.BLD.Count;

                for (int i = 0; i < size; i++)
                {
                    BLD bld = _prop.BLD.ElementAt(i);

                    // val comes from LUT_LAND_USE for the above-ground description, and underVal
                    // from LUT_LAND_USE1 for the underground column.
                    string val = bld.LUT_LAND_USE != null
                        ? bld.LUT_LAND_USE.land_use_descr
                        : string.Empty;
                    string underVal = bld.LUT_LAND_USE1 != null
                        ? bld.LUT_LAND_USE1.land_use_descr
                        : string.Empty;

                    Row r1 = t.Rows[i];
                    r1.Cells[1].AddText(bld.year, "", false).Format.Alignment = ParagraphAlignment.Center;//age
                    r1.Cells[2].AddText(bld.tot_floors, "", false).Format.Alignment = ParagraphAlignment.Center;//number of floors
                    r1.Cells[3].AddText(bld.area_floors?.ToString(DECIMAL_FORMAT) ?? string.Empty, "", false).Format.Alignment = ParagraphAlignment.Center;//actual area
                    r1.Cells[4].AddText(val, "", false).Format.Alignment = ParagraphAlignment.Center;//description
                    r1.Cells[5].AddText(bld.tot_floors_under, "", false).Format.Alignment = ParagraphAlignment.Center;//number of under floors
                    r1.Cells[6].AddText(bld.area_under?.ToString(DECIMAL_FORMAT) ?? string.Empty, "", false).Format.Alignment = ParagraphAlignment.Center;//under area
                    r1.Cells[7].AddText(underVal, "", false).Format.Alignment = ParagraphAlignment.Center;//underground description
                }
            }
        }

        /// <summary>
        /// Add property sub propeties details
        /// </summary>
        protected virtual void AddSubProp()
        {
            // Writes the first subproperty's tick boxes, fraction and detail row. Data appears
            // only when SUBPROP has entries and BLD is empty, so buildings take precedence.
            Table t1 = _section2.AddTable();
            t1.Format.SpaceBefore = "3.5mm";
            t1.Rows.VerticalAlignment = VerticalAlignment.Center;
            t1.Rows.LeftIndent = "2.59cm";

            // The eleven columns alternate 1.55cm and 1.54cm. Land-use ticks use only the even
            // columns.
            string width1 = "1.55cm", width2 = "1.54cm";
            t1.AddColumn(width1);
            t1.AddColumn(width2);
            t1.AddColumn(width1);
            t1.AddColumn(width2);
            t1.AddColumn(width1);
            t1.AddColumn(width2);
            t1.AddColumn(width1);
            t1.AddColumn(width2);
            t1.AddColumn(width1);
            t1.AddColumn(width2);
            t1.AddColumn(width1);

            Row rNul1 = t1.AddRow();
            rNul1.Height = "0.46cm";
            // MergeRight = 10 joins all eleven cells, so the tick paragraph can be placed by
            // indent alone.
            rNul1.Cells[0].MergeRight = 10;

            Row rEmp1 = t1.AddRow();
            rEmp1.Height = "0.71cm";

            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                Paragraph parImg = rNul1.Cells[0].AddParagraph();

                // With only is_hor set, one tick is drawn at 14.52cm. With only IsVertical set, it
                // is drawn at 16.57cm. With both, two ticks are drawn. With neither, no tick is
                // drawn.
                if (_prop.SUBPROP.First().is_hor && !_prop.SUBPROP.First().IsVertical)
                {
                    Image img = parImg.AddImage(images[3]);
                    parImg.Format.LeftIndent = "14.52cm";
                    img.WrapFormat.Style = WrapStyle.Through;
                    img.Height = "0.21cm";
                    img.Width = "0.26cm";
                }

                if (!_prop.SUBPROP.First().is_hor && _prop.SUBPROP.First().IsVertical)
                {
                    Image img = parImg.AddImage(images[3]);
                    parImg.Format.LeftIndent = "16.57cm";
                    img.WrapFormat.Style = WrapStyle.Through;
                    img.Height = "0.21cm";
                    img.Width = "0.26cm";
                }

                if (_prop.SUBPROP.First().is_hor && _prop.SUBPROP.First().IsVertical)
                {
                    // When both flags are set, two images sit on one line. Exact height and zero
                    // padding stop them from making the row taller.
                    rNul1.HeightRule = RowHeightRule.Exactly;
                    rNul1.TopPadding = rNul1.BottomPadding = 0;

                    Image img = parImg.AddImage(images[3]);
                    parImg.Format.LeftIndent = "14.50cm";
                    img.WrapFormat.Style = WrapStyle.Through;
                    img.Height = "0.21cm";
                    img.Width = "0.26cm";
                    // The 14 spaces put the second tick on the next box along the same line.
                    parImg.AddSpace(14);
                    Image img2 = parImg.AddImage(images[3]);
                    img2.WrapFormat.Style = WrapStyle.Through;
                    img2.Height = "0.21cm";
                    img2.Width = "0.26cm";
                }

                int cellNum;
                // Positions 1 to 6 map to cells 0, 2, 4, 6, 8 and 10, so position 3 becomes cell
                // 4. Any other value gives -1, and no tick is drawn.
                switch (_prop.SUBPROP.First().GetLandUseDocTablePosition())
                {
                    case 1:
                        cellNum = 0;
                        break;
                    case 2:
                        cellNum = 2;
                        break;
                    case 3:
                        cellNum = 4;
                        break;
                    case 4:
                        cellNum = 6;
                        break;
                    case 5:
                        cellNum = 8;
                        break;
                    case 6:
                        cellNum = 10;
                        break;
                    default:
                        cellNum = -1;
                        break;
                }

                if (cellNum != -1 && _prop.BLD.Count == 0)
                {
                    Paragraph p = rEmp1.Cells[cellNum].AddParagraph();
                    p.Format.LeftIndent = "0.65cm";
                    Image im = p.AddImage(images[3]);
                    im.WrapFormat.Style = WrapStyle.Through;
                    im.Height = "0.21cm";
                    im.Width = "0.26cm";
                }
            }

            // A single 1cm cell at 17.5cm with an exact 0.4cm height holds the fraction text.
            Table t2 = _section2.AddTable();
            t2.Format.SpaceBefore = "5mm";
            t2.AddColumn("1cm");

            Row rEmp2 = t2.AddRow();
            rEmp2.Height = "0.4cm";
            rEmp2.HeightRule = RowHeightRule.Exactly;

            t2.Rows.LeftIndent = "17.5cm";

            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                // A fraction of "0" is shown as an empty cell instead of the digit.
                string val = _prop.SUBPROP.First().FractionHorizonalAndVertical.Equals("0") ? string.Empty : _prop.SUBPROP.First().FractionHorizonalAndVertical;
                rEmp2.Cells[0].AddText(val, "", false);
            }

            // Five bordered columns at 2.63cm for apt_vert, floor, apt_num, area and year of the
            // first subproperty. The 1.59cm row height is set for every row.
            Table t3 = _section2.AddTable();
            t3.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t3.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t3.LeftPadding = t3.RightPadding = 0;
            t3.Rows.LeftIndent = "2.63cm";
            t3.Rows.Height = "1.59cm";
            t3.Format.SpaceAfter = "3mm";

            t3.AddColumn("2.77cm");
            t3.AddColumn("2.79cm");
            t3.AddColumn("3.27cm");
            t3.AddColumn("3cm");
            t3.AddColumn("2.80cm");

            Row r1 = t3.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                SUBPROP subprop = _prop.SUBPROP.First();

                r1.Cells[0].AddText(subprop.apt_vert, "", false).Format.Alignment = ParagraphAlignment.Center;
                r1.Cells[1].AddText(subprop.floor, "", false).Format.Alignment = ParagraphAlignment.Center;
                r1.Cells[2].AddText(subprop.apt_num, "", false).Format.Alignment = ParagraphAlignment.Center;
                r1.Cells[3].AddText(subprop.area?.ToString(DECIMAL_FORMAT) ?? string.Empty, "", false).Format.Alignment = ParagraphAlignment.Center;
                r1.Cells[4].AddText(subprop.year, "", false).Format.Alignment = ParagraphAlignment.Center;
            }
        }

        /// <summary>
        /// Add property followup of sub propeties
        /// </summary>
        protected virtual void AddFollowup()
        {
            // The gap is 1.5mm when the subproperty block was filled and 0.8mm otherwise, using
            // the same test as AddSubProp.
            Paragraph p1 = _section2.AddParagraph();
            p1.Format.SpaceBefore = _prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0 ? "1.5mm" : "0.8mm";

            string width = "0.78cm", width1 = "2.31cm";

            // Twelve columns form two groups of tick boxes, one for each follow-up entry, with a
            // 0.20cm gap column at index 5 between them.
            Table tFol = _section2.AddTable();
            tFol.Rows.LeftIndent = "3.36cm";
            tFol.Rows.VerticalAlignment = VerticalAlignment.Center;

            tFol.AddColumn(width);
            tFol.AddColumn(width1);
            tFol.AddColumn(width);
            tFol.AddColumn(width1);
            tFol.AddColumn(width);
            tFol.AddColumn("0.20cm");
            tFol.AddColumn(width1);
            tFol.AddColumn(width);
            tFol.AddColumn(width1);
            tFol.AddColumn(width);
            tFol.AddColumn(width1);
            tFol.AddColumn(width);

            Row r1 = tFol.AddRow();

            Paragraph rNul1 = _section2.AddParagraph();
            rNul1.Format.SpaceBefore = "0.5cm";

            Table tFol2 = _section2.AddTable();
            tFol2.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            tFol2.Rows.LeftIndent = "3.36cm";
            tFol2.Rows.VerticalAlignment = VerticalAlignment.Center;
            tFol2.LeftPadding = tFol2.RightPadding = 0;

            width1 = "2.30cm";
            tFol2.AddColumn(width1);
            tFol2.AddColumn(width1);
            tFol2.AddColumn(width1);
            tFol2.AddColumn("2.60cm");
            tFol2.AddColumn(width1);
            tFol2.AddColumn(width1);
            tFol2.AddColumn("2.50cm");

            Row rFol2 = tFol2.AddRow();

            // Unlike AddSubProp, this does not check BLD. Follow-ups of the first subproperty
            // print whenever SUBPROP has entries.
            if (_prop.SUBPROP != null && _prop.SUBPROP.Count != 0)
            {
                SUBPROP sup = _prop.SUBPROP.First();
                // At most two follow-ups are printed. j picks both the tick group and the data
                // cells.
                for (int j = 0; j < sup.FOLLOWUP.Count && j < 2; j++)
                {
                    FOLLOWUP foll = sup.FOLLOWUP.ElementAt(j);
                    int cellNum = -1;
                    if (foll.LUT_LAND_USE != null)
                    {
                        string val = foll.LUT_LAND_USE.land_use_descr;
                        // The description is matched without regard to case against three labels.
                        // Any other text gives no tick, but the floor, number and area are still
                        // written.
                        if (string.Compare(val, "Αποθήκη", ignoreCase: true) == 0)
                        {
                            // The first entry uses cells 0, 2 and 4. The second uses cells 7, 9
                            // and 11, which skips the gap column.
                            cellNum = j == 0 ? 0 : 7;
                        }
                        else if (string.Compare(val, "Θέση Στάθμευσης", ignoreCase: true) == 0)
                        {
                            cellNum = j == 0 ? 2 : 9;
                        }
                        else if (string.Compare(val, "Άλλος χώρος", ignoreCase: true) == 0)
                        {
                            cellNum = j == 0 ? 4 : 11;
                        }
                    }

                    if (cellNum != -1)
                    {
                        Paragraph par = r1.Cells[cellNum].AddParagraph();
                        Image img = par.AddImage(images[3]);
                        par.Format.Alignment = ParagraphAlignment.Center;
                        img.WrapFormat.Style = WrapStyle.Through;
                        img.Height = "0.21cm";
                        img.Width = "0.26cm";
                    }

                    // The data cells start at 4*j, so entry 0 fills cells 0 to 2 and entry 1 fills
                    // cells 4 to 6. Cell 3 stays empty between them.
                    rFol2.Cells[4 * j].AddText(foll.floor, "", false).Format.Alignment = ParagraphAlignment.Center;
                    rFol2.Cells[4 * j + 1].AddText(foll.area_num, "", false).Format.Alignment = ParagraphAlignment.Center;
                    rFol2.Cells[4 * j + 2].AddText(foll.area?.ToString(DECIMAL_FORMAT) ?? string.Empty, "", false).Format.Alignment = ParagraphAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Add property right type
        /// </summary>
        protected virtual void AddRights()
        {
            // Writes the right-type tick, the fraction and the text. The gap above grows from
            // 9.6mm to 10.6mm only when the printed subproperty has both is_hor and IsVertical.
            Paragraph p = _section2.AddParagraph();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                p.Format.SpaceBefore = _prop.SUBPROP.First().is_hor && _prop.SUBPROP.First().IsVertical ? "10.6mm" : "9.6mm";
            }
            else
            {
                p.Format.SpaceBefore = "9.6mm";
            }

            Table t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.LeftPadding = t.RightPadding = 0;
            // Seven columns at 4.58cm. The four tick boxes are the 1.19cm columns at indices 0, 2,
            // 4 and 6.
            t.Rows.LeftIndent = "4.58cm";

            string width = "1.19cm";
            t.AddColumn(width);
            t.AddColumn("3.53cm");
            t.AddColumn(width);
            t.AddColumn("3.57cm");
            t.AddColumn(width);
            t.AddColumn("3.55cm");
            t.AddColumn(width);

            Row r1 = t.AddRow();
            if (_prop.LUT_RIGHT_TYPE != null)
            {
                int index;
                // An id of "0" to "3" maps to cell twice its value, so "2" becomes cell 4. Any
                // other id, or a missing lookup, draws no tick.
                switch (_prop.LUT_RIGHT_TYPE.right_type_id)
                {
                    case "0": index = 0; break;
                    case "1": index = 2; break;
                    case "2": index = 4; break;
                    case "3": index = 6; break;
                    default: index = -1; break;
                }
                if (index != -1)
                {
                    p = r1.Cells[index].AddParagraph();
                    Image im = p.AddImage(images[3]);
                    p.Format.Alignment = ParagraphAlignment.Center;
                    im.WrapFormat.Style = WrapStyle.Through;
                    im.Height = "0.21cm";
                    im.Width = "0.26cm";
                }
            }

            // Cells 0 to 4 hold the formatted fraction at a 3.59cm indent, and cells 5 and 6 hold
            // the free text.
            Row r2 = t.AddRow();
            r2.Height = "0.88cm";
            r2.VerticalAlignment = VerticalAlignment.Center;
            r2.Cells[0].MergeRight = 4;

            p = r2.Cells[0].AddText(_prop.FormattedFraction, "6.96cm", false);
            p.Format.LeftIndent = "3.59cm";
            r2.Cells[5].MergeRight = 1;
            r2.Cells[5].AddText(_prop.text, "", false).Format.LeftIndent = "0.2mm";
        }

        /// <summary>
        /// Add property documents info
        /// </summary>
        protected virtual void AddDocs()
        {
            // Writes up to four documents into two tables with matching rows. Row j of the first
            // table holds a document's type, number, date, issuer and gazette, and row j of the
            // second holds its registry data.
            Paragraph p1 = _section2.AddParagraph();
            p1.Format.SpaceBefore = "7.2mm";

            Table t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            // With exact 0.46cm rows and zero padding, the rows keep their height and line up with
            // the printed lines whatever the text.
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.BottomPadding = t.TopPadding = 0;
            t.RightPadding = t.LeftPadding = 0;
            t.Rows.LeftIndent = "2.22cm";

            t.AddColumn("2.35cm");
            t.AddColumn("2.33cm");
            t.AddColumn("3.57cm");
            t.AddColumn("7.10cm");
            t.AddColumn("2.4cm");

            string rowHeight = "0.46cm";
            t.AddRow().Height = rowHeight;
            t.AddRow().Height = rowHeight;
            t.AddRow().Height = rowHeight;
            t.AddRow().Height = rowHeight;

            // A 2mm gap separates the two tables, which use the same 2.22cm indent and row height.
            p1 = _section2.AddParagraph();
            p1.Format.SpaceBefore = "2mm";

            Table t1 = _section2.AddTable();
            t1.Rows.VerticalAlignment = VerticalAlignment.Center;
            t1.Rows.HeightRule = RowHeightRule.Exactly;
            t1.BottomPadding = t1.TopPadding = 0;
            t1.RightPadding = t1.LeftPadding = 0;
            t1.Rows.LeftIndent = "2.22cm";

            t1.AddColumn("2.35cm");
            t1.AddColumn("1.18cm");
            t1.AddColumn("2.21cm");
            t1.AddColumn("2.21cm");
            t1.AddColumn("2.20cm");
            t1.AddColumn("5.24cm");
            t1.AddColumn("2.4cm");

            t1.AddRow().Height = rowHeight;
            t1.AddRow().Height = rowHeight;
            t1.AddRow().Height = rowHeight;
            t1.AddRow().Height = rowHeight;

            // Four rows exist in each table, so documents after the fourth are not printed.
            for (int j = 0; j < 4 && j < _prop.DOC.Count; j++)
            {
                DOC doc = _prop.DOC.ElementAt(j);
                string doctype = doc.LUT_DOC_TYPE != null ? doc.LUT_DOC_TYPE.doc_type_descr : string.Empty;

                t.Rows[j].Cells[0].AddText(doctype, "", false); //type
                t.Rows[j].Cells[1].AddText(doc.doc_num, "", false).Format.Alignment = ParagraphAlignment.Center; //document number
                t.Rows[j].Cells[2].AddText(doc.DocDate, "", false).Format.Alignment = ParagraphAlignment.Center; //date
                t.Rows[j].Cells[3].AddText(doc.doc_issuer_name, "", false); //issuer
                t.Rows[j].Cells[4].AddText(doc.govt_gaz, "", false).Format.Alignment = ParagraphAlignment.Center; //government gazette

                t1.Rows[j].Cells[0].AddText(doc.rgst_name, "", false); //registry name
                t1.Rows[j].Cells[1].AddText(doc.rgst_vol, string.Empty, true).Format.Alignment = ParagraphAlignment.Center; //registry volume
                t1.Rows[j].Cells[2].AddText(doc.rgst_num, "", false); //registry number
                t1.Rows[j].Cells[3].AddText(doc.rgst_sheet, "", false).Format.Alignment = ParagraphAlignment.Center; //registry sheet
                t1.Rows[j].Cells[4].AddText(doc.DocRegistryDate, "", false).Format.Alignment = ParagraphAlignment.Center; //registry date
                // A missing ownership-way lookup passes null to AddText.
                t1.Rows[j].Cells[5].AddText(doc.LUT_WAYOWN?.wayown_descr, "", false); //type of title
                t1.Rows[j].Cells[6].AddText(doc.FormattedFraction, "", false).Format.Alignment = ParagraphAlignment.Center; //ownership
            }
        }

        /// <summary>
        /// Add property other documents info
        /// </summary>
        protected virtual void AddDocOthers()
        {
            // A tick is drawn only when isAdversePossession has a value: at 7.65cm for false and
            // at 15.55cm for true. The extra 0.15cm SpaceAfter is added only in those cases.
            Paragraph p = _section2.AddParagraph();
            p.Format.SpaceBefore = "1.8mm";
            if (_prop.isAdversePossession.HasValue)
            {
                Image im = p.AddImage(images[3]);
                p.Format.LeftIndent = !_prop.isAdversePossession.Value ? "7.65cm" : "15.55cm";
                im.WrapFormat.Style = WrapStyle.Through;
                im.Height = "0.21cm";
                im.Width = "0.26cm";
                p.Format.SpaceAfter = "0.15cm";
            }

            // Two 8.88cm columns separated by a 0.64cm gap hold up to eight other documents, four
            // in each column.
            Table t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "1.62cm";

            t.AddColumn("8.88cm");
            t.AddColumn("0.64cm");
            t.AddColumn("8.88cm");

            t.AddRow().Height = "0.40cm";
            t.AddRow().Height = "0.43cm";
            t.AddRow().Height = "0.5cm";
            t.AddRow().Height = "0.5cm";

            // Entries 0 to 3 go down column 0, and entries 4 to 7 go down column 2 in rows j-4, so
            // entry 5 lands in row 1 of column 2.
            for (int j = 0; j < 8 && j < _prop.DOC_OTHER.Count; j++)
            {
                DOC_OTHER doc = _prop.DOC_OTHER.ElementAt(j);
                // A description that is not blank wins. Otherwise the document-type lookup text is
                // used, or an empty string when there is no lookup.
                string doctype = string.IsNullOrWhiteSpace(doc.description)
                    ? doc.LUT_DOC_TYPE != null ? doc.LUT_DOC_TYPE.doc_type_descr : string.Empty
                    : doc.description;

                if (j < 4)
                {
                    t.Rows[j].Cells[0].AddText(doctype, "", false);
                }
                else
                {
                    t.Rows[j - 4].Cells[2].AddText(doctype, "", false);
                }
            }

            // Prints the second page's number at the foot of this page's flow.
            p = _section2.AddParagraph();
            FormatPageCountParagraph(p, "0.3cm");
        }

        /// <summary>
        /// Add the location of property
        /// </summary>
        private void AddPropLocation()
        {
            // A new section, and so a new page, with images[2] as the background for location,
            // neighbour, map and co-owner data.
            _section3 = _doc.AddSection();
            Image imgAcro = _section3.AddImage(images[2]);
            imgAcro.LockAspectRatio = true;
            imgAcro.WrapFormat.Style = WrapStyle.Through;
            imgAcro.Top = ShapePosition.Top;
            imgAcro.Left = ShapePosition.Left;

            Paragraph parEmp = _section3.AddParagraph();
            parEmp.Format.SpaceBefore = "36mm";

            // A one-column table at 180mm acts as a tick slot. The exact 0.22cm row just fits the
            // 0.21cm tick without changing the spacing below.
            Table t = _section3.AddTable();
            t.Rows.LeftIndent = "180mm";
            t.AddColumn();

            Row r1 = t.AddRow();
            r1.HeightRule = RowHeightRule.Exactly;
            r1.Height = "0.22cm";

            if (_prop.TOPOGRAFIKO != null)
            {
                Image img = r1.Cells[0].AddParagraph().AddImage(images[3]);
                img.WrapFormat.Style = WrapStyle.Through;
                img.Height = "0.21cm";
                img.Width = "0.26cm";
            }

            t = _section3.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.LeftPadding = t.RightPadding = 0;
            t.Format.SpaceBefore = "5mm";
            t.Rows.LeftIndent = "4.31cm";

            t.AddColumn("2.04cm");
            t.AddColumn("3.97cm");
            t.AddColumn("2.24cm");

            Row r2 = t.AddRow();
            // A missing TOPOGRAFIKO leaves both year and area empty, while the row is still added.
            string year = _prop.TOPOGRAFIKO?.year ?? string.Empty;
            string area = _prop.TOPOGRAFIKO?.area?.ToString(DECIMAL_FORMAT) ?? string.Empty;
            r2.Cells[0].AddText(year, "", false);
            r2.Cells[2].AddText(area, "", false);

            Paragraph parEmp1 = _section3.AddParagraph();
            parEmp1.Format.SpaceBefore = "10mm";

            t = _section3.AddTable();
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.Rows.LeftIndent = "180mm";
            t.AddColumn();

            Row r1_1 = t.AddRow();
            r1_1.HeightRule = RowHeightRule.Exactly;
            r1_1.Height = "0.22cm";

            if (_prop.TOPO_OTHER != null)
            {
                // t.Rows[0] is the row just added as r1_1, so the tick lands in this slot.
                Image img = t.Rows[0].Cells[0].AddParagraph().AddImage(images[3]);
                img.WrapFormat.Style = WrapStyle.Through;
                img.Height = "0.21cm";
                img.Width = "0.26cm";
            }

            // This row uses a 5.63cm indent, unlike the 4.31cm of the first year/area row, to
            // match where its boxes are printed.
            t = _section3.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.LeftPadding = t.RightPadding = 0;
            t.Format.SpaceBefore = "3.9mm";
            t.Rows.LeftIndent = "5.63cm";

            t.AddColumn("2.04cm");
            t.AddColumn("3.97cm");
            t.AddColumn("2.24cm");

            Row r2_1 = t.AddRow();
            string year1 = _prop.TOPO_OTHER?.year ?? string.Empty;
            string area1 = _prop.TOPO_OTHER?.area?.ToString(DECIMAL_FORMAT) ?? string.Empty;
            r2_1.Cells[0].AddText(year1, "", false);
            r2_1.Cells[2].AddText(area1, "", false);

            Paragraph parEmp2 = _section3.AddParagraph();
            // The negative SpaceBefore pulls the next tick slot up by 2.6mm so that it sits on its
            // box.
            parEmp2.Format.SpaceBefore = "-2.6mm";

            t = _section3.AddTable();
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.Rows.LeftIndent = "180mm";
            t.AddColumn();

            Row r1_2 = t.AddRow();
            r1_2.HeightRule = RowHeightRule.Exactly;
            r1_2.Height = "0.22cm";

            // The tick is drawn only when wms equals true.
            if (_prop.wms == true)
            {
                Image img = t.Rows[0].Cells[0].AddParagraph().AddImage(images[3]);
                img.WrapFormat.Style = WrapStyle.Through;
                img.Height = "0.21cm";
                img.Width = "0.26cm";
            }

            Paragraph parEmpBl = _section3.AddParagraph();
            parEmpBl.Format.SpaceBefore = "-0.5mm";

            t = _section3.AddTable();
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.Rows.LeftIndent = "180mm";
            t.AddColumn();

            Row r1_3 = t.AddRow();
            r1_3.HeightRule = RowHeightRule.Exactly;
            r1_3.Height = "0.22cm";

            // The GPS tick appears when at least one GPS point exists.
            if (_prop.GPS != null && _prop.GPS.Count != 0)
            {
                Image img = t.Rows[0].Cells[0].AddParagraph().AddImage(images[3]);
                img.WrapFormat.Style = WrapStyle.Through;
                img.Height = "0.21cm";
                img.Width = "0.26cm";
            }

            Paragraph parEmpBl1 = _section3.AddParagraph();
            parEmpBl1.Format.SpaceBefore = "4.5mm";

            t = _section3.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "4.17cm";

            t.AddColumn("6.46cm");
            t.AddColumn("6.46cm");

            // Two rows are always added, so at most two GPS points are printed.
            t.AddRow().Height = "0.6cm";
            t.AddRow().Height = "0.6cm";

            if (_prop.GPS != null && _prop.GPS.Count != 0)
            {
                for (int i = 0; i < _prop.GPS.Count && i < 2; i++)
                {
                    // Each coordinate is converted with Convert.ToInt32 and printed as a whole
                    // number.
                    int x = Convert.ToInt32(_prop.GPS.ElementAt(i).x);
                    int y = Convert.ToInt32(_prop.GPS.ElementAt(i).y);

                    t.Rows[i].Cells[0].AddText(Convert.ToString(x), "", false).Format.Alignment = ParagraphAlignment.Center;
                    t.Rows[i].Cells[1].AddText(Convert.ToString(y), "", false).Format.Alignment = ParagraphAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Add property's info about neigbors
        /// </summary>
        private void AddAdditionalInfo()
        {
            // Writes up to three neighbours, numbered 1 to 3, into three fixed rows, and the total
            // number of neighbours into the last cell of row 2.
            Paragraph p = _section3.AddParagraph();
            p.Format.SpaceAfter = "16.1mm";

            Table t = _section3.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            t.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            t.LeftPadding = t.RightPadding = 0;
            t.Rows.LeftIndent = "0.99cm";

            t.AddColumn("1.10cm");
            t.AddColumn("9.27cm");
            t.AddColumn("6.2cm");
            t.AddColumn("2.37cm");

            for (int j = 0; j < 3; j++)
            {
                t.AddRow().Height = "0.71cm";
            }

            if (_prop.NEIGHBOR != null)
            {
                for (int i = 0; i < _prop.NEIGHBOR.Count && i < 3; i++)
                {
                    t.Rows[i].Cells[0].AddText(Convert.ToString(i + 1), "", false).Format.Alignment = ParagraphAlignment.Center;
                    t.Rows[i].Cells[1].AddText(_prop.NEIGHBOR.ElementAt(i).neighbor_surname, "", false).Format.Alignment = ParagraphAlignment.Center;
                    t.Rows[i].Cells[2].AddText(_prop.NEIGHBOR.ElementAt(i).neighbor_name, "", false).Format.Alignment = ParagraphAlignment.Center;
                }
                // The count covers all neighbours, so with five neighbours rows 1 to 3 are filled
                // and "5" is printed. With a non-null empty list it prints "0".
                t.Rows[2].Cells[3].AddText(Convert.ToString(_prop.NEIGHBOR.Count), "", false).Format.Alignment = ParagraphAlignment.Center;
            }
        }

        /// <summary>
        /// Add property's image
        /// </summary>
        private void AddMapImage()
        {
            // Draws the property map as an image when _prop.Map is set. Without a map, the
            // paragraph stays empty and AddCoownersAndComments adds a larger gap.
            Paragraph p = _section3.AddParagraph();
            EvsazaCreator creator = new EvsazaCreator();
            p.Format.LeftIndent = "7.7mm";
            p.Format.SpaceBefore = "6.2mm";

            if (_prop.Map != null)
            {
                try
                {
                    // The map is drawn in an off-screen MapBox of 687 by 262 pixels. The layers
                    // are copied into it, and it is zoomed to the property map's envelope.
                    MapBox map = new MapBox
                    {
                        Width = 687,
                        Height = 262
                    };

                    _prop.Map.BackgroundLayer.ToList().ForEach(delegate (ILayer layer) { map.Map.BackgroundLayer.Add(layer); });
                    _prop.Map.Layers.ToList().ForEach(delegate (ILayer layer) { map.Map.Layers.Add(layer); });
                    map.Map.ZoomToBox(_prop.Map.Envelope);
                    // Only the centre is transformed. The unconverted width and height are then
                    // applied around it, so with W=400 the new envelope runs from centre.X-200 to
                    // centre.X+200.
                    var center = Transformations.GetInstance.GoogleMercator2Egsa.MathTransform.Transform(map.Map.Envelope.Centre);
                    var W = map.Map.Envelope.Width;
                    var H = map.Map.Envelope.Height;
                    var MAX = new Coordinate(center.X + W / 2, center.Y + H / 2);
                    var MIN = new Coordinate(center.X - (W / 2), center.Y - (H / 2));
                    Envelope evsazaEnv = new Envelope(MAX, MIN);
                    // The default is a blank bitmap 25 pixels taller than the map. It is kept when
                    // there are no layers or the envelope has no width, so a blank image is still
                    // added.
                    Bitmap evsazaImage = new Bitmap(map.Width, map.Height + 25);
                    if (map.Map.Layers.Count > 0 || map.Map.BackgroundLayer.Count > 0)
                    {
                        Bitmap resBitmp = (Bitmap)map.Map.GetMap();
                        float gridSize = (float)MigraDocUtilities.CalculateGridSize(map.Map.Envelope.Width);
                        // The grid image is made only when MinX is below MaxX, which skips an
                        // envelope of zero width.
                        if ((float)map.Map.Envelope.MinX < (float)map.Map.Envelope.MaxX)
                        {
                            evsazaImage = creator.createEvsaza((float)evsazaEnv.MinX, (float)evsazaEnv.MinY, (float)evsazaEnv.MaxX, (float)evsazaEnv.MaxY, gridSize, resBitmp, 10, new System.Drawing.Font("Arial", 11f), 10, TextDirection.Parallel);
                        }
                    }

                    p.AddCustomImage(evsazaImage);
                }
                catch (Exception ex)
                {
                    Messages.ImageSaveError("addMapImage: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Add property's coowners and comments
        /// </summary>
        private void AddCoownersAndComments()
        {
            Paragraph p2 = _section3.AddParagraph();
            // Without a map, the 7.61cm gap takes the map image's place, so the co-owner table
            // keeps its position.
            p2.Format.SpaceBefore = _prop.Map != null ? "2.9mm" : "7.61cm";

            Table t = _section3.AddTable();
            t.Rows.LeftIndent = "0.99cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.Rows.VerticalAlignment = VerticalAlignment.Bottom;

            t.AddColumn("1.08cm");
            t.AddColumn("6.87cm");
            t.AddColumn("5.49cm");
            t.AddColumn("5.53cm");

            t.AddRow().Height = "0.71cm";
            t.AddRow().Height = "0.71cm";
            t.AddRow().Height = "0.71cm";
            t.AddRow().Height = "0.71cm";

            // Four exact-height rows exist, so at most four co-owners are printed, numbered from
            // 1.
            for (int i = 0; i < _prop.COOWNER.Count && i < 4; i++)
            {
                t.Rows[i].Cells[0].AddText(Convert.ToString(i + 1), "", false).Format.Alignment = ParagraphAlignment.Center;
                t.Rows[i].Cells[1].AddText(_prop.COOWNER.ElementAt(i).coowner_surname, "", false).Format.Alignment = ParagraphAlignment.Center;
                t.Rows[i].Cells[2].AddText(_prop.COOWNER.ElementAt(i).coowner_name, "", false).Format.Alignment = ParagraphAlignment.Center;
                t.Rows[i].Cells[3].AddText(_prop.COOWNER.ElementAt(i).coowner_f_name, "", false).Format.Alignment = ParagraphAlignment.Center;
            }

            Paragraph p3 = _section3.AddParagraph();
            p3.Format.SpaceAfter = "3mm";

            //COMMENTS
            Table t1 = _section3.AddTable();
            t1.Rows.VerticalAlignment = VerticalAlignment.Top;
            t1.Rows.HeightRule = RowHeightRule.Exactly;
            t1.Rows.LeftIndent = "0.99cm";

            t1.AddColumn("18.92cm");

            // The comment row keeps its exact 1.35cm height whatever the length of the comment.
            t1.AddRow().Height = "1.35cm";

            t1.Rows[0].Cells[0].AddText(_prop.comment, string.Empty, true).Format.Alignment = ParagraphAlignment.Left;

            // Prints the third page's number.
            Paragraph pageCount = _section3.AddParagraph();
            FormatPageCountParagraph(pageCount, "0.25cm");
        }
        #endregion

        /// <summary>
        /// Add a table from given coordinates.
        /// </summary>
        /// <param name="layerName"></param>
        /// <param name="tableTitle"></param>
        private void AddCoordTable(LayerNames layerName, string tableTitle)
        {
            // Adds one page with a numbered coordinate table and the area of the given layer,
            // followed by a page number placed near the bottom.
            var tableTopSpace = 0.5;   // Top space of the table - <tableTopSpace>cm
            var tableBodySpace = 0.5;  // Space between main body and coordinate table - <tableBodySpace>cm
            var tableRowHeight = 0.4;  // Table row height is 0.4cm

            // The coordinates and the area both come from the property for the given layer.
            var coords = _prop.GetShapeCoordinates(layerName);

            var embados = _prop.CalculateArea(layerName);
            // With null or empty coordinates, no section is added and no page number is used up.
            if (coords != null && coords.Any())
            {
                var section = _doc.AddSection();

                var title = section.AddParagraph();
                title.Format.Alignment = ParagraphAlignment.Center;
                title.Format.Font.Bold = true;
                title.Format.SpaceBefore = Unit.FromCentimeter(tableTopSpace);
                title.AddText(tableTitle);
                title.Format.SpaceAfter = Unit.FromCentimeter(tableBodySpace);

                var table = section.AddTable();
                // KeepTogether keeps the table on one page where it fits. HeadingFormat repeats
                // the header row if the table still breaks.
                table.KeepTogether = true;
                // The counter column takes the default width, and X and Y get 3cm each.
                table.AddColumn();
                table.AddColumn("3cm");
                table.AddColumn("3cm");
                table.Rows.Alignment = RowAlignment.Center;
                table.Rows.VerticalAlignment = VerticalAlignment.Center;
                table.Rows.Height = Unit.FromCentimeter(tableRowHeight);
                table.Rows.HeightRule = RowHeightRule.Exactly;
                table.Format.Alignment = ParagraphAlignment.Center;
                table.Borders.Color = Colors.Black;
                table.Rows.LeftIndent = "13.5mm";

                Row row1 = table.AddRow();
                row1.HeadingFormat = true;
                row1.Cells[0].AddParagraph("A/A").Format.Font.Bold = true;
                row1.Cells[1].AddParagraph("X").Format.Font.Bold = true;
                row1.Cells[2].AddParagraph("Y").Format.Font.Bold = true;
                var countID = 0;

                foreach (var coordinateOfLine in coords)
                {
                    var row = table.AddRow();
                    // The counter is incremented before use, so rows are numbered 1, 2, 3 in the
                    // order the coordinates arrive.
                    row.Cells[0].AddParagraph(string.Empty + ++countID);
                    row.Cells[1].AddParagraph(coordinateOfLine.X.ToString(COORD_DECIMAL_FORMAT));
                    row.Cells[2].AddParagraph(coordinateOfLine.Y.ToString(COORD_DECIMAL_FORMAT));
                }

                if (coords.Count() > 0)
                {
                    Row row1_2 = table.AddRow();
                    row1_2.Cells[0].AddParagraph("ΕΜΒΑΔΟΝ");
                    row1_2.Cells[1].MergeRight = 1;
                    // A negative area prints "0 τ.μ". Otherwise the area is printed with two
                    // decimals across the merged X and Y cells.
                    row1_2.Cells[1].AddText(embados >= 0 ? embados.ToString(DECIMAL_FORMAT) : "0 τ.μ", "", false);
                }

                // Space until the paragraph where the page number is printed:
                // page height minus the table rows and the spaces above the table
                var rowOffset = 0.4;
                // The row count includes the header and area rows. With 10 points there are 12
                // rows, so 12*0.4+0.5+0.5+0.4 = 6.2cm, and on a 29.7cm page the gap becomes
                // 29.7-6.2-1.7 = 21.8cm.
                var offsetY = table.Rows.Count * table.Rows.Height.Centimeter + tableTopSpace + tableBodySpace + rowOffset;
                // At 67 or more rows the result is negative. It is also formatted with the current
                // culture's decimal separator before "cm" is added.
                var spaceCoords = _doc.DefaultPageSetup.PageHeight.Centimeter - offsetY - 1.7;

                title = section.AddParagraph();
                FormatPageCountParagraph(title, spaceCoords.ToString() + "cm");
            }
        }

        /// <summary>
        /// Right-aligns the next page number with a 1cm right indent. An empty spaceBefore leaves
        /// the paragraph's existing spacing unchanged.
        /// </summary>
        protected virtual void FormatPageCountParagraph(Paragraph par, string spaceBefore)
        {
            if (!string.IsNullOrEmpty(spaceBefore))
            {
                par.Format.SpaceBefore = spaceBefore;
            }
            par.Format.Alignment = ParagraphAlignment.Right;
            par.Format.RightIndent = "1cm";
            // Every call uses up one number, so page numbers follow the order of these calls, not
            // the rendered page order.
            par.AddText(GetPageCount());
        }

        protected virtual string GetPageCount()
        {
            // Post-increment returns the current value and then advances it, so successive calls
            // give "1", "2", "3".
            return (_pageCount++).ToString();
        }

        /// <summary>
        /// An empty hook called by AddBen before the address tables. Subclasses can override it to
        /// adjust the address placement.
        /// </summary>
        protected virtual void ModifyBenAddressPlacement()
        {
        }

        protected virtual string GetOtherContactInfoGeneralPlacement()
        {
            // The default gap above the contact-info tick, used by AddOtherContactInfo.
            return "11.5mm";
        }

        protected virtual string GetOtherContactInfoSpaceBeforePlacement()
        {
            // The default gap above the alternative email line.
            return "2.2mm";
        }

        protected virtual string GetContactInfoSpaceAfterPlacement()
        {
            // The default gap after the alternative email, before the contact tables.
            return "13mm";
        }

        protected virtual string NbrOfDocumentsSpaceBeforePlacement()
        {
            // The default gap above the rights label and document-count line.
            return "1.2cm";
        }

        protected virtual string GetSection2Image()
        {
            // The default second-page background, used by AddOTA2 for each property.
            return images[1];
        }

        protected virtual string GetOta2SpaceBefore()
        {
            // The default gap above the second-page header, which overrides the parOta
            // SpaceBefore.
            return "0.60cm";
        }

        protected virtual string GetPropSpaceBefore()
        {
            // The default spacer height above the property address table.
            return "2.5cm";
        }
    }
}
