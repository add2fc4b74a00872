/*
 * Describes a follow-up use entry for a subproperty: a use code, floor, area number and an
 * optional area. The subproperty constructor copies the subproperty, beneficiary and statement ids
 * and sets a default use code. GetClone copies only the descriptive values and the land-use link,
 * so the copy has no ids and no SUBPROP.
 */
namespace KtimaStatement
{
    public class FOLLOWUP
    {
        public int followup_id { get; set; }
        public int subprop_id { get; set; }
        public string followup_use_code { get; set; }
        public string floor { get; set; }
        public string area_num { get; set; }
        public System.Nullable<decimal> area { get; set; }
        public int prop_id { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }

        public virtual LUT_LAND_USE LUT_LAND_USE { get; set; }
        public virtual SUBPROP SUBPROP { get; set; }

        public FOLLOWUP() { }

        public FOLLOWUP(SUBPROP subprop)
        {
            this.SUBPROP = subprop;
            this.subprop_id = subprop.subprop_id;
            this.ben_id = subprop.ben_id;
            this.statement_id = subprop.statement_id;
            this.followup_use_code = "3";
        }

        public FOLLOWUP GetClone() => new FOLLOWUP()
        {
            area = this.area,
            area_num = this.area_num,
            floor = this.floor,
            followup_use_code = this.followup_use_code,
            LUT_LAND_USE = this.LUT_LAND_USE
        };
    }
}
