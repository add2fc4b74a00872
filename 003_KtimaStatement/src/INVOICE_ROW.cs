/*
 * Represents a lettered invoice row for a group that holds its invoices. GetNew falls back to the
 * default text when no row text is given.
 */
using System.Collections.Generic;

namespace KtimaStatement
{
    public class INVOICE_ROW : EntityExtension
    {
        private static readonly string defaultRowText = "A";
        public System.Int32 invoice_row_id { get; set; }
        public System.Int32 group_id { get; set; }
        public string row { get; set; }

        public virtual GROUPS GROUPS { get; set; }
        public virtual System.Collections.Generic.ICollection<INVOICE> INVOICE { get; set; }

        public INVOICE_ROW()
        {
            this.INVOICE = new HashSet<INVOICE>();
        }
        /// <summary>
        /// Sets group_id but not the GROUPS link. A null or empty rowText becomes the default, and
        /// INVOICE is replaced by an empty List rather than the constructor's HashSet.
        /// </summary>
        public static INVOICE_ROW GetNew(string rowText, GROUPS group) =>         new INVOICE_ROW()
        {
            group_id = group.group_id,
            row = string.IsNullOrEmpty(rowText) ? defaultRowText : rowText,
            INVOICE = new List<INVOICE>()
        };
    }
}
