/*
 * Holds a named representative attached to a STATEMENT, where is_delegate picks one of two fixed
 * Greek labels exposed through DelegateTypeText.
 */
namespace KtimaStatement
{
    public class DELEGATE
    {
        public int delegate_id { get; set; }
        public int statement_id { get; set; }
        public bool is_delegate { get; set; }
        public string surname { get; set; }
        public string name { get; set; }
        public string f_name { get; set; }
        public string f_surname { get; set; }
        public int ben_id { get; set; }

        public virtual STATEMENT STATEMENT { get; set; }

        public DELEGATE() { }

        /// <summary>
        /// Links the row to the statement and copies its ben_id; a null statement throws.
        /// </summary>
        public DELEGATE(STATEMENT statement) : this()
        {
            this.STATEMENT = statement;
            this.ben_id = statement.ben_id;
        }

        /// <summary>
        /// The clone carries the names and is_delegate but no ids and no STATEMENT.
        /// </summary>
        public DELEGATE GetClone()
        {
            return new DELEGATE()
            {
                f_name = this.f_name,
                f_surname = this.f_surname,
                is_delegate = this.is_delegate,
                name = this.name,
                surname = this.surname
            };
        }
        public string DelegateTypeText
        {
            get
            {
                if (!this.is_delegate)
                    return "Νόμιμος Αντιπρόσωπος";
                else
                    return "Πληρεξούσιος";
            }
            set
            {
                // Only an exact match of the second label sets is_delegate; any other text,
                // including null, selects the first label.
                this.is_delegate = value == "Πληρεξούσιος";
            }
        }
    }
}
