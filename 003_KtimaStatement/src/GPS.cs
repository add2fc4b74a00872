/*
 * Stores one coordinate pair for a property as nullable decimals; X and Y expose them as doubles
 * and read 0 when a coordinate is unset.
 */
namespace KtimaStatement
{
    public class GPS
    {
        public int gps_id { get; set; }
        public int prop_id { get; set; }
        public System.Nullable<decimal> x { get; set; }
        public System.Nullable<decimal> y { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }

        public virtual PROP PROP { get; set; }

        public GPS() { }

        public GPS(PROP prop) : this() 
        {
            this.PROP = prop;
            this.statement_id = prop.statement_id;
            this.prop_id = prop.prop_id;
            this.ben_id = prop.ben_id;
        }

        /// <summary>
        /// Sets only the PROP link and the coordinates, and the id fields keep their defaults,
        /// unlike the single-argument constructor. Casting a double to decimal throws
        /// OverflowException for NaN or values outside decimal's range.
        /// </summary>
        public GPS(PROP prop, double x, double y) : this()
        {
            this.PROP = prop;
            this.x = (decimal)x;
            this.y = (decimal)y;
        }

        public double X
        {
            get
            {
                if (x.HasValue)
                {
                    return (double)x.Value;
                }
                return 0;
            }
        }

        public double Y
        {
            get
            {
                if (y.HasValue)
                {
                    return (double)y.Value;
                }
                return 0;
            }
        }

        /// <summary>
        /// The clone carries only the coordinates; its ids and PROP are left unset.
        /// </summary>
        public GPS GetClone() => new GPS()
        {
            x = this.x,
            y = this.y
        };
    }
}
