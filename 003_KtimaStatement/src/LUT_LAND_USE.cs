/*
 * Land use lookup entry with an id, a type and a description, plus the buildings, follow-ups,
 * properties and sub-properties that refer to it.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class LUT_LAND_USE
    {
        public LUT_LAND_USE()
        {
            this.BLD = new HashSet<BLD>();
            // BLD1 and SUBPROP1 are second, separate collections of the same child types, each for
            // another relationship to this entry; all six sets start empty.
            this.BLD1 = new HashSet<BLD>();
            this.FOLLOWUP = new HashSet<FOLLOWUP>();
            this.PROP = new HashSet<PROP>();
            this.SUBPROP = new HashSet<SUBPROP>();
            this.SUBPROP1 = new HashSet<SUBPROP>();
        }
    
        public string land_use_id { get; set; }
        public string land_use_type { get; set; }
        public string land_use_descr { get; set; }
    
        public virtual ICollection<BLD> BLD { get; set; }
        public virtual ICollection<BLD> BLD1 { get; set; }
        public virtual ICollection<FOLLOWUP> FOLLOWUP { get; set; }
        public virtual ICollection<PROP> PROP { get; set; }
        public virtual ICollection<SUBPROP> SUBPROP { get; set; }
        public virtual ICollection<SUBPROP> SUBPROP1 { get; set; }
    }
}
