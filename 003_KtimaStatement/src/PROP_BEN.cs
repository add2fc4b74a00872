/*
 * Beneficiary entry on a property with surname, name and VAT id, keyed by ben, statement and prop
 * ids.
 */
namespace KtimaStatement
{
    public class PROP_BEN
    {
        /// <summary>
        /// Starts the name fields as empty strings, so they are not null on a new row.
        /// </summary>
        public PROP_BEN()
        {
            surname = string.Empty;
            name = string.Empty;
            vat_id = string.Empty;
        }

        /// <summary>
        /// Copies only surname, name and vat_id; every key stays 0 until PROP.SetChildrenKeys sets
        /// ben_id and statement_id.
        /// </summary>
        public PROP_BEN GetClone()
        {
            return new PROP_BEN()
            {
                surname = surname,
                name = name,
                vat_id = vat_id
            };
        }

        public int ben_id { get; set; }
        public int statement_id { get; set; }
        public int prop_id { get; set; }
        public int prop_ben_id { get; set; }
        public string surname { get; set; }
        public string name { get; set; }
        public string vat_id { get; set; }

        public virtual PROP PROP { get; set; }
    }
}
