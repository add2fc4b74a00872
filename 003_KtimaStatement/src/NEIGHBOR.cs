/*
 * Neighbour name record tied to a property, a statement and a beneficiary through their ids.
 */
namespace KtimaStatement
{
    public class NEIGHBOR
    {


        public int neighbor_id { get; set; }
        public int prop_id { get; set; }

        public string neighbor_surname { get; set; }

        public string neighbor_name { get; set; }

        public int statement_id { get; set; }

        public int ben_id { get; set; }



        public virtual PROP PROP { get; set; }

        public NEIGHBOR()
        {

        }
        /// <summary>
        /// Copies prop_id, statement_id and ben_id from the property, so the row belongs to it.
        /// </summary>
        public NEIGHBOR(PROP prop) : this()
        {
            this.PROP = prop;
            statement_id = prop.statement_id;
            prop_id = prop.prop_id;
            ben_id = prop.ben_id;
        }

        /// <summary>
        /// Copies only the two names; keys and PROP stay unset until PROP.SetChildrenKeys fills
        /// ben_id and statement_id.
        /// </summary>
        public NEIGHBOR GetClone()
        {

            return new NEIGHBOR()
            {
                neighbor_name = neighbor_name,
                neighbor_surname = neighbor_surname
            };
        }
    }
}
