/*
 * Holds the contact details given for a statement, linked to its STATEMENT by statement_id and
 * ben_id. The STATEMENT constructor copies both keys from the parent, and GetClone copies the
 * contact values into a detached instance.
 */
namespace KtimaStatement
{
    public class CONTACT_INFO
    {
        public int statement_id { get; set; }
        public string surname { get; set; }
        public string name { get; set; }
        public string f_name { get; set; }
        public string street { get; set; }
        public string street_num { get; set; }
        public string kinotita { get; set; }
        public string dimos { get; set; }
        public string tk { get; set; }
        public string pobox { get; set; }
        public string periferia { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string fax { get; set; }
        public int ben_id { get; set; }
        public string email_alt { get; set; }

        public virtual STATEMENT STATEMENT { get; set; }

        public CONTACT_INFO()
        {
        }
        /// <summary>
        /// Copies the key values at construction time only, so later changes to the statement's ids
        /// do not reach this row; a null statement throws.
        /// </summary>
        public CONTACT_INFO(STATEMENT statement) : this()
        {
            this.STATEMENT = statement;
            this.statement_id = statement.statement_id;
            this.ben_id = statement.ben_id;
        }

        public bool UseInfo { get; set; }

        /// <summary>
        /// Copies the contact strings and UseInfo but leaves statement_id, ben_id and STATEMENT
        /// unset, so the result must be attached to a statement before it refers to one.
        /// </summary>
        public CONTACT_INFO GetClone()
        {
            return new CONTACT_INFO()
            {
                country = this.country,
                dimos = this.dimos,
                email = this.email,
                f_name = this.f_name,
                fax = this.fax,
                kinotita = this.kinotita,
                mobile = this.mobile,
                name = this.name,
                periferia = this.periferia,
                phone = this.phone,
                pobox = this.pobox,
                street = this.street,
                street_num = this.street_num,
                surname = this.surname,
                tk = this.tk,
                UseInfo = this.UseInfo
            };
        }
    }
}
