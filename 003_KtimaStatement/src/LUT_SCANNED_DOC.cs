/*
 * Scanned document description lookup with an integer id and text, plus its SCANNED_DOC rows,
 * which start as an empty set.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_SCANNED_DOC
    {
        public LUT_SCANNED_DOC()
        {
            this.SCANNED_DOC = new HashSet<SCANNED_DOC>();
        }
    
        public int scanned_doc_desc_id { get; set; }
        public string scanned_doc_desc { get; set; }
    
        public virtual ICollection<SCANNED_DOC> SCANNED_DOC { get; set; }
    }
}
