/*
 * Holds one document record for a PROP, with two dates kept as value and flag pairs and a right
 * stored as numerator and denominator. Date text goes through DateConverter, and fraction text
 * goes through FractionConverter together with DefaultFractionDenominator. The string properties
 * serve as the binding surface while the raw columns hold the data. The PROP constructor copies
 * the parent's keys, and GetClone copies the document values into a detached row.
 */
using KtimaStatement.Classes;

namespace KtimaStatement
{
    public class DOC
    {
        /// <summary>
        /// Static and writable, so a change affects the Fraction and FormattedFraction conversions
        /// of every DOC from then on.
        /// </summary>
        public static decimal DefaultFractionDenominator = 100;

        public int doc_id { get; set; }
        public int prop_id { get; set; }
        public string doc_type_id { get; set; }
        public string doc_num { get; set; }
        public System.Nullable<System.DateTime> doc_date { get; set; }
        public string doc_issuer_name { get; set; }
        public System.Nullable<short> doc_date_flag { get; set; }
        public string govt_gaz { get; set; }
        public string rgst_name { get; set; }
        public string rgst_vol { get; set; }
        public string rgst_num { get; set; }
        public string rgst_sheet { get; set; }
        public System.Nullable<System.DateTime> rgst_date { get; set; }
        public System.Nullable<short> rgst_date_flag { get; set; }
        public int wayown_id { get; set; }
        public System.Nullable<decimal> right_numer { get; set; }
        public System.Nullable<decimal> right_denom { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }
        public string scan_filepath { get; set; }

        public virtual LUT_DOC_TYPE LUT_DOC_TYPE { get; set; }
        public virtual LUT_WAYOWN LUT_WAYOWN { get; set; }
        public virtual PROP PROP { get; set; }

        /// <summary>
        /// Every new DOC, including one built by the PROP constructor, starts with doc_type_id "01"
        /// and wayown_id 1.
        /// </summary>
        public DOC()
        {
            this.doc_type_id = "01";
            this.wayown_id = 1;
        }

        /// <summary>
        /// Copies prop_id, statement_id and ben_id from the parent after the defaults are set; a
        /// null prop throws.
        /// </summary>
        public DOC(PROP prop) : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.statement_id = prop.statement_id;
            this.ben_id = prop.ben_id;
        }
        /// <summary>
        /// Copies the document values, both lookup references and scan_filepath. doc_id and the
        /// three keys stay at zero and PROP stays null for the caller to attach.
        /// </summary>
        public DOC GetClone()
        {
            return new DOC()
            {
                doc_date = this.doc_date,
                doc_date_flag = this.doc_date_flag,
                doc_issuer_name = this.doc_issuer_name,
                doc_num = this.doc_num,
                doc_type_id = this.doc_type_id,
                LUT_DOC_TYPE = this.LUT_DOC_TYPE,
                LUT_WAYOWN = this.LUT_WAYOWN,
                rgst_date = this.rgst_date,
                rgst_date_flag = this.rgst_date_flag,
                rgst_name = this.rgst_name,
                rgst_num = this.rgst_num,
                rgst_sheet = this.rgst_sheet,
                rgst_vol = this.rgst_vol,
                right_denom = this.right_denom,
                right_numer = this.right_numer,
                wayown_id = this.wayown_id,
                scan_filepath = this.scan_filepath
            };
        }

        #region properties
        public string DocDate
        {
            get
            {
                DateConverter converter = new DateConverter(this.doc_date, this.doc_date_flag);
                return converter.DisplayValue;
            }
            set
            {
                // A conversion that throws sets doc_date and its flag to null together, so bad
                // text clears the date instead of raising an exception.
                try
                {
                    DateConverter converter = new DateConverter(value);
                    this.doc_date = converter.Date;
                    this.doc_date_flag = converter.Flag;
                }
                catch
                {
                    this.doc_date = null;
                    this.doc_date_flag = null;
                }
            }
        }
        public string DocRegistryDate
        {
            get
            {
                DateConverter converter = new DateConverter(this.rgst_date, this.rgst_date_flag);
                return converter.DisplayValue;
            }
            set
            {
                // Same pattern as DocDate, applied to the registry date pair.
                try
                {
                    DateConverter converter = new DateConverter(value);
                    this.rgst_date = converter.Date;
                    this.rgst_date_flag = converter.Flag;
                }
                catch
                {
                    this.rgst_date = null;
                    this.rgst_date_flag = null;
                }
            }
        }
        public string Fraction
        {
            get
            {
                // Rebuilt on each read from the two stored parts and the current
                // DefaultFractionDenominator.
                FractionConverter converter = new FractionConverter(this.right_numer, this.right_denom, DefaultFractionDenominator);
                return converter.OwnershipDisplay;
            }
            set
            {
                // Unlike the date setters, this one has no catch. If FractionConverter throws, the
                // exception reaches the caller and both parts keep their old values.
                FractionConverter converter = new FractionConverter(value, DefaultFractionDenominator);
                this.right_numer = converter.Numerator;
                this.right_denom = converter.Denominator;
            }
        }
        public string FormattedFraction
        {
            // Reads Fraction, so each call runs a FractionConverter conversion before Utils
            // formats the result.
            get { return Utils.GetFormattedFraction(right_denom, Fraction, DefaultFractionDenominator); }
        }
        public string FilePath
        {
            // Both accessors map null to an empty string. A value stored through this property is
            // never null, and the getter also hides a null already in scan_filepath.
            get {return this.scan_filepath ?? string.Empty;}
            set {this.scan_filepath = value ?? string.Empty;}
        }
        #endregion
    }
}
