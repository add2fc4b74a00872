/*
 * Legal entity lookup with an integer id, a type and a description, plus the BEN rows that use it;
 * that set starts empty.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_LEGAL_ENTITY
    {
        public LUT_LEGAL_ENTITY()
        {
            this.BEN = new HashSet<BEN>();
        }
    
        public int legal_entity_id { get; set; }
        public string legal_entity_type { get; set; }
        public string legal_entity_desc { get; set; }
    
        public virtual ICollection<BEN> BEN { get; set; }
    }
}
