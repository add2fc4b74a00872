/*
 * Holds one building entry under a PROP, with floor counts and areas above and below ground and
 * two land-use lookup references. The PROP constructor copies the parent's keys, and GetClone
 * copies only the descriptive values.
 */
namespace KtimaStatement
{
    public class BLD
    {
        public int bld_id { get; set; }
        public int prop_id { get; set; }
        public string year { get; set; }
        public string tot_floors { get; set; }
        public System.Nullable<decimal> area_floors { get; set; }
        public string floors_use_code { get; set; }
        public string tot_floors_under { get; set; }
        public System.Nullable<decimal> area_under { get; set; }
        public string floors_under_use_code { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }

        public virtual LUT_LAND_USE LUT_LAND_USE { get; set; }
        public virtual LUT_LAND_USE LUT_LAND_USE1 { get; set; }
        public virtual PROP PROP { get; set; }

        public BLD()
        {
        }

        /// <summary>
        /// Copies prop_id, statement_id and ben_id from the parent so the row joins the same
        /// statement; a null prop throws.
        /// </summary>
        public BLD(PROP prop) : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.statement_id = prop.statement_id;
            this.ben_id = prop.ben_id;
        }

        /// <summary>
        /// The clone keeps bld_id and the three keys at zero and PROP unset, so the caller must
        /// attach it to a parent. The two lookup objects are shared references, not copies.
        /// </summary>
        public BLD GetClone()
        {
            return new BLD()
            {
                area_floors = this.area_floors,
                area_under = this.area_under,
                floors_under_use_code = this.floors_under_use_code,
                floors_use_code = this.floors_use_code,
                LUT_LAND_USE = this.LUT_LAND_USE,
                LUT_LAND_USE1 = this.LUT_LAND_USE1,
                tot_floors = this.tot_floors,
                tot_floors_under = this.tot_floors_under,
                year = this.year
            };
        }
    }
}
