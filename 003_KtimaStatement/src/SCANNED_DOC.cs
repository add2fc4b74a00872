/*
 * Holds one scanned document's path and type id for a statement. The constructor that takes a
 * statement copies the statement's and ben's ids. GetClone copies only the path and type id, so
 * the clone's scanned, statement and ben ids stay at zero.
 */
namespace KtimaStatement
{
    public class SCANNED_DOC : EntityExtension
    {
        public int scanned_id { get; set; }
        public int ben_id { get; set; }
        public int statement_id { get; set; }
        public string filepath { get; set; }
        public int scanned_doc_desc_id { get; set; }

        public virtual LUT_SCANNED_DOC LUT_SCANNED_DOC { get; set; }
        public virtual STATEMENT STATEMENT { get; set; }

        public SCANNED_DOC() { }

        public SCANNED_DOC(string filepath, STATEMENT statement)
        {
            this.statement_id = statement.statement_id;
            this.ben_id = statement.ben_id;
            this.filepath = filepath;           
        }

        public int ScannedDocTypeId
        {
            get { return scanned_doc_desc_id; }
            set { scanned_doc_desc_id = value; }
        }

        public SCANNED_DOC GetClone()
        {
            return new SCANNED_DOC { filepath = this.filepath, scanned_doc_desc_id = this.scanned_doc_desc_id };
        }

        /// <summary>
        /// FilePath never yields or stores null: a null on either side becomes an empty string,
        /// although the raw filepath property can still hold null.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filepath ?? string.Empty;
            }
            set
            {
                this.filepath = value ?? string.Empty;
            }
        }
    }
}
