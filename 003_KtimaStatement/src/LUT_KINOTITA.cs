/*
 * Lookup entry keyed by kinotita_code under a parent LUT_DIM_EN, with a label built from both
 * names.
 */
namespace KtimaStatement
{
    public class LUT_KINOTITA
    {
        public string kinotita_code { get; set; }
        public string dim_en_code { get; set; }
        public string name { get; set; }
    
        public virtual LUT_DIM_EN LUT_DIM_EN { get; set; }
        public string DisplayName
        {
            get
            {
				// Gives "name (parent name)"; LUT_DIM_EN must be loaded before this is read.
				return name + " (" + LUT_DIM_EN.name + ")";
            }
        }
    }
	
}
