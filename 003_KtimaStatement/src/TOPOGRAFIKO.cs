/*
 * Holds a year and area tied to one prop. The prop constructor copies the prop's three keys, while
 * GetClone copies only the year and area, leaving the keys and PROP unset.
 */
namespace KtimaStatement
{
    public class TOPOGRAFIKO
    {
        public int ben_id { get; set; }
        public int statement_id { get; set; }
        public int prop_id { get; set; }
        public string year { get; set; }
        public decimal? area { get; set; }

        public virtual PROP PROP { get; set; }

        public TOPOGRAFIKO()
        {

        }

        public TOPOGRAFIKO(PROP prop)
            : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.ben_id = prop.ben_id;
            this.statement_id = prop.statement_id;
        }

        public TOPOGRAFIKO GetClone()
        {
            return new TOPOGRAFIKO { year = this.year, area = this.area };
        }

    }
}
