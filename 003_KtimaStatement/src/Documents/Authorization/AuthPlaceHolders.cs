/*
 * Pairs the bracketed tokens of the Word template with text from an Authorizer and an AuthIssuer.
 * The constructor builds PlaceHoldersDictionary once. GetPlaceHolders lists the tokens by
 * reflecting over this class's public string constants, so AuthorizationDocX can walk the tokens
 * and look each one up.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace KtimaStatement.Documents.Authorization
{
    public class AuthPlaceHolders
    {
        private readonly AuthIssuer _authIssuer;
        private readonly Authorizer _authorizer;

        public const string SURNAME = "[ΕΠΩΝΥΜΟ]";
        public const string NAME = "[ΟΝΟΜΑ]";
        public const string FATHER = "[ΟΝΟΜ/ΠΩΝΥΜΟ-ΠΑΤΕΡΑ]";
        public const string MOTHER = "[ΟΝΟΜ/ΠΩΝΥΜΟ-ΜΗΤΕΡΑ]";
        public const string SPOUSE = "[ΟΝΟΜ/ΠΩΝΥΜΟ-ΣΥΖΥΓΟΥ]";
        public const string ADDRESS = "[ΔΙΕΥΘΥΝΣΗ]";
        public const string CITY = "[ΠΟΛΗ]";
        public const string BIRTHPLACE = "[ΤΟΠΟΣ-ΓΕΝΝΗΣΗΣ]";
        public const string BIRTHDATE = "[ΗΜ/ΝIΑ-ΓΕΝΝΗΣΗΣ]";
        public const string ID_NUMBER = "[ΑΔΤ-ΧΡΟΝΟΛΟΓΙΑ]";
        public const string ISSUER = "[ΕΚΔΟΥΣΑ-ΑΡΧΗ]";
        public const string AFM = "[ΑΦΜ]";
        public const string DOY = "[ΔΟΥ]";


        /// <summary>
        /// Tokens from here on take their values from the AuthIssuer; those above take theirs from
        /// the Authorizer.
        /// </summary>
        public const string X_NAME = "[ΕΞ-ΟΝΟΜΑ]";
        public const string X_FATHER = "[ΕΞ-ΟΝΟΜ/ΠΩΝΥΜΟ-ΠΑΤΕΡΑ]";
        public const string X_CITY = "[ΕΞ-ΠΟΛΗ]";
        public const string X_ADDRESS = "[ΕΞ-ΔΙΕΥΘΥΝΣΗ]";
        public const string X_ID_NUMBER = "[ΕΞ-ΑΔΤ]";
        public const string X_ISSUE_DATE = "[ΕΞ-ΗΜ/ΝΙΑ-ΕΚΔΟΣΗΣ]";
        public const string X_ISSUER = "[ΕΞ-ΑΡΧΗ]";

        /// <summary>
        /// Filled from the issuer's City, the same value as X_CITY.
        /// </summary>
        public const string X_ISSUING_CITY = "[ΤΟΠΟΣ-ΕΚΔΟΣΗΣ]";

        public Dictionary<string, string> PlaceHoldersDictionary;

        public AuthPlaceHolders(AuthIssuer issuer, Authorizer authorizer)
        {
            _authIssuer = issuer;
            _authorizer = authorizer;
            // Values are copied when the object is built, so changing Authorizer or AuthIssuer
            // properties later leaves the dictionary as it was.
            PlaceHoldersDictionary = FormatPlaceHolder();
        }

        public List<string> GetPlaceHolders()
        {
            // IsLiteral with !IsInitOnly keeps only const fields, so the 21 tokens are returned
            // while readonly and instance fields are not. A new const without a dictionary entry
            // would be listed, then skipped by the TryGetValue lookup.
            return typeof(AuthPlaceHolders)
                .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(string))
                .Select(x => (string)x.GetRawConstantValue())
                .ToList();
        }

        private Dictionary<string, string> FormatPlaceHolder()
        {
            // Each token must appear once; a repeated key makes the collection initializer throw
            // ArgumentException.
            return new Dictionary<string, string>()
            {
                {SURNAME, _authorizer.Surname },
                {NAME, _authorizer.Name },
                {FATHER, _authorizer.Father },
                {MOTHER, _authorizer.Mother },
                {SPOUSE, _authorizer.Spouse },
                {ADDRESS, _authorizer.Address },
                {CITY, _authorizer.CityTkCountry },
                {BIRTHPLACE, _authorizer.BirthPlace },
                {BIRTHDATE, _authorizer.Birthdate },
                {ID_NUMBER, _authorizer.IdNumber },
                {ISSUER, _authorizer.IdIssuer },
                {AFM, _authorizer.AFM },
                {DOY, _authorizer.Doy },
                {X_NAME, _authIssuer.Name },
                {X_FATHER, _authIssuer.FatherName },
                {X_CITY, _authIssuer.City },
                {X_ADDRESS, _authIssuer.Address },
                {X_ID_NUMBER, _authIssuer.IdNumber },
                {X_ISSUE_DATE, _authIssuer.IdDate },
                {X_ISSUER, _authIssuer.IdIssuer },
                {X_ISSUING_CITY, _authIssuer.City }
            };
        }
    }
}
