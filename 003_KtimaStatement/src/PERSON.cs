/*
 * User account record with login data, an active flag, creation and modification stamps, its group
 * and linked BEN rows; the BEN set starts empty.
 */
namespace KtimaStatement
{
    using System.Collections.Generic;
    
    public class PERSON
    {
        public PERSON()
        {
            this.BEN = new HashSet<BEN>();
        }
    
        public int person_id { get; set; }
        public int group_id { get; set; }
        public string login_name { get; set; }
        public byte[] pwd { get; set; }
        public bool is_active { get; set; }
        /// <summary>
        /// date and modify_date are not nullable, so they hold DateTime.MinValue until they are
        /// set.
        /// </summary>
        public System.DateTime date { get; set; }
        public System.DateTime modify_date { get; set; }
        public string modified_by { get; set; }
        public string salt { get; set; }
        public string plain_text_password { get; set; }
    
        public virtual ICollection<BEN> BEN { get; set; }
        public virtual GROUPS GROUPS { get; set; }
    }
}
