/*
 * Extension helpers for a WinForms DataGridView: one colors a cell and sets its tooltip to show
 * whether its file path was found, and two copy a grid's columns or rows into a new generic List.
 * The helpers share no state beyond the constant tooltip message.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace KtimaStatement.ControllerExtensions
{
    internal static class GridExtensions
    {
        #region Fields

        /// <summary>
        /// The textual message when the file path is wrong. It appears as a row tooltip.
        /// </summary>
        private const string FIlePathNotFoundMessage = "Η διαδρομή του αρχείου δεν βρέθηκε.";

        #endregion Fields

        public static void Mark(this DataGridViewCell cell, CellFilePathType cellType)
        {
            // The two checks are independent, so any other value leaves the cell's color and
            // tooltip unchanged.
            if (cellType == CellFilePathType.FileNotFound)
            {
                cell.Style.BackColor = System.Drawing.Color.Yellow;
                cell.ToolTipText = FIlePathNotFoundMessage;
            }
            if (cellType == CellFilePathType.FileFound)
            {
                // The found case resets to white with an empty tooltip, undoing an earlier
                // not-found mark on the same cell.
                cell.Style.BackColor = System.Drawing.Color.White;
                cell.ToolTipText = string.Empty;
            }
        }

        public static List<DataGridViewColumn> ToList(this DataGridViewColumnCollection columns)
        {
            // The list is a snapshot, so columns added or removed later do not appear in it.
            List<DataGridViewColumn> list = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in columns)
            {
                list.Add(column);
            }
            return list;
        }

        public static List<DataGridViewRow> ToList(this DataGridViewRowCollection rows)
        {
            // Rows are copied in collection order, so the list index matches each row's grid index
            // at copy time.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in rows)
            {
                list.Add(row);
            }
            return list;
        }
    }
}
