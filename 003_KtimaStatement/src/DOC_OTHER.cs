/*
 * Holds one extra document record for a property: its type code, scan file path and description,
 * plus copies of the property's ids. The property constructor chains to the parameterless one, so
 * the default type code is set before the ids are copied. GetClone copies only the document
 * content, leaving every id and the PROP link at their defaults.
 */
namespace KtimaStatement
{
    public class DOC_OTHER
    {
        public int doc_other_id { get; set; }
        public int prop_id { get; set; }
        public string doc_type_id { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }
        public string scan_filepath { get; set; }
        public string description { get; set; }

        public virtual LUT_DOC_TYPE LUT_DOC_TYPE { get; set; }
        public virtual PROP PROP { get; set; }

        public DOC_OTHER()
        {
            this.doc_type_id = "36";
        }

        public DOC_OTHER(PROP prop) : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.statement_id = prop.statement_id;
            this.ben_id = prop.ben_id;
        }

        public DOC_OTHER GetClone() => new DOC_OTHER()
        {
            doc_type_id = this.doc_type_id,
            LUT_DOC_TYPE = this.LUT_DOC_TYPE,
            scan_filepath = this.scan_filepath,
            description = this.description
        };

        public string FilePath
        {
            get
            {
                // Null is read and stored as an empty string, so FilePath never returns null even
                // when scan_filepath was loaded as null.
                return scan_filepath ?? string.Empty;
            }
            set
            {
                scan_filepath = value ?? string.Empty;
            }
        }
    }    
}
