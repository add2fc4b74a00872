/*
 * Fits text into fixed-width MigraDoc text frames and table cells using Verdana measurements. Cell
 * text shrinks from 10 to 5 points and is then cut or wrapped. Images are written through a
 * temporary PNG, and runs of line breaks can be added. Every fit check goes through TooWide.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using Unit = MigraDocCore.DocumentObjectModel.Unit;
using IO = System.IO;

namespace KtimaStatement.Documents
{
    public static class DocExtensions
    {
        private const string FONT_NAME = "Verdana";
        private static Unit MINIMUM_FONT_SIZE = 5;

        /// <summary>
        /// Frame text keeps 10-point Verdana and is cut, not shrunk, when wider than space; null or
        /// empty text gives an empty paragraph.
        /// </summary>
        public static Paragraph AddText(this TextFrame txf, string text, string space)
        {
            var fontSize = (Unit) 10;

            text = string.IsNullOrEmpty(text) ? string.Empty : text;
            Font font = new Font(FONT_NAME, fontSize);
            if (TooWide(text, font, space))
                text = TextMakeFit(text, font, space);

            return txf.AddParagraph(text);
        }
		/// <summary>
		/// Adding text to Cell.
		/// </summary>
		/// <param name="isComment">In case we are filling comments.</param>
		public static Paragraph AddText(this Cell cell, string text, string userCelSizeDefined = "", bool isComment = false)
		{
			text = text ?? string.Empty;

			var fontSize = (Unit) 10;

			var col = cell.Column;
			// With no width given, the usable width is the column width less the table and cell
			// border widths; a given string is converted to a Unit.
			Unit colSpace = string.IsNullOrEmpty(userCelSizeDefined)
				? (Unit) ((float) col.Width - (float) col.Table.Borders.Width - (float) cell.Borders.Width)
				: (Unit) userCelSizeDefined;
			Font font = new Font(FONT_NAME, fontSize);
			// The font drops one point per pass until the text fits or reaches 5: text that first
			// fits at 7 points ends at 7.
			while (TooWide(text, font, colSpace) && (float) fontSize > (float) MINIMUM_FONT_SIZE)
			{
				fontSize = (float) fontSize - 1f;
				font = new Font(FONT_NAME, fontSize);
			}
			TextMakeFit(text, font, colSpace);

			// Only text still too wide at 5 points changes: comments wrap within the width less
			// the rows' left indent, other text is cut.
			if (TooWide(text, font, colSpace) && (float) fontSize <= (float) MINIMUM_FONT_SIZE)
			{
				text = isComment
					? CommentMakeFit(text, font, (float) colSpace - (float) cell.Table.Rows.LeftIndent, cell.Row.Height)
					: TextMakeFit(text, font, colSpace);
			}
			cell.Format.Font.Size = fontSize;
			var paragraph = cell.AddParagraph(text);

			if (isComment)
			{
				paragraph.Format.LineSpacing = (Unit) 7;
				paragraph.Format.LineSpacingRule = LineSpacingRule.Exactly;
			}
			return paragraph;
		}

		public static MigraDocCore.DocumentObjectModel.Shapes.Image AddCustomImage(this Paragraph par,
            System.Drawing.Image mapImage)
        {
            // The image is saved as PNG to a new temporary file that the paragraph refers to by
            // path, so that file must exist when rendering.
            var tmpPath = IO.Path.GetTempFileName();
            try
            {
                mapImage.Save(tmpPath, ImageFormat.Png);
                return par.AddImage(tmpPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Keeps the longest prefix that fits; if the first character already overflows, the result
        /// is empty.
        /// </summary>
        public static string TextMakeFit(string text, Font font, Unit colSpace)
        {
            var buffer = string.Empty;
            foreach (var c in text.ToArray())
            {
                if (TooWide(buffer + c, font, colSpace))
                    break;
                buffer = buffer + c;
            }
            return buffer;
        }

        /// <summary>
        /// Newlines are dropped and the text trimmed; an overflowing character starts a new line,
        /// and the first character that exceeds the row height ends the result.
        /// </summary>
        private static string CommentMakeFit(string text, Font font, Unit colSpace, Unit rowHeight)
        {
            var buffer = string.Empty;
            text = text.Replace("\n", string.Empty).Trim();
            foreach (var c in text.ToArray())
            {
                if (!TooWide(buffer + c, font, colSpace))
                {
                    if (!TooTall(buffer + c, font, rowHeight.Point))
                        buffer = buffer + c;
                    else
                        return buffer;
                }
                else
                    buffer = buffer + "\n" + c;
            }
            return buffer;
        }

        private static bool TooWide(string text, Font font, Unit colSpace)
        {
            var measurement = new TextMeasurement(font);
            // Measured in points with 2 points of slack: in a 100-point column, text measuring
            // 101.5 points still fits.
            return measurement.MeasureString(text, UnitType.Point).Width > (float) colSpace + 2;
        }

        private static bool TooTall(string text, Font font, Unit rowHeight)
        {
            var measurement = new TextMeasurement(font);
            return measurement.MeasureString(text,
                UnitType.Point).Height > (float) rowHeight;
        }

        /// <summary>
        /// Zero or less adds nothing; a positive count n adds n + 1 breaks, so 1 adds two.
        /// </summary>
        public static void AddLineBreaks(this Paragraph par, int nbrOfLineBreaks)
        {
            if (nbrOfLineBreaks <= 0) return;

            for (int i = 0; i < nbrOfLineBreaks + 1; ++i)
                par.AddLineBreak();
        }
    }
}
