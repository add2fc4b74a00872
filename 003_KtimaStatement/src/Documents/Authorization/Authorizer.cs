/*
 * Gathers the signer's details from a BEN record into text properties used by the PDF table and
 * the Word placeholders. It joins name and address parts and formats dates. AreDataCorrect then
 * requires every text property except Spouse to be non-empty.
 */
using System.Linq;


namespace KtimaStatement.Documents.Authorization
{
    public class Authorizer
    {
        //Ο/Η κατωτέρω υπογράφων/ουσα:
        public string Surname { get; set; } //ΕΠΩΝΥΜΟ
        public string Name { get; set; } //ΟΝΟΜΑ
        public string Father { get; set; } //ΟΝΟΜ/ΠΩΝΥΜΟ-ΠΑΤΕΡΑ
        public string Mother { get; set; } //ΟΝΟΜ/ΠΩΝΥΜΟ-ΜΗΤΕΡΑ
        public string Spouse { get; set; } //ΟΝΟΜ/ΠΩΝΥΜΟ-ΣΥΖΥΓΟΥ
        public string Address { get; set; }
        public string CityTkCountry { get; set; }
        public string Birthdate { get; set; }
        public string BirthPlace { get; set; }
        public string IdNumber { get; set; }
        public string IdDate { get; set; }
        public string IdIssuer { get; set; }
        public string AFM { get; set; }
        public string Doy { get; set; }
        /// <summary>
        /// This property is also a string, so AreDataCorrect checks it too. It always holds at
        /// least '/', so it always passes.
        /// </summary>
        public string IdToString => $"{IdNumber}/{IdDate}";

        private readonly BEN _ben;

        public Authorizer(BEN ben, string doy)
        {
            _ben = ben;
            Doy = doy;
            // ben is dereferenced here, so it must not be null.
            Surname = _ben.surname;
            Name = _ben.name;
            // The checked fields are trimmed after joining, so one whose parts are all empty stays
            // empty and fails AreDataCorrect; Spouse is not checked.
            Father = (_ben.f_name + " " + _ben.f_surname).Trim();
            Mother = (_ben.m_name + " " + _ben.m_surname).Trim();
            Spouse = _ben.s_name + " " + _ben.s_surname;
            Address = (_ben.street + " " + _ben.street_num).Trim();
            CityTkCountry = (_ben.kinotita + " " + _ben.tk + " " + _ben.country).Trim();
            // A missing date becomes empty text. The '/' in this format is the current culture's
            // date separator, while the '-' in the ID date format is literal.
            Birthdate = _ben.birthdate?.ToString("dd/MM/yyyy") ?? string.Empty;
            BirthPlace = _ben.birth_place;
            IdNumber = _ben.id_num;
            IdDate = _ben.id_date?.ToString("dd-MM-yyyy") ?? string.Empty;
            IdIssuer = _ben.id_issuer;
            AFM = _ben.afm;
        }

        public bool AreDataCorrect()
        {
            return GetType()
                .GetProperties()
                .Where(info => info.PropertyType == typeof(string) && info.Name != "Spouse")
                .All(pr => !string.IsNullOrEmpty((string)pr.GetValue(this)));
        }
    }
}
