/*
 * Holds one co-owner name under a PROP, keyed by prop_id, statement_id and ben_id copied from that
 * parent.
 */
namespace KtimaStatement
{
    public class COOWNER
    {
        public int coowner_id { get; set; }
        public int prop_id { get; set; }
        public string coowner_surname { get; set; }
        public string coowner_name { get; set; }
        public string coowner_f_name { get; set; }
        public int statement_id { get; set; }
        public int ben_id { get; set; }

        public virtual PROP PROP { get; set; }

        public COOWNER() { }

        public COOWNER(PROP prop) : this()
        {
            this.PROP = prop;
            this.prop_id = prop.prop_id;
            this.statement_id = prop.statement_id;
            this.ben_id = prop.ben_id;
        }
        /// <summary>
        /// Only the three name fields are copied; the ids stay zero and PROP stays null until the
        /// clone is attached to a property.
        /// </summary>
        public COOWNER GetClone()
        {
            return new COOWNER()
            {
                coowner_surname = this.coowner_surname,
                coowner_name = this.coowner_name,
                coowner_f_name = this.coowner_f_name
            };
        }
    }
}
