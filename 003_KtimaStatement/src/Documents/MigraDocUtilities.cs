using System;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace KtimaStatement.Documents
{
    public static class MigraDocUtilities
    {

        public static Table GetInnerTable(int nbrColumns, string text, string colWidth)
        {
            // Zero columns are allowed and give a table with one empty row.
            if (nbrColumns < 0) throw new ArgumentOutOfRangeException("number of columns is negative");
            var tab = new Table();
            for (int i = 0; i < nbrColumns; i++)
                tab.AddColumn(colWidth);

            tab.Borders.Color = Color.FromRgbColor(0, Colors.Black);
            tab.Rows.Alignment = RowAlignment.Left;
            Row row = tab.AddRow();

            //Check if we have valid text
            if (string.IsNullOrEmpty(text)) return tab;

            // Puts one character per cell; characters beyond the column count are dropped, and
            // missing ones leave cells empty.
            for (int i = 0; (i < text.Length) && (i < nbrColumns); i++)
                row.Cells[i].AddParagraph(text[i].ToString()).Format.Alignment = ParagraphAlignment.Center;

            return tab;
        }

        #region [Draw Border Lines]
        /// <summary>
        /// Returns a grid step of roughly a third of width, floored to its leading digit: 900 gives
        /// 300, 100 gives 30.
        /// </summary>
        public static double CalculateGridSize(double width)
        {

            //Integer value for 3rds and linear scale
            double pow = Math.Pow(10, Math.Floor(Math.Log10(width)));

            // If a third of width has no digit at the top decimal place, one place lower is used: 2
            // gives 0.6.
            if (Math.Floor((width / 3.0) / pow) != 0)
                return Math.Floor((width / 3.0) / pow) * pow;
            else
                return Math.Floor((width / 3.0) / (pow / 10.0)) * pow / 10.0;
        }
        #endregion
    }
}
