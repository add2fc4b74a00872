/*
 * Lays out one kind of statement with MigraDocCore by overriding the base class's layout hooks,
 * placing every value through fixed indents, spacings, column widths and exact row heights.
 * Background images come from the inherited `images` array. Data comes from `_statement` and
 * `_prop`, and text goes into the inherited `_section2` and `_txf1` containers. AddRights creates
 * `_section_legal`, and AddDocs and AddDocOthers append to it, so AddRights must run before either
 * of them or they dereference a null section. Lists are cut to the number of prepared rows, and
 * missing optional values are written as empty text.
 */
using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;


namespace KtimaStatement.Documents
{
    public class D2 : D1
    {
        /// <summary>
        /// Section that AddRights creates with its own background image. It stays null until
        /// AddRights runs, and AddDocs and AddDocOthers append to it afterwards.
        /// </summary>
        private Section _section_legal;
        public D2(string imageOriginDir, STATEMENT st):base(imageOriginDir, st)
        {
        }
        /// <summary>
        /// Whatever path the caller passes, the base setup always receives `images[4]`, so this
        /// document's first background is fixed here.
        /// </summary>
        protected override void SetupDoc(string imagePath = "")
        {
            base.SetupDoc(images[4]);
        }
        /// <summary>
        /// Legal entities get their own beneficiary layout, and the early return keeps the base
        /// natural-person layout from also being written into `_txf1`.
        /// </summary>
        protected override void AddBen()
        {
            if (_statement.BEN.IsLegalEntity)
            {
                AddLegalBen();
                return;
            }
            base.AddBen();
        }
        /// <summary>
        /// Adds five single-row tables in a fixed vertical order, each placed by a spacer paragraph
        /// and a left indent. Only the first SUBPROP entry is used, and only when the property has
        /// no BLD entries. The is_hor/IsVertical pair picks which tables get text: (true,false)
        /// fills the first table, (false,true) fills the second and third, and (true,true) fills
        /// the fourth and fifth. Every other table keeps an empty row.
        /// </summary>
        protected override void AddSubProp()
        {
            var p = _section2.AddParagraph();
            p.Format.SpaceAfter = "1.1cm";

            // First table: horizontal-only layout, with seven columns whose widths add up to
            // 17.59cm.
            var t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "2.39cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("1.6cm");
            t.AddColumn("2.2cm");
            t.AddColumn("2.7cm");
            t.AddColumn("1.6cm");
            t.AddColumn("2cm");
            t.AddColumn("3.6cm");
            t.AddColumn("3.89cm");

            

            // The row is added before the data check, so the table keeps its 0.8cm height even
            // when nothing is written. This keeps the tables below it at the same vertical
            // position.
            var r = t.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count==0)
            {
                SUBPROP row = _prop.SUBPROP.First();                
                if (row.is_hor == true && row.IsVertical == false)
                {
                    r.Cells[0].AddText(row.year);
                    r.Cells[1].AddText(row.apt_vert);
                    r.Cells[2].AddText(row.apt_num);
                    r.Cells[3].AddText(row.floor);
                    // A null area gives empty text, not a formatted zero.
                    r.Cells[4].AddText(row.area?.ToString(DECIMAL_FORMAT) ?? string.Empty);
                    r.Cells[5].AddText(row.FormattedFractionHorizonalAndVertical);
                    r.Cells[6].AddText(row.LUT_LAND_USE?.land_use_descr ?? string.Empty);
                    // Centres every cell of the row, including any that got no text.
                    for (int i=0;i<r.Cells.Count;i++)
                    {
                        r.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }

                }
            }
            p = _section2.AddParagraph();
            p.Format.SpaceAfter = "1.1cm";

            // Second table: vertical-only layout, with apartment number, exclusive area, area and
            // fraction.
            t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "2.38cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("3.02cm");
            t.AddColumn("4.66cm");
            t.AddColumn("5.07cm");
            t.AddColumn("4.92cm");

            r = t.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                SUBPROP row = _prop.SUBPROP.First();               
                if (row.is_hor == false && row.IsVertical == true)
                {
                    r.Cells[0].AddText(row.apt_num);
                    r.Cells[1].AddText(row.area_exclusive?.ToString()??string.Empty);
                    r.Cells[2].AddText(row.area?.ToString(DECIMAL_FORMAT)??string.Empty);
                    r.Cells[3].AddText(row.FormattedFractionHorizonalAndVertical );
                    for (int i = 0; i < r.Cells.Count; i++)
                    {
                        r.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }
                }
            }
            p = _section2.AddParagraph();
            p.Format.SpaceAfter = "0.53cm";

            // Third table: continues the vertical-only case with year, floor, floor area, use,
            // basements and basement use, at a smaller 1cm indent.
            t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "1cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("1.62cm");
            t.AddColumn("2.78cm");
            t.AddColumn("2.86cm");
            t.AddColumn("3.18cm");
            t.AddColumn("3.02cm");
            t.AddColumn("2.78cm");
            t.AddColumn("2.78cm");
           

            r = t.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                SUBPROP row = _prop.SUBPROP.First();
                if (row.is_hor == false && row.IsVertical == true)
                {
                    r.Cells[0].AddText(row.year);
                    r.Cells[1].AddText(row.floor);
                    r.Cells[2].AddText(row.area_floor?.ToString()?? string.Empty );
                    r.Cells[3].AddText(row.LUT_LAND_USE?.land_use_descr);
                    // nbr_of_basements is read through `.Value` only after the null test, so a
                    // missing count prints as empty text.
                    r.Cells[4].AddText(row.nbr_of_basements!=null ? row.nbr_of_basements.Value.ToString() : string.Empty);
                    r.Cells[5].AddText(row.area_basement?.ToString()?? string.Empty );
                    r.Cells[6].AddText(row.LUT_LAND_USE1?.land_use_descr?? string.Empty );
                    for (int i = 0; i < r.Cells.Count; i++)
                    {
                        r.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }
                }
            }
            p = _section2.AddParagraph();
            p.Format.SpaceAfter = "1.cm";

            // Fourth table: mixed layout, where is_hor and IsVertical are both true. It carries
            // the two fraction formats side by side.
            t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "2.38cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("3.05cm");
            t.AddColumn("2.22cm");
            t.AddColumn("1.70cm");
            t.AddColumn("3.97cm");
            t.AddColumn("3.31cm");
            t.AddColumn("3.39cm");

            r = t.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
               SUBPROP row = _prop.SUBPROP.First(); 
                if (row.is_hor == true && row.IsVertical == true)
                {
                    r.Cells[0].AddText(row.nbr_vertical_in_title);
                    r.Cells[1].AddText(row.apt_num);
                    r.Cells[2].AddText(row.floor);
                    r.Cells[3].AddText(row.area?.ToString(DECIMAL_FORMAT) ?? string.Empty);
                    r.Cells[4].AddText(row.FormattedFractionHorizonalAndVertical);
                    r.Cells[5].AddText(row.FormattedFractionMixed);
                    for (int i = 0; i < r.Cells.Count; i++)
                    {
                        r.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }
                }
            }            
            p = _section2.AddParagraph();
            // A negative space-after pulls the last table up into the spacing above it.
            p.Format.SpaceAfter = "-0.2cm";

            // Fifth table: year and land use for the mixed case, with a 15cm second column.
            t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "1cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding = t.RightPadding = 0;
            t.AddColumn("4.05cm");
            t.AddColumn("15cm");

            r = t.AddRow();
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
               SUBPROP row = _prop.SUBPROP.First();               
                if (row.is_hor == true && row.IsVertical == true)
                {
                    r.Cells[0].AddText(row.year);
                    r.Cells[1].AddText(row.LUT_LAND_USE?.land_use_descr?? string.Empty );
                    for (int i = 0; i < r.Cells.Count; i++)
                    {
                        r.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }
                }
            }
        }
        /// <summary>
        /// Adds a four-column table with exactly two rows, fills them from the first two FOLLOWUP
        /// entries of the first SUBPROP, then closes with the page-count paragraph. Unlike
        /// AddSubProp, this does not check BLD, so follow-ups print even when buildings exist.
        /// </summary>
        protected override void AddFollowup()
        {
            Paragraph p = _section2.AddParagraph();
            p.Format.SpaceAfter = "0.87cm";
            var t = _section2.AddTable();
            t.Rows.VerticalAlignment = VerticalAlignment.Center;
            t.Rows.Alignment = RowAlignment.Left;
            t.Rows.LeftIndent = "2.38cm";
            t.Rows.Height = "0.8cm";
            t.Rows.HeightRule = RowHeightRule.Exactly;
            t.LeftPadding =t.RightPadding = 0;
            t.AddColumn("3.04cm");
            t.AddColumn("3.92cm");
            t.AddColumn("2.46cm");
            t.AddColumn("8.21cm");

            // Both rows are created up front so the table always keeps two 0.8cm rows. The `rows`
            // array lets the loop index them by position.
            var r = t.AddRow();
            var r2 = t.AddRow();

            Row[] rows = new Row[]{ r, r2,  };

            if (_prop.SUBPROP != null && _prop.SUBPROP.Count != 0)
            {
                // The loop stops at the shorter of the FOLLOWUP count and 2. For example, three
                // follow-ups fill both rows and the third is dropped, while one follow-up leaves
                // the second row blank.
                for (int j = 0; j < _prop.SUBPROP.First().FOLLOWUP.Count && j < 2; j++)
                {
                    FOLLOWUP row = _prop.SUBPROP.First().FOLLOWUP.ElementAt(j);
                    Row rr = rows[j];
                    
                    rr.Cells[0].AddText(row.floor);
                    rr.Cells[1].AddText(row.area_num);
                    rr.Cells[2].AddText(row.area?.ToString(DECIMAL_FORMAT) ?? string.Empty);
                    rr.Cells[3].AddText(row.LUT_LAND_USE?.land_use_descr ?? string.Empty);

                    for (int i = 0; i < rr.Cells.Count; i++)
                    {
                        rr.Cells[i].Format.Alignment = ParagraphAlignment.Center;
                    }
                }
            }
            p = _section2.AddParagraph();
            // Ends `_section2` with the page-count paragraph at the 4.3cm placement.
            FormatPageCountParagraph(p, "4.3cm");
        }
     /// <summary>
     /// Starts `_section_legal` with `images[6]` as its top-left background. It then writes one
     /// table row of right name and share, a tick-mark line, a mark-text line and a separate
     /// fraction line. right_type_id picks the output: "0" and "1" print a fixed label with the
     /// fraction in the table, "2" prints only a tick at 6cm, and "3" prints a tick at 9cm plus
     /// `_prop.text` and the fraction on their own lines. A null LUT_RIGHT_TYPE or any other id
     /// leaves right_type at -1 and every string empty.
     /// </summary>
     protected override void AddRights()
{
            _section_legal = _doc.AddSection();
            var imgl = _section_legal.AddImage(images[6]);
            imgl.LockAspectRatio = true;
            imgl.WrapFormat.Style = WrapStyle.Through;
            imgl.Top = ShapePosition.Top;
            imgl.Left = ShapePosition.Left;

            Paragraph p = _section_legal.AddParagraph();
            p.Format.SpaceAfter = "1.5cm";

                var t = _section_legal.AddTable();
                // White borders keep the table lines from showing over the background image.
                t.Borders.Color = Colors.White;
                t.Rows.VerticalAlignment = VerticalAlignment.Bottom;
                t.Rows.Alignment = RowAlignment.Left;
                t.Rows.LeftIndent = "1cm";
                t.Rows.Height = "0.8cm";
                t.Rows.HeightRule = RowHeightRule.Exactly;
                t.LeftPadding = t.RightPadding = 0;
                t.AddColumn("3.63cm");
                t.AddColumn("5.91cm");
                t.AddColumn("9.43cm");
                var r = t.AddRow();

                string rightName = string.Empty;
                string markText = string.Empty;
                string tableShare = string.Empty;
                string lineShare = string.Empty;

                // -1 stands for "no known right type". Neither tick branch matches it, and it
                // fails the `== 3` test at the end.
                int right_type = -1;
                if (_prop.LUT_RIGHT_TYPE != null)
                {
                    switch (_prop.LUT_RIGHT_TYPE.right_type_id)
                    {
                        case "0":
                            rightName = "Πλήρης κυριότητα"; markText = string.Empty; tableShare = _prop.FormattedFraction; lineShare = string.Empty; right_type = 0;
                            break;
                        case "1":
                            rightName = "Ψιλή κυριότητα"; markText = string.Empty; tableShare = _prop.FormattedFraction; lineShare = string.Empty; right_type = 1;
                            break;
                        case "2":
                            rightName = string.Empty; markText = string.Empty; tableShare = string.Empty; lineShare = string.Empty; right_type = 2;
                            break;
                        case "3":
                            rightName = string.Empty; markText = _prop.text ?? string.Empty; tableShare = string.Empty; lineShare = _prop.FormattedFraction; right_type = 3;
                            break;
                    }
                }




                // The third cell always gets empty text. The row is still fully populated so its
                // layout matches the other cases.
                r.Cells[0].AddText(rightName);
                r.Cells[1].AddText(tableShare);
                r.Cells[1].Format.Alignment = ParagraphAlignment.Center;
                r.Cells[2].AddText(string.Empty);

                // An exact 0.21cm line spacing matches the tick image height set below. This
                // paragraph then holds either the tick or a line break.
                p = _section_legal.AddParagraph();
                p.Format.LineSpacing = "0.21cm";
                p.Format.LineSpacingRule = LineSpacingRule.Exactly;                
                p.Format.Borders.Color = Colors.White;
                p.Format.SpaceBefore = "0.65cm";

            if (right_type==2 || right_type == 3)
            {


                var im = p.AddImage(images[3]);
                im.WrapFormat.Style = WrapStyle.Through;
                im.Height = "0.21cm";
                im.Width = "0.26cm";
                // The tick's horizontal position shows which right type applies: 6cm for type 2
                // and 9cm for type 3.
                p.Format.LeftIndent = right_type==2? "6cm" : "9cm";
            }
            else
            {                
                // With no tick, a line break still occupies the line, so the mark-text and
                // fraction paragraphs below keep their vertical positions.
                p.AddLineBreak();
            }

            p = _section_legal.AddParagraph();
            p.Format.SpaceBefore = "-1mm";
            p.Format.LeftIndent = "10.6cm";                
            // markText is non-empty only for right type 3.
            p.AddFormattedText(markText);

            p = _section_legal.AddParagraph();
            p.Format.SpaceBefore = "3mm";
            p.Format.LeftIndent = "10cm";
                // Only right type 3 shows the fraction here. Types 0 and 1 already printed it in
                // the table cell.
                p.AddFormattedText(right_type == 3 ? _prop.FormattedFraction : string.Empty);
        }
        /// <summary>
        /// Appends two tables to `_section_legal` after a 16.7cm spacer, so AddRights must already
        /// have created that section. Each table has four pre-created 0.46cm rows. The first table
        /// holds document type, number, date, issuer and gazette entry, and the second holds the
        /// registry details, ownership way and fraction for the same document. Row i of both tables
        /// always describes DOC entry i.
        /// </summary>
        protected override void AddDocs()
        {
            _section_legal.AddParagraph().Format.SpaceAfter = "16.7cm";


            var table = _section_legal.AddTable();
            table.Rows.VerticalAlignment = VerticalAlignment.Center;
            table.Rows.HeightRule = RowHeightRule.Exactly;
            table.BottomPadding = table.TopPadding = 0;
            table.RightPadding = table.LeftPadding = 0;
            table.Rows.LeftIndent = "2.22cm";
            table.AddColumn("2.35cm");
            table.AddColumn("2.33cm");
            table.AddColumn("3.57cm");
            table.AddColumn("7.10cm");
            table.AddColumn("2.4cm");


            // Rows are added before the data loop so the loop can index `Rows[i]` directly and
            // empty rows keep the layout height.
            string height = "0.46cm";
            table.AddRow().Height = height;
            table.AddRow().Height = height;
            table.AddRow().Height = height;
            table.AddRow().Height = height;



            _section_legal.AddParagraph().Format.SpaceAfter = "1mm";


            var table2 = _section_legal.AddTable();
            table2.Rows.VerticalAlignment = VerticalAlignment.Center;
            table2.Rows.HeightRule = RowHeightRule.Exactly;
            table2.BottomPadding = table2.TopPadding = 0;
            table2.RightPadding = table2.LeftPadding = 0;
            table2.Rows.LeftIndent = "2.22cm";
            table2.AddColumn("2.35cm");
            table2.AddColumn("1.18cm");
            table2.AddColumn("2.21cm");
            table2.AddColumn("2.21cm");
            table2.AddColumn("2.20cm");
            table2.AddColumn("5.24cm");
            table2.AddColumn("2.4cm");

            table2.AddRow().Height = height;
            table2.AddRow().Height = height;
            table2.AddRow().Height = height;
            table2.AddRow().Height = height;


            // At most four documents are shown. For example, six DOC entries fill all four rows
            // and the last two are not printed, while two entries leave rows 2 and 3 empty.
            for (int i = 0; i < 4 && i < _prop.DOC.Count; i++)
            {
                DOC doc = _prop.DOC.ElementAt(i);
                // A missing document type prints as empty text rather than throwing.
                string doctype = doc.LUT_DOC_TYPE != null ? doc.LUT_DOC_TYPE.doc_type_descr : string.Empty;               

                table.Rows[i].Cells[0].AddText(doctype);
                table.Rows[i].Cells[1].AddText(doc.doc_num).Format.Alignment = ParagraphAlignment.Center;
                table.Rows[i].Cells[2].AddText(doc.DocDate).Format.Alignment = ParagraphAlignment.Center;
                table.Rows[i].Cells[3].AddText(doc.doc_issuer_name);
                table.Rows[i].Cells[4].AddText(doc.govt_gaz).Format.Alignment = ParagraphAlignment.Center;

                table2.Rows[i].Cells[0].AddText(doc.rgst_name);
                table2.Rows[i].Cells[1].AddText(doc.rgst_vol,"",true).Format.Alignment = ParagraphAlignment.Center;
                table2.Rows[i].Cells[2].AddText(doc.rgst_num).Format.Alignment = ParagraphAlignment.Center;
                table2.Rows[i].Cells[3].AddText(doc.rgst_sheet).Format.Alignment = ParagraphAlignment.Center;
                table2.Rows[i].Cells[4].AddText(doc.DocRegistryDate).Format.Alignment = ParagraphAlignment.Center;
                table2.Rows[i].Cells[5].AddText(doc.LUT_WAYOWN?.wayown_descr);
                table2.Rows[i].Cells[6].AddText(doc.FormattedFraction).Format.Alignment = ParagraphAlignment.Center;

            }






        }
        /// <summary>
        /// Adds an optional tick for the adverse-possession answer, a two-column table of up to
        /// eight other documents, and the closing page-count paragraph. isAdversePossession false
        /// places the tick at 7.65cm and true places it at 15.55cm. Null adds no image, and the
        /// paragraph then keeps only its 2.6mm space-before.
        /// </summary>
        protected override void AddDocOthers()
        {
            Paragraph p = _section_legal.AddParagraph();
            p.Format.SpaceBefore = "2.6mm";

            if (_prop.isAdversePossession != null)
            {
                var im = p.AddImage(images[3]);                
                p.Format.LeftIndent = _prop.isAdversePossession == false ? "7.65cm" : "15.55cm";
                im.WrapFormat.Style = WrapStyle.Through;
                im.Height = "0.21cm";
                im.Width = "0.26cm";
                p.Format.SpaceAfter = "0.15cm";
            }
            var table = _section_legal.AddTable();
            table.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            table.LeftPadding = table.RightPadding = 0;
            table.Rows.LeftIndent = "1.62cm";
            // The narrow 0.64cm middle column only separates the left and right lists and never
            // receives text.
            table.AddColumn("8.88cm");
            table.AddColumn("0.64cm");
            table.AddColumn("8.88cm");



            // Four rows with individually fixed heights give eight text slots, four per side.
            table.AddRow().Height = "0.40cm";
            table.AddRow().Height = "0.43cm";
            table.AddRow().Height = "0.5cm";
            table.AddRow().Height = "0.5cm";



            // The bound of 8 matches the eight slots. Any DOC_OTHER entries beyond the eighth are
            // not printed.
            for (int i = 0; i < 8 && i < _prop.DOC_OTHER.Count; i++)
            {
                DOC_OTHER doc = _prop.DOC_OTHER.ElementAt(i);
                string doctype = string.Empty;
                // A free-text description wins, and the doc type description is used only when the
                // description is null, empty or whitespace.
                if (string.IsNullOrWhiteSpace(doc.description))
                {
                    doctype = doc.LUT_DOC_TYPE != null ? doc.LUT_DOC_TYPE.doc_type_descr : string.Empty;
                }
                else
                {
                    doctype = doc.description;
                }

                // The first four entries fill the left column top to bottom, and the next four
                // fill the right column. For example, i=5 lands in row 1, column 2.
                if (i < 4)
                {
                    table.Rows[i].Cells[0].AddText(doctype);
                }
                else
                {
                    table.Rows[i - 4].Cells[2].AddText(doctype);
                }

            }
            

            p = _section_legal.AddParagraph();
            // Ends the legal section with the page-count paragraph at the 0.5cm placement.
            FormatPageCountParagraph(p, "0.5cm");

        }
        /// <summary>
        /// Writes a legal-entity beneficiary into `_txf1` as four stacked tables, placed by a
        /// 75.5mm spacer and per-table space-before values. The rows are, in order: names and
        /// entity type; date, seat and the afm cells; postal address; then region, country and
        /// contact details. Null string fields are passed through to AddText as they are, and a
        /// null LUT_LEGAL_ENTITY yields null for the third cell.
        /// </summary>
        private void AddLegalBen()
        {
            var ben = _statement.BEN;
            _txf1.AddParagraph().Format.SpaceAfter = "75.5mm";
            var table = _txf1.AddTable();
            table.Rows.LeftIndent = "1.10cm";
            table.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            table.Format.Alignment = ParagraphAlignment.Left;
            table.LeftPadding = table.RightPadding = 0;
            // Transparent borders leave only the text visible over the background.
            table.Format.Borders.Color = Colors.Transparent;
            table.AddColumn("100.5mm");
            table.AddColumn("5.14cm");
            table.AddColumn("3.70cm");

            var r = table.AddRow();
            r.Cells[0].AddText(ben.surname);
            r.Cells[1].AddText(ben.legal_entity_name);
            r.Cells[2].AddText(ben.LUT_LEGAL_ENTITY?.legal_entity_desc);

            var table4 = _txf1.AddTable();
            table4.Format.SpaceBefore = "0.3cm";
            table4.Rows.LeftIndent = "1.10cm";
            table4.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            table4.Format.Alignment = ParagraphAlignment.Left;
            table4.LeftPadding = table4.RightPadding = 0;
            table4.Format.Borders.Color = Colors.Transparent;

            table4.AddColumn("4.74cm");
            table4.AddColumn("4.71cm");
            table4.AddColumn("1.1cm");
            table4.AddColumn("8.32cm");



            var row4 = table4.AddRow();
            row4.Cells[0].AddText(ben.Birth_Date);
            row4.Cells[1].AddText(ben.legal_entity_seat);
            // The empty 1.1cm cell only spaces the seat away from the afm cells.
            row4.Cells[2].AddText(string.Empty);
            // The afm goes into a nested table from MigraDocUtilities.GetInnerTable. The first
            // argument is the afm length, or 9 when afm is null.
            row4.Cells[3].Elements.Add(MigraDocUtilities.GetInnerTable(ben.afm?.Length ?? 9, ben.afm, "9.1mm"));





            var table2 = _txf1.AddTable();
            table2.Format.SpaceBefore = "9.5mm";
            table2.Rows.LeftIndent = "1cm";
            table2.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            table2.RightPadding = table2.LeftPadding = 0;
            table2.AddColumn("5.21cm");
            table2.AddColumn("1.52cm");
            table2.AddColumn("4.17cm");
            table2.AddColumn("5.05cm");
            table2.AddColumn("1.6cm");
            table2.AddColumn("1.41cm");


            var row3 = table2.AddRow();
            // A fixed 1.26cm row height sets where the next table starts. table3 has no
            // space-before of its own.
            row3.Height = "1.26cm";

            row3.Cells[0].AddText(ben.street);
            row3.Cells[1].AddText(ben.street_num);
            row3.Cells[2].AddText(ben.kinotita);
            row3.Cells[3].AddText(ben.dimos);
            row3.Cells[4].AddText(ben.tk);
            row3.Cells[5].AddText(ben.pobox);





            var table3 = _txf1.AddTable();            
            table3.Rows.LeftIndent = "1cm";
            table3.Rows.VerticalAlignment = VerticalAlignment.Bottom;
            table3.LeftPadding = table3.RightPadding = 0;
            table3.Borders.Color = Colors.Transparent;
            table3.AddColumn("3.41cm");
            table3.AddColumn("2.35cm");
            table3.AddColumn("3.53cm");
            table3.AddColumn("3.26cm");
            table3.AddColumn("3.51cm");
            table3.AddColumn("2.95cm");

            var row5 = table3.AddRow();
            row5.Height = "0.74cm";
            
            row5.Cells[0].AddText(ben.perif_en);
            row5.Cells[1].AddText(ben.country);
            row5.Cells[2].AddText(ben.phone);
            row5.Cells[3].AddText(ben.mobile_phone);
            row5.Cells[4].AddText(ben.email);
            row5.Cells[5].AddText(ben.fax);
        }


       
        /// <summary>
        /// For this document, the base layout's beneficiary-address step is only a 1.6cm spacer
        /// paragraph in `_txf1`.
        /// </summary>
        protected override void ModifyBenAddressPlacement()
        {
            _txf1.AddParagraph().Format.SpaceAfter = "1.6cm";
        }

        /// <summary>
        /// Legal entities use a 6.1mm placement and natural persons 6.5mm, because the two
        /// beneficiary layouts end at different heights.
        /// </summary>
        protected override string GetOtherContactInfoGeneralPlacement()
        {
            return _statement.BEN.IsLegalEntity?"6.1mm":"6.5mm";
        }
        protected override string GetOtherContactInfoSpaceBeforePlacement()
        {
            return "1.1mm";
        }
        protected override string GetContactInfoSpaceAfterPlacement()
        {
            return "5.3mm";
        }
        protected override string NbrOfDocumentsSpaceBeforePlacement()
        {
            return "7mm";
        }
        /// <summary>
        /// The base class's second section uses `images[5]` as its background. Indexes 3, 4 and 6
        /// are used elsewhere here, for the tick mark, the first background and the legal section.
        /// </summary>
        protected override string GetSection2Image()
        {
            return images[5];
        }
        protected override string GetOta2SpaceBefore()
        {
            return "6.8mm";
        }
        protected override string GetPropSpaceBefore()
        {
            return "2.4cm";
        }
    }
}
