/*
 * Top-level region lookup with a code and a name, holding its LUT_PERIF_EN children in a set that
 * starts empty.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_PERIFERIA
    {
        public LUT_PERIFERIA()
        {
            this.LUT_PERIF_EN = new HashSet<LUT_PERIF_EN>();
        }
    
        public string per_code { get; set; }
        public string name { get; set; }
    
        public virtual ICollection<LUT_PERIF_EN> LUT_PERIF_EN { get; set; }
    }
}
