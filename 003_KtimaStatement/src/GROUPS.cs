/*
 * Models a group with tax and contact details, an invoice fee, and its invoice policies, invoice
 * rows and persons. All three collections start empty. RowNumber and FeePerStatement wrap stored
 * values and screen what is written to them.
 */
namespace KtimaStatement
{
    using System;
    using System.Collections.Generic;

    public class GROUPS : EntityExtension
    {
        private string _invoiceRowNumber;

        public GROUPS()
        {
            this.INVOICE_POLICY = new HashSet<INVOICE_POLICY>();
            this.INVOICE_ROW = new HashSet<INVOICE_ROW>();
            this.PERSON = new HashSet<PERSON>();
        }

        public int group_id { get; set; }
        public string group_name { get; set; }
        public string afm { get; set; }
        public string doy { get; set; }
        public string activity { get; set; }
        public string street_address { get; set; }
        public string phone { get; set; }
        public decimal invoice_fee { get; set; }

        public virtual ICollection<INVOICE_POLICY> INVOICE_POLICY { get; set; }
        public virtual ICollection<INVOICE_ROW> INVOICE_ROW { get; set; }
        public virtual ICollection<PERSON> PERSON { get; set; }

        public string RowNumber
        {
            // Backed by a private field; null or empty is turned into an empty string on both read
            // and write.
            get { return String.IsNullOrEmpty(_invoiceRowNumber) ? string.Empty : _invoiceRowNumber; }
            set { _invoiceRowNumber = String.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public decimal FeePerStatement
        {
            get { return invoice_fee; }
            // A negative value is ignored and the previous fee is kept: setting -5 when the fee is
            // 10 leaves 10. Zero is accepted.
            set { invoice_fee = value >= 0 ? value : invoice_fee; }
        }
    }
}
