/*
 * Holds the five administrative-level lookup records that describe one location, which either
 * constructor sets together.
 */
namespace KtimaStatement.Classes
{
    public class Ota
    {

        public LUT_PERIFERIA Periferia { get; set; }
        public LUT_PERIF_EN Perif_Enotita { get; set; }
        public LUT_DIMOS Dimos { get; set; }
        public LUT_DIM_EN Dim_Enotita { get; set; }
        public LUT_KINOTITA Kinotita { get; set; }

        public Ota(LUT_PERIFERIA per,LUT_PERIF_EN per_en, LUT_DIMOS dim, LUT_DIM_EN dim_en, LUT_KINOTITA kin)
        {
            Periferia = per;
            Perif_Enotita = per_en;
            Dimos = dim;
            Dim_Enotita = dim_en;
            Kinotita = kin;
        }

        /// <summary>
        /// Copies the five references, not the records, so both objects share the same lookup
        /// instances.
        /// </summary>
        public Ota(Ota ota)
        {
            Periferia = ota.Periferia;
            Perif_Enotita = ota.Perif_Enotita;
            Dimos = ota.Dimos;
            Dim_Enotita = ota.Dim_Enotita;
            Kinotita = ota.Kinotita;
        }
    }
}
