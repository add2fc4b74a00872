/*
 * Document type lookup with an id, a description and an optional is_legal flag, plus the DOC and
 * DOC_OTHER records that refer to it.
 */
namespace KtimaStatement
{
    using System;
    using System.Collections.Generic;
    
    public class LUT_DOC_TYPE
    {
        public LUT_DOC_TYPE()
        {
            this.DOC_OTHER = new HashSet<DOC_OTHER>();
            this.DOC = new HashSet<DOC>();
        }
    
        public string doc_type_id { get; set; }
        public string doc_type_descr { get; set; }
        /// <summary>
        /// Nullable, so a type can leave legal status unset rather than false.
        /// </summary>
        public Nullable<bool> is_legal { get; set; }
    
        public virtual ICollection<DOC_OTHER> DOC_OTHER { get; set; }
        public virtual ICollection<DOC> DOC { get; set; }
    }
}
