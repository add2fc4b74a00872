/*
 * Models a sub-property of a prop: its use codes, floor and apartment data, areas, and two
 * ownership fractions stored as numerator/denominator pairs. The prop constructor copies the
 * prop's keys and sets the defaults of a horizontal, non-vertical sub-property with use code AA.
 * The land-use lookup drives both the radio-button flags and the document table position. Each
 * fraction is read and written as text through FractionConverter with a shared default
 * denominator, and GetClone produces a copy without keys.
 */
using System.Collections.Generic;
using System.Linq;
using KtimaStatement.Classes;

namespace KtimaStatement
{
    public class SUBPROP
    {
        public SUBPROP()
        {
            this.FOLLOWUP = new HashSet<FOLLOWUP>();
        }

        public int subprop_id { get; set; }
        public int prop_id { get; set; }
        public bool is_hor { get; set; }
        public string subprop_use_code { get; set; }
        public string apt_vert { get; set; } //hor
        public string floor { get; set; }
        public string apt_num { get; set; }
        public decimal? area { get; set; }
        public string year { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }
        public bool? is_vertical { get; set; }

        /*new fields:*/
        public decimal? numer_a { get; set; }
        public decimal? denom_a { get; set; }
        public decimal? area_exclusive { get; set; }
        public decimal? area_floor { get; set; }
        public int? nbr_of_basements { get; set; }
        public decimal? area_basement { get; set; }
        public string basement_use_code { get; set; }
        public string nbr_vertical_in_title { get; set; }
        public decimal? numer_b { get; set; }
        public decimal? denom_b { get; set; }
        public bool is_vertical_old_field;

        public virtual ICollection<FOLLOWUP> FOLLOWUP { get; set; }
        public virtual LUT_LAND_USE LUT_LAND_USE { get; set; }
        public virtual LUT_LAND_USE LUT_LAND_USE1 { get; set; }
        public virtual PROP PROP { get; set; }

       

        /// <summary>
        /// Keys come from the prop, so the prop's ids must already be set when this runs.
        /// </summary>
        public SUBPROP(PROP prop)
            : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.statement_id = prop.statement_id;
            this.ben_id = prop.ben_id;
            is_hor = true;
            IsVertical = false;
            subprop_use_code = "AA";
        }

        /// <summary>
        /// returns The first RadioButton of Elements (AA,BB,CC,DD,EE) 
        /// </summary>
        public bool[] GetRadioButtonState()
        {
            // Six flags with at most one set: AA to EE map to slots 0 to 4, and GG and HH share
            // slot 5. A null lookup, FF or any other code leaves all six false.
            bool[] result = new bool[6];
            if (this.LUT_LAND_USE == null)
                return result;

            switch (this.LUT_LAND_USE.land_use_type)
            {
                case "AA":
                    result[0] = true;
                    break;
                case "BB":
                    result[1] = true;
                    break;
                case "CC":
                    result[2] = true;
                    break;
                case "DD":
                    result[3] = true;
                    break;
                case "EE":
                    result[4] = true;
                    break;
                case "GG":
                case "HH":
                    result[5] = true;
                    break;
            }
            return result;
        }

        public int GetLandUseDocTablePosition()
        {
            // Positions run 1 to 6 for AA to FF; a null lookup, GG and any other code give -1. GG
            // gives -1 here even though it sets slot 5 in GetRadioButtonState.
            if (this.LUT_LAND_USE == null)
                return -1;
            switch (this.LUT_LAND_USE.land_use_type)
            {
                case "AA":
                    return 1;
                case "BB":
                    return 2;
                case "CC":
                    return 3;
                case "DD":
                    return 4;
                case "EE":
                    return 5;
                case "FF":
                    return 6;
                case "GG":
                    return -1;
                default:
                    return -1;
            }
        }

        public SUBPROP GetClone()
        {
            // Copies the values and the LUT_LAND_USE reference and clones each followup into a new
            // list; subprop_id, prop_id, statement_id, ben_id, PROP, LUT_LAND_USE1 and
            // is_vertical_old_field are not copied.
            return new SUBPROP
            {
                apt_num = this.apt_num,
                apt_vert = this.apt_vert,
                area = this.area,
                floor = this.floor,
                is_hor = this.is_hor,
                LUT_LAND_USE = this.LUT_LAND_USE,             
                subprop_use_code = this.subprop_use_code,
                year = this.year,
                IsVertical = this.IsVertical,
                area_exclusive = this.area_exclusive,
                area_floor = this.area_floor,
                nbr_of_basements = this.nbr_of_basements,
                area_basement = this.area_basement,
                basement_use_code = this.basement_use_code,
                nbr_vertical_in_title = this.nbr_vertical_in_title,
                numer_a = this.numer_a,
                denom_a = this.denom_a,
                numer_b = this.numer_b,
                denom_b = this.denom_b,
                FOLLOWUP = this.FOLLOWUP.Select(f => f.GetClone()).ToList()
            };

        }

        /// <summary>
        /// Gets or Sets string Fraton for Horizontal OR Vertical
        /// </summary>
        public string FractionHorizonalAndVertical
        {
            get
            {
                // The display text comes from FractionConverter, built from the stored pair and
                // DefaultFractionDenominator. The setter below parses text with the same default
                // and overwrites numer_a and denom_a as a pair.
                return new FractionConverter(this.numer_a,this.denom_a,DefaultFractionDenominator).OwnershipDisplay;
            }
            set
            {
                FractionConverter converted = new FractionConverter(value,DefaultFractionDenominator);
                this.numer_a = converted.Numerator;
                this.denom_a = converted.Denominator;                    
            }
        }

        /// <summary>
        /// For loading in datatables/labels with Greek Translation e.g. A/B
        /// </summary>
        public string FormattedFractionHorizonalAndVertical
        {
            get
            {
                // Passes the raw denom_a alongside the already converted display text, so the
                // formatted output depends on both the stored denominator and the default.
                return Utils.GetFormattedFraction(this.denom_a, this.FractionHorizonalAndVertical, SUBPROP.DefaultFractionDenominator);          
            }
        }

        /// <summary>
        /// Gets or Sets string Fraton for Mixed/Erga Anadochis
        /// </summary>
        public string FractionMixed
        {
            get
            {
                // Same conversion as FractionHorizonalAndVertical, but over numer_b and denom_b,
                // so the two fractions are stored and edited independently.
                return new FractionConverter(this.numer_b, this.denom_b, DefaultFractionDenominator).OwnershipDisplay;
            }
            set
            {
                FractionConverter converted = new FractionConverter(value, DefaultFractionDenominator);
                this.numer_b = converted.Numerator;
                this.denom_b = converted.Denominator;    
            }
        }

        /// <summary>
        /// For loading in datatables/labels with Greek Translation e.g. A/B
        /// </summary>
        public string FormattedFractionMixed
        {
            get
            {
                return Utils.GetFormattedFraction(this.denom_b, this.FractionMixed, SUBPROP.DefaultFractionDenominator);
            }
        }

        /// <summary>
        /// Static and writable, so changing it alters the parsing and display of every SUBPROP's
        /// fractions at once.
        /// </summary>
        public static decimal DefaultFractionDenominator = 1000;

        public  bool IsVertical
        {
            // A null is_vertical reads as false. The prop constructor writes false explicitly, and
            // GetClone copies the resolved value, so clones never hold null.
            get { return is_vertical.GetValueOrDefault(); }
            set { is_vertical = value; }
        }

    }

}
