/*
 * Lookup entry with a code and name that refers to a LUT_PERIF_EN entry and holds LUT_DIM_EN
 * children, whose collection starts empty.
 */
namespace KtimaStatement
{
    public class LUT_DIMOS
    {
        public string dimos_code { get; set; }
        public string per_en_code { get; set; }
        public string name { get; set; }

        public virtual System.Collections.Generic.ICollection<LUT_DIM_EN> LUT_DIM_EN { get; set; }
        public virtual LUT_PERIF_EN LUT_PERIF_EN { get; set; }

        public LUT_DIMOS()
        {
            this.LUT_DIM_EN = new System.Collections.Generic.HashSet<LUT_DIM_EN>();
        }
    }
}
