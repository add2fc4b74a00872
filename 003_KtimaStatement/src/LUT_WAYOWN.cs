/*
 * Ownership-way lookup with an integer id and a description, plus the DOC rows that use it.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_WAYOWN
    {
        public LUT_WAYOWN()
        {
            this.DOC = new HashSet<DOC>();
        }
    
        public int wayown_id { get; set; }
        public string wayown_descr { get; set; }
    
        public virtual ICollection<DOC> DOC { get; set; }
    }
}
