/*
 * Builds a single-page A4 receipt PDF from a group, a customer, an invoice and an invoice row,
 * then saves the file and opens it. GetDocument runs the steps in a fixed order: SetupDoc creates
 * the document and its one section, each Add step appends paragraphs and tables to that section
 * from top to bottom, and SaveDocument renders and writes the result. Page margins are zero, so
 * tables are placed by left indents or centred rows. AddSerialDateAndRowNumber also formats the
 * title paragraph that AddTitle leaves last.
 */
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using KtimaStatement.Classes;
using KtimaStatement.UIForms;
using Colors = MigraDocCore.DocumentObjectModel.Colors;
using Unit = MigraDocCore.DocumentObjectModel.Unit;
using Document = MigraDocCore.DocumentObjectModel.Document;
using Row = MigraDocCore.DocumentObjectModel.Tables.Row;
using Table = MigraDocCore.DocumentObjectModel.Tables.Table;

namespace KtimaStatement.Documents
{
    public class InvoiceDocument
    {
        /// <summary>
        /// Amounts print with two decimals in the current culture's format: 12.5 prints as 12.50.
        /// </summary>
        private const string FORMAT_STRING = "F2";
        private readonly GROUPS _group;
        private readonly frmInvoice.BenAsCustomer _customer;
        private readonly INVOICE _invoice;
        /// <summary>
        /// _row supplies only the series text in the serial table; _invoice gives the number, the
        /// date and every amount.
        /// </summary>
        private readonly INVOICE_ROW _row;
        /// <summary>
        /// Both stay null until SetupDoc runs, so every Add step and SaveDocument need it to run
        /// first.
        /// </summary>
        private Document _doc;
        private Section _section1;
        readonly Color TABLE_DEFAULT_COLOR = Colors.Black;

        public InvoiceDocument(GROUPS group, frmInvoice.BenAsCustomer customer, INVOICE invoice, INVOICE_ROW row)
        {
            this._group = group;
            this._customer = customer;
            this._invoice = invoice;
            this._row = row;
        }

        /// <summary>
        /// Each call starts a new Document in SetupDoc, so two calls produce two independent files.
        /// </summary>
        public void GetDocument(string docFilename)
        {
            SetupDoc();
            AddGroupInformation();
            AddTitle();
            AddSerialDateAndRowNumber();
            AddCustomerDetails();
            AddMainBody();
            AddSeal();
            SaveDocument(docFilename);
        }

        private void SetupDoc()
        {
            _doc = new Document();
            _doc.DefaultPageSetup.Orientation = Orientation.Portrait;
            _doc.DefaultPageSetup.PageFormat = PageFormat.A4;
            // With all four margins at zero, the indents below are measured from the paper edge.
            _doc.DefaultPageSetup.TopMargin = "0cm";
            _doc.DefaultPageSetup.BottomMargin = "0cm";
            _doc.DefaultPageSetup.LeftMargin = "0cm";
            _doc.DefaultPageSetup.RightMargin = "0cm";
            _doc.UseCmykColor = true;
            _section1 = _doc.AddSection();
        }

        private void AddGroupInformation()
        {
            // An empty paragraph with 1 cm after it pushes the group box down from the top edge.
            var space = _section1.AddParagraph();
            space.Format.SpaceAfter = "1cm";

            Table tab = _section1.AddTable();
            tab.Borders.Color = Colors.Black;
            // The 10 cm box indented 9.5 cm ends at 19.5 cm, the same right edge as the serial
            // table: 9 cm plus three 3.5 cm columns.
            tab.Rows.LeftIndent = Unit.FromCentimeter(9.5);
            tab.AddColumn(Unit.FromCentimeter(10));

            Row row = tab.AddRow();
            Paragraph par = row.Cells[0].AddParagraph();
            par.AddText(_group.group_name);
            par.AddLineBreak();
            par.AddText(_group.activity);
            par.AddLineBreak();
            par.AddText(_group.street_address);
            par.AddLineBreak();
            par.AddText("ΑΦΜ: " + _group.afm + "  ΔΟΥ: " + _group.doy);
        }

        private void AddTitle()
        {
            Paragraph title = _section1.AddParagraph();
            title.Format.SpaceBefore = "1cm";
            // The \n puts the subtitle on a second line of the same bold, centred paragraph.
            title.AddText("ΑΠΟΔΕΙΞΗ ΛΙΑΝΙΚΩΝ ΣΥΝΑΛΛΑΓΩΝ\n(ΓΙΑ ΤΗΝ ΠΑΡΟΧΗ ΥΠΗΡΕΣΙΩΝ)");
            title.Format.Font.Bold = true;
            title.Format.Font.Size = 12;
            title.Format.Alignment = ParagraphAlignment.Center;
        }

        private void AddSerialDateAndRowNumber()
        {
            // LastParagraph is the title from AddTitle, so this step must follow AddTitle directly
            // to get 1 cm between the title and the table.
            _section1.LastParagraph.Format.SpaceAfter = "1cm";

            Table tab = _section1.AddTable();
            tab.Borders.Color = Colors.Black;
            tab.LeftPadding = tab.RightPadding = "0cm";
            tab.Rows.LeftIndent = Unit.FromCentimeter(9);
            tab.AddColumn(Unit.FromCentimeter(3.5));
            tab.AddColumn(Unit.FromCentimeter(3.5));
            tab.AddColumn(Unit.FromCentimeter(3.5));

            Row head = tab.AddRow();
            head.VerticalAlignment = VerticalAlignment.Center;
            // Center align all cells in the first row
            head.Format.Alignment = ParagraphAlignment.Center;
            head.Cells[0].AddParagraph("Σειρά").Format.Font.Bold = true;
            head.Cells[1].AddParagraph("No").Format.Font.Bold = true;
            head.Cells[2].AddParagraph("ΗΜΕΡΟΜΗΝΙΑ").Format.Font.Bold = true;

            Row row = tab.AddRow();
            row.VerticalAlignment = VerticalAlignment.Center;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.Cells[0].AddParagraph(_row.row);
            row.Cells[1].AddParagraph(_invoice.serial.ToString());
            row.Cells[2].AddParagraph(_invoice.ShortDate);
        }

        private void AddCustomerDetails()
        {
            // The empty paragraph separates this table from the serial table above.
            _section1.AddParagraph();

            Table tab = _section1.AddTable();
            tab.Borders.Color = TABLE_DEFAULT_COLOR;
            tab.LeftPadding = "0";
            tab.RightPadding = "0";
            // Centred rows place the 18 cm table (3 + 8 + 3 + 4 cm) 1.5 cm from each side of the
            // 21 cm page.
            tab.Rows.Alignment = RowAlignment.Center;

            tab.AddColumn(Unit.FromCentimeter(3));
            tab.AddColumn(Unit.FromCentimeter(8));
            tab.AddColumn(Unit.FromCentimeter(3));
            tab.AddColumn(Unit.FromCentimeter(4));

            Row headRow = tab.AddRow();
            // MergeRight = 3 spans the heading across all four columns.
            headRow.Cells[0].MergeRight = 3;
            headRow.Cells[0].AddParagraph("ΣΤΟΙΧΕΙΑ ΠΕΛΑΤΗ").Format.Font.Bold = true;
            headRow.Format.Alignment = ParagraphAlignment.Center;

            Row row1 = tab.AddRow();
            var nameLabel = row1.Cells[0].AddParagraph("ΕΠΩΝΥΜΙΑ");
            nameLabel.Format.Font.Bold = true;
            nameLabel.Format.Alignment = ParagraphAlignment.Center;
            row1.Cells[1].AddParagraph(_customer.name + " " + _customer.surname).Format.LeftIndent = Unit.FromMillimeter(1);
            // The name cell spans columns 1 to 3, giving it 15 cm; the next two rows split that
            // space into a value, a label and a value.
            row1.Cells[1].MergeRight = 2;
            // Add second row
            Row row2 = tab.AddRow();
            var occupationLabel = row2.Cells[0].AddParagraph("ΕΠΑΓΓΕΛΜΑ");
            occupationLabel.Format.Font.Bold = true;
            occupationLabel.Format.Alignment = ParagraphAlignment.Center;

            row2.Cells[1].AddParagraph(_customer.Occupation).Format.LeftIndent = Unit.FromMillimeter(1);

            var afmLabel = row2.Cells[2].AddParagraph("ΑΦΜ");
            afmLabel.Format.Font.Bold = true;
            afmLabel.Format.Alignment = ParagraphAlignment.Center;

            row2.Cells[3].AddParagraph(_customer.afm).Format.Alignment = ParagraphAlignment.Center;

            // Add third row
            Row row3 = tab.AddRow();
            var addressLabel = row3.Cells[0].AddParagraph("ΔΙΕΥΘΥΝΣΗ");
            addressLabel.Format.Font.Bold = true;
            addressLabel.Format.Alignment = ParagraphAlignment.Center;

            row3.Cells[1].AddParagraph(_customer.ShortAddress).Format.LeftIndent = Unit.FromMillimeter(1);

            var doyLabel = row3.Cells[2].AddParagraph("ΔΟΥ");
            doyLabel.Format.Font.Bold = true;
            doyLabel.Format.Alignment = ParagraphAlignment.Center;

            row3.Cells[3].AddParagraph(_customer.Doy).Format.Alignment = ParagraphAlignment.Center;
        }

        private void AddMainBody()
        {
            _section1.AddParagraph();

            Table tab = _section1.AddTable();
            tab.Borders.Color = TABLE_DEFAULT_COLOR;
            // The four columns again total 18 cm, so this table lines up with the customer table.
            tab.Rows.Alignment = RowAlignment.Center;

            tab.AddColumn(Unit.FromCentimeter(3));
            tab.AddColumn(Unit.FromCentimeter(8));
            tab.AddColumn(Unit.FromCentimeter(3.5));
            tab.AddColumn(Unit.FromCentimeter(3.5));

            Row rowHeader = tab.AddRow();
            rowHeader.Format.Alignment = ParagraphAlignment.Center;
            rowHeader.Cells[0].AddParagraph("ΠΟΣΟΤΗΤΑ").Format.Font.Bold = true;
            rowHeader.Cells[1].AddParagraph("ΑΙΤΙΟΛΟΓΙΑ - ΠΕΡΙΓΡΑΦΗ").Format.Font.Bold = true;
            rowHeader.Cells[2].AddParagraph("ΤΙΜΗ ΜΟΝΑΔΟΣ").Format.Font.Bold = true;
            rowHeader.Cells[3].AddParagraph("ΠΟΣΟ (€)").Format.Font.Bold = true;

            Row rowBody = tab.AddRow();
            // The quantity is always 1, so the unit price and the amount both show the
            // pre-discount net value.
            rowBody.Cells[0].AddParagraph("1").Format.Alignment = ParagraphAlignment.Center;
            rowBody.Cells[1].AddParagraph("Σύνταξη δήλώσεων κτηματολογίου");
            rowBody.Cells[2].AddParagraph(_invoice.PreDiscountNoVat.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;
            rowBody.Cells[3].AddParagraph(_invoice.PreDiscountNoVat.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;

            Row rowDiscount = tab.AddRow();
            // Summary rows merge the first two columns and hide that cell's left and bottom
            // borders, so only the label and value columns appear boxed.
            rowDiscount.Cells[0].MergeRight = 1;
            rowDiscount.Cells[0].Borders.Left.Visible = false;
            rowDiscount.Cells[0].Borders.Bottom.Visible = false;
            rowDiscount.Cells[2].AddParagraph("ΕΚΠΤΩΣΗ (%)").Format.Alignment =
                ParagraphAlignment.Left;
            rowDiscount.Cells[3].AddParagraph(_invoice.DiscountPercentage.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;

            Row rowSubtotal = tab.AddRow();
            rowSubtotal.Cells[0].MergeRight = 1;
            rowSubtotal.Cells[0].Borders.Left.Visible = false;
            rowSubtotal.Cells[0].Borders.Bottom.Visible = false;
            rowSubtotal.Cells[2].AddParagraph("ΜΕΡΙΚΟ ΣΥΝΟΛΟ").Format.Alignment =
                ParagraphAlignment.Left;
            rowSubtotal.Cells[3].AddParagraph(_invoice.PostDiscountNoVat.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;

            Row rowGoodWritten = tab.AddRow();
            rowGoodWritten.Cells[0].MergeRight = 1;
            // The final fee is also written in words by NumberManipulator, in the merged cell on
            // the VAT row.
            rowGoodWritten.Cells[0].AddParagraph("ΟΛΟΓΡΑΦΩΣ: " + new NumberManipulator().NumberToPhrase(_invoice.FinalFee));
            rowGoodWritten.Cells[0].Borders.Left.Visible = false;
            rowGoodWritten.Cells[0].Borders.Bottom.Visible = false;
            rowGoodWritten.Cells[2].AddParagraph("ΦΠΑ (%)").Format.Alignment = ParagraphAlignment.Left;
            // The VAT percentage prints as is, without the two-decimal format used for the other
            // amounts.
            rowGoodWritten.Cells[3].AddParagraph(string.Format("{0}", _invoice.VatPercentage)).Format.Alignment = ParagraphAlignment.Right;

            Row rowVatAmount = tab.AddRow();
            rowVatAmount.Cells[0].MergeRight = 1;
            rowVatAmount.Cells[0].Borders.Left.Visible = false;
            rowVatAmount.Cells[0].Borders.Bottom.Visible = false;
            rowVatAmount.Cells[2].AddParagraph("ΦΠΑ (€)").Format.Alignment = ParagraphAlignment.Left;
            rowVatAmount.Cells[3].AddParagraph(_invoice.VatAmount.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;

            Row rowFinalFee = tab.AddRow();
            rowFinalFee.Cells[0].MergeRight = 1;
            rowFinalFee.Cells[0].Borders.Left.Visible = false;
            rowFinalFee.Cells[0].Borders.Bottom.Visible = false;
            rowFinalFee.Cells[2].AddParagraph("ΓΕΝΙΚΟ ΣΥΝΟΛΟ").Format.Alignment = ParagraphAlignment.Left;
            rowFinalFee.Cells[3].AddParagraph(_invoice.FinalFee.ToString(FORMAT_STRING)).Format.Alignment = ParagraphAlignment.Right;
        }

        private void AddSeal()
        {
            _section1.AddParagraph();
            Table tab = _section1.AddTable();
            tab.Borders.Color = TABLE_DEFAULT_COLOR;
            // A 10 cm box indented 1.5 cm from the edge; the row below is held at exactly 5 cm
            // whatever it holds.
            tab.Rows.LeftIndent = Unit.FromCentimeter(1.5);

            tab.AddColumn(Unit.FromCentimeter(10));
            Row rowTop = tab.AddRow();
            rowTop.TopPadding = Unit.FromMillimeter(1);
            rowTop.Cells[0].AddParagraph("ΕΚΔΟΤΗΣ");
            rowTop.Height = Unit.FromCentimeter(5);
            rowTop.HeightRule = RowHeightRule.Exactly;
        }

        private void SaveDocument(string docFilename)
        {
            try
            {
                // true makes the renderer write Unicode text, so the Greek labels can be encoded;
                // fonts follow the default embedding rule.
                var pdfRenderer = new PdfDocumentRenderer(true, PdfFontEmbedding.Default) { Document = _doc };
                pdfRenderer.RenderDocument();
                pdfRenderer.PdfDocument.Save(docFilename);
                // The file is opened only after Save returns.
                Classes.DesktopFile.Open(docFilename);
            }
            catch (IOException ioExc)
            {
                // IO failures and any other failure reach the caller.
                throw ioExc;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
