/*
 * Lookup entry under a LUT_PERIFERIA, joined through per_code, that groups LUT_DIMOS entries and
 * the STATEMENT rows that reference it; both child sets start empty.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_PERIF_EN
    {
        public LUT_PERIF_EN()
        {
            this.LUT_DIMOS = new HashSet<LUT_DIMOS>();
            this.STATEMENT = new HashSet<STATEMENT>();
        }
    
        public string per_en_code { get; set; }
        public string per_code { get; set; }
        public string name { get; set; }
    
        public virtual ICollection<LUT_DIMOS> LUT_DIMOS { get; set; }
        public virtual LUT_PERIFERIA LUT_PERIFERIA { get; set; }
        public virtual ICollection<STATEMENT> STATEMENT { get; set; }
    }
}
