/*
 * Models one statement owned by a ben, with its location fields, date, contact info, delegates,
 * props and scanned documents. The parameterless constructor creates the three child sets, so
 * cloning and the document queries can iterate them without null checks. GetClone builds a copy
 * with deep-cloned children and no ben, and SetNewBen attaches a statement to a ben and pushes the
 * ben's id down to the contact info, delegates and props. The remaining properties derive strings
 * and counts for labels and grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KtimaStatement.Classes;

namespace KtimaStatement
{
    public class STATEMENT : EntityExtension
    {
        public STATEMENT()
        {
            this.DELEGATE = new HashSet<DELEGATE>();
            this.PROP = new HashSet<PROP>();
            this.SCANNED_DOC = new HashSet<SCANNED_DOC>();
        }

        public int statement_id { get; set; }
        public int ben_id { get; set; }

        public string per_en_code { get; set; }
        public string dimos { get; set; }
        public string dim_en { get; set; }
        public string kinotita { get; set; }
        public string place { get; set; }
        public DateTime date { get; set; }
        public short date_flag { get; set; }
        public string periferia_en { get; set; }

        public string email { get; set; }
        public int total_docs { get; set; }
        public bool completed { get; set; }
        public int? invoice_id { get; set; }
        public bool? is_D1_type { get; set; }

        public virtual BEN BEN { get; set; }
        public virtual CONTACT_INFO CONTACT_INFO { get; set; }
        public virtual ICollection<DELEGATE> DELEGATE { get; set; }
        public virtual INVOICE INVOICE { get; set; }
        public virtual LUT_PERIF_EN LUT_PERIF_EN { get; set; }
        public virtual ICollection<PROP> PROP { get; set; }
        public virtual ICollection<SCANNED_DOC> SCANNED_DOC { get; set; }

        public STATEMENT(BEN ben):this()
        {
            this.BEN = ben;
            ben_id = ben.ben_id;
            // Setting Date as a string routes today's date through DateConverter, so date and
            // date_flag are filled together; if conversion fails, they fall back to the setter's
            // sentinel.
            Date = DateTime.Now.ToShortDateString();
            total_docs = 0;
        }
               
        public STATEMENT SetNewBen(BEN ben)
        //Must be called at once as a statement does not have a ben.
        {
            // Registers this statement in the ben's collection before the keys are rewritten, so
            // ben.STATEMENT must already be non-null here.
            ben.STATEMENT.Add(this);

            this.BEN = ben;
            ben_id = ben.ben_id;
            if (this.CONTACT_INFO != null) this.CONTACT_INFO.ben_id = ben.ben_id;

            this.DELEGATE.ToList().ForEach(delegate(DELEGATE d) { d.ben_id = ben.ben_id; });
            foreach (PROP p in this.PROP)
            {
                p.ben_id = ben.ben_id;
                p.SetChildrenKeys(this);
            }
            return this;
        }

        public STATEMENT GetClone()
        {
            // Copies the scalar fields and shares the LUT_PERIF_EN reference, but leaves
            // statement_id, ben_id, BEN, INVOICE and invoice_id unset, so the copy belongs to no
            // ben until SetNewBen is called.
            STATEMENT statement = new STATEMENT
            {
                date = this.date,
                date_flag = this.date_flag,
                dim_en = this.dim_en,
                dimos = this.dimos,
                email = this.email,
                kinotita = this.kinotita,
                LUT_PERIF_EN = this.LUT_PERIF_EN,
                per_en_code = this.per_en_code,
                periferia_en = this.periferia_en,
                place = this.place,
                total_docs = this.total_docs,
                completed = this.completed,
                is_D1_type = this.is_D1_type
            };

            foreach (PROP prop in this.PROP)
                statement.PROP.Add(prop.GetClone());

            foreach (DELEGATE d in DELEGATE)
                statement.DELEGATE.Add(d.GetClone());

            foreach (SCANNED_DOC d in SCANNED_DOC)
                statement.SCANNED_DOC.Add(d.GetClone());

            statement.CONTACT_INFO = this.CONTACT_INFO == null ? null : this.CONTACT_INFO.GetClone();
            return statement;
        }

        /// <summary>
        /// Sets and evaluates the amount by policy calculator
        /// can evaluate amounts = 0
        /// </summary>
        decimal _calculatedByPolicyFee = 0.0m;
        public decimal CalculatedByPolicyFee
        {
            get { return this._calculatedByPolicyFee; }
            // A negative value is ignored and the previous fee kept: setting 50 then -5 leaves 50,
            // while 0 is accepted.
            set { this._calculatedByPolicyFee = value >= 0.0m ? value : this._calculatedByPolicyFee; }
        }

        public string LabelRights
        {
            get { return PROP.Count().ToString(); }
        }

        public List<string> DocList
        {
            get
            {
                List<string> paths = new List<string>();
                // Scanned-doc paths are taken as they are, even null or empty, while the DOC and
                // DOC_OTHER paths below skip empty ones; duplicates are kept, and the order is
                // scanned docs, then DOC, then DOC_OTHER.
                List<string> spaths = SCANNED_DOC.Select(d => d.filepath).ToList();
                paths.AddRange(spaths);
                paths.AddRange(PROP.SelectMany(d => d.DOC.Where(doc => !string.IsNullOrEmpty(doc.scan_filepath)).Select(doc => doc.scan_filepath)));
                paths.AddRange(PROP.SelectMany(d => d.DOC_OTHER.Where(doc => !string.IsNullOrEmpty(doc.scan_filepath)).Select(doc => doc.scan_filepath)));
                return paths;
            }
        }
        public string DocGridsTotal
        {
            // Rebuilds DocList on every read, and this count does not depend on the stored
            // total_docs that LabelTotalDocs exposes.
            get { return DocList.Count().ToString(); }
        }
        public int LabelTotalDocs
        {
            get { return total_docs; }
            set { total_docs = value; }
        }

        public string Date
        {
            get
            {
                return new DateConverter(date, date_flag).DisplayValue;
            }
            set
            {
                try
                {
                    // If the converter yields a date but Flag is null, reading Flag.Value throws,
                    // and the catch applies the same sentinel as for an unparsed value.
                    DateConverter converter = new DateConverter(value);
                    if (converter.Date != null)
                    {
                        date = converter.Date.Value;
                        date_flag = converter.Flag.Value;
                    }
                    else
                    {
                        // Sentinel for an empty or unparsable date: 1 January 1000 with flag -1;
                        // month-first and day-first cultures both read this string the same way.
                        date = Convert.ToDateTime("1/1/1000");
                        date_flag = -1;
                    }
                }
                catch
                {
                    date = Convert.ToDateTime("1/1/1000");
                    date_flag = -1;
                }
            }
        }

        public string[] DocString
        {
            get
            {
                // Always four entries in the fixed order periferia_en, dimos, dim_en, kinotita,
                // with null mapped to an empty string.
                return new string[]
                {
                    !string.IsNullOrEmpty(this.periferia_en) ? periferia_en : string.Empty,
                    !string.IsNullOrEmpty(this.dimos) ? dimos : string.Empty,
                    !string.IsNullOrEmpty(this.dim_en) ? dim_en : string.Empty,
                    !string.IsNullOrEmpty(this.kinotita) ? kinotita : string.Empty
                };
            }
        }

        public bool IsD1Type
        {
            // A null is_D1_type reads as false, so StatementDocumentFormatLabel shows Δ2 until the
            // flag is set to true.
            get { return is_D1_type.GetValueOrDefault(); }
            set { is_D1_type = value; }
        }

        public string StatementDocumentFormatLabel
        {
            get
            {
                if (!IsD1Type)
                    return "Δ2";
                else
                    return "Δ1";
            }
        }

    }
}
