/*
 * Lookup entry with a code and a name, tied to a parent LUT_DIMOS through dimos_code; its
 * LUT_KINOTITA children start as an empty set, so the collection is never null.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_DIM_EN
    {
        public LUT_DIM_EN()
        {
            this.LUT_KINOTITA = new HashSet<LUT_KINOTITA>();
        }
    
        public string dim_en_code { get; set; }
        public string dimos_code { get; set; }
        public string name { get; set; }
    
        public virtual LUT_DIMOS LUT_DIMOS { get; set; }
        public virtual ICollection<LUT_KINOTITA> LUT_KINOTITA { get; set; }
    }
}
