/*
 * Represents an invoice that belongs to an invoice row and links to statements. GetNew builds the
 * next invoice for a row, with the current time, the default VAT and discount, and a serial one
 * higher than the row's highest. The amount properties are plain settable values that nothing here
 * computes.
 */
namespace KtimaStatement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class INVOICE : EntityExtension
    {
        private static readonly Int32 DEFAULT_SERIAL_NUMBER = 1;
        private static readonly Decimal DEFAULT_VAT = 24;
        private static readonly Decimal DEFAULT_DISCOUNT = 0;

        public INVOICE()
        {
            this.STATEMENT = new HashSet<STATEMENT>();
        }

        public System.Int32 invoice_id { get; set; }
        public System.Int32 serial { get; set; }
        public DateTime date { get; set; }
        public Nullable<Int32> invoice_row_id { get; set; }

        public virtual INVOICE_ROW INVOICE_ROW { get; set; }
        public virtual ICollection<STATEMENT> STATEMENT { get; set; }

        /// <summary>
        /// row.INVOICE must be non-null. With an empty collection the serial is 1, and with serials
        /// 1, 2 and 5 it is 6. Only invoice_row_id is set, not the INVOICE_ROW link, and the new
        /// invoice is not added to row.INVOICE.
        /// </summary>
        public static INVOICE GetNew(INVOICE_ROW row) =>         new INVOICE()
        {
            date = DateTime.Now,
            invoice_row_id = row.invoice_row_id,
            VatPercentage = DEFAULT_VAT,
            DiscountPercentage = DEFAULT_DISCOUNT,
            serial = row.INVOICE.Any() ? row.INVOICE.Select(x => x.serial).Max() + 1 : DEFAULT_SERIAL_NUMBER
        };

        public Decimal PreDiscountNoVat { get; set; }
        public Decimal PreDiscountWithVat { get; set; }
        public Decimal PostDiscountNoVat { get; set; }
        public Decimal VatAmount { get; set; }
        public Decimal VatPercentage { get; set; }
        public Decimal DiscountPercentage { get; set; }
        public Decimal FinalFee { get; set; }
        /// <summary>
        /// The quoted slashes give a literal '/' whatever the culture's date separator.
        /// </summary>
        public string ShortDate { get => date.ToString("dd'/'MM'/'yyyy"); }

        /// <summary>
        /// Built from the current clock, not from date. Time parts are not zero-padded, so 9:05:03
        /// gives the suffix 9_5_3 after the dd-MM-yyyy part.
        /// </summary>
        public string GetFileName()
        {
            var now = DateTime.Now;
            var timeText = string.Join("_", now.Hour, now.Minute, now.Second);
            return string.Join("_", now.ToString("dd-MM-yyyy"), timeText);
        }
    }
}
