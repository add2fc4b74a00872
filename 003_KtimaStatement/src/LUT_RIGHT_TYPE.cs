/*
 * Right type lookup with an id and a description, plus the PROP rows that use it; that set starts
 * empty.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_RIGHT_TYPE
    {
        public LUT_RIGHT_TYPE()
        {
            this.PROP = new HashSet<PROP>();
        }
    
        public string right_type_id { get; set; }
        public string right_type_descr { get; set; }
    
        public virtual ICollection<PROP> PROP { get; set; }
    }
}
