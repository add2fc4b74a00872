/*
 * Holds one beneficiary record as mapped columns plus navigation references, and adds string views
 * over them for grid and form binding. Each date is stored as a nullable DateTime with a nullable
 * short flag and is exchanged as text through DateConverter. A conversion that fails clears both
 * columns. The static header lookup and the two field-name arrays let a grid label the same column
 * differently for legal-entity and physical beneficiaries. The PERSON constructor ties a new
 * record to the PERSON that creates it.
 */
using KtimaStatement.Classes;
using System;
using System.Collections.Generic;

namespace KtimaStatement
{
    public class BEN : EntityExtension
    {
        private bool is_esoterikou;

        /// <summary>
        /// Every name in this array and the next is a case in GetGridBenHeaderText, so passing any
        /// of them never reaches the throwing default branch.
        /// </summary>
        internal static readonly string[] ExclusiveFieldsOfLegalEntity = new string[] { "legal_entity_name","legal_entity_seat" };
        internal static readonly string[] CommonFieldsOfLegalEntityAndPhysical = new string[] { "surname", "Birth_Date","afm" };
        /// <summary>
        /// Maps a property name to its column header. surname and Birth_Date get the legal-entity
        /// wording when forLegalEntityBen is true, and any name outside the five cases throws
        /// ArgumentException.
        /// </summary>
        internal static string GetGridBenHeaderText(string nameOfProperty,bool forLegalEntityBen)
        {
            string header = string.Empty;
            switch(nameOfProperty)
            {
                case "legal_entity_name":
                    header = "Διακριτικός τίτλος";
                    break;
                case "legal_entity_seat":
                    header = "Έδρα";
                    break;
                case "surname":
                    header = forLegalEntityBen ? "Επωνυμία" : "Επίθετο";
                    break;
                case "Birth_Date":
                    header = forLegalEntityBen ? "Ημερομηνία σύστασης" : "Ημερομηνία γέννησης";
                    break;
                case "afm":
                    header = "ΑΦΜ";
                    break;
                default:
                    throw new ArgumentException("Data property name not supported");
            }
            return header;
        }
        /// <summary>
        /// Starts the STATEMENT collection empty so code can add to it without a null check; the
        /// PERSON constructor chains here for the same reason.
        /// </summary>
        public BEN()
        {
            this.STATEMENT = new HashSet<STATEMENT>();
        }

        public int ben_id { get; set; }
        /// <summary>
        /// Stored flag; IsEsoterikou always reads and writes its negation.
        /// </summary>
        public bool is_exoterikou { get; set; }
        public string surname { get; set; }
        public string name { get; set; }
        public string afm { get; set; }
        public string birth_place { get; set; }
        public Nullable<DateTime> birthdate { get; set; }
        public Nullable<short> birthdate_flag { get; set; }
        public bool is_minor { get; set; }
        public string id_num { get; set; }
        public string id_issuer { get; set; }
        public Nullable<short> id_date_flag { get; set; }
        public Nullable<DateTime> id_date { get; set; }
        public string f_name { get; set; }
        public string f_surname { get; set; }
        public string m_name { get; set; }
        public string m_surname { get; set; }
        public string s_name { get; set; }
        public string s_surname { get; set; }
        public string street { get; set; }
        public string street_num { get; set; }
        public string kinotita { get; set; }
        public string dimos { get; set; }
        public string tk { get; set; }
        public string pobox { get; set; }
        public string perif_en { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string mobile_phone { get; set; }
        public string email { get; set; }
        public string fax { get; set; }
        public Nullable<int> group_id { get; set; }
        public Nullable<int> person_id { get; set; }
        public Nullable<DateTime> dateAdded { get; set; }
        public Nullable<int> legal_entity_id { get; set; }
        public string legal_entity_seat { get; set; }
        public string legal_entity_name { get; set; }

        public virtual LUT_LEGAL_ENTITY LUT_LEGAL_ENTITY { get; set; }
        public virtual PERSON PERSON { get; set; }
        public virtual ICollection<STATEMENT> STATEMENT { get; set; }

        #region properties
        public bool IsEsoterikou
        {
            get
            {
                // Derives the value from is_exoterikou on each read and also writes it into the
                // private is_esoterikou field.
                return this.is_esoterikou = !this.is_exoterikou;
            }
            set
            {
                this.is_exoterikou = !value;
            }
        }
        public string IdDate
        {
            get
            {
                DateConverter converter = new DateConverter(this.id_date,this.id_date_flag);
                return converter.DisplayValue;
            }
            set
            {
                // Any exception thrown while converting the text is swallowed and both columns are
                // set to null, so bad input clears the stored date instead of reaching the caller.
                try
                {
                    DateConverter converter = new DateConverter(value);
                    this.id_date = converter.Date;
                    this.id_date_flag = converter.Flag;
                }
                catch
                {
                    this.id_date = null;
                    this.id_date_flag = null;
                }
            }
        }
        public string Birth_Date
        {
            get
            {
                DateConverter converter = new DateConverter(this.birthdate,this.birthdate_flag);
                return converter.DisplayValue;
            }
            set
            {
                // Same pattern as IdDate: a failed conversion nulls birthdate and birthdate_flag
                // together, so the pair stays consistent.
                try
                {
                    DateConverter converter = new DateConverter(value);
                    this.birthdate = converter.Date;
                    this.birthdate_flag = converter.Flag;
                }
                catch
                {
                    this.birthdate = null;
                    this.birthdate_flag = null;
                }
            }
        }
        /// <summary>
        /// True exactly when a legal entity id is set, whatever the legal_entity_name or
        /// legal_entity_seat text holds.
        /// </summary>
        public bool IsLegalEntity { get { return this.legal_entity_id.HasValue; } }

        public string DocFileName {
            // Built from the current local date in yyyy_MM_dd form, then surname and name, joined
            // by underscores. A null surname or name leaves an empty segment between underscores.
            get { return DateTime.Now.ToString("yyyy_MM_dd") + "_" + this.surname + "_" + this.name; }
        }
        #endregion
        #region constructors
        /// <summary>
        /// Passing null throws NullReferenceException on the first member access; dateAdded records
        /// the local creation time.
        /// </summary>
        public BEN(PERSON user) : this()
        {
            this.person_id = user.person_id;
            this.group_id = user.group_id;
            this.PERSON = user;
            this.dateAdded = DateTime.Now;
        }
        #endregion
    }
}
