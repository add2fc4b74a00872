/*
 * Holds the details of the person the authorization is given to, checks that every text field is
 * filled and packs the fields into one ';'-joined string. SanitizeFields keeps that string
 * splittable into exactly nine fields.
 */
using System.Linq;

namespace KtimaStatement.Documents.Authorization
{
    public class AuthIssuer
    {
        public string Name { get; set; }
        public string FatherName { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public string IdNumber { get; set; }
        public string IdDate { get; set; }
        public string IdIssuer { get; set; }
        public string PlaceOfSign { get; set; }
        public bool IsMale { get; set; }
        public const char DELIMETER = ';';

        public AuthIssuer(string name, string father, string city, string addr, string id, string idDate, string issuer, string place, bool isMale)
        {
            Name = name;
            FatherName = father;
            City = city;
            Address = addr;
            IdNumber = id;
            IdDate = idDate;
            IdIssuer = issuer;
            PlaceOfSign = place;
            IsMale = isMale;
        }

        /// <summary>
        /// Reflection sets every string property to empty and every bool to true. A fresh object
        /// therefore has IsMale true and fails AreDataCorrect until all of its text is filled.
        /// </summary>
        public AuthIssuer()
        {
            foreach (var prop in GetType().GetProperties())
            {
                if (prop.PropertyType == typeof(bool))
                {
                    prop.SetValue(this, true);
                }

                if (prop.PropertyType == typeof(string))
                {
                    prop.SetValue(this, string.Empty);
                }
            }
        }

        /// <summary>
        /// Whitespace-only values count as filled here unless SanitizeFields has trimmed them
        /// first.
        /// </summary>
        public bool AreDataCorrect()
        {
            return GetType()
                .GetProperties()
                .Where(info => info.PropertyType == typeof(string))
                .All(x => !string.IsNullOrEmpty((string)x.GetValue(this)));
        }

        public string ToSettingString()
        {
            SanitizeFields();
            // Fields go in the order Name, FatherName, City, Address, IdNumber, IdIssuer, IdDate,
            // PlaceOfSign, IsMale. This differs from the constructor's parameter order, so
            // anything splitting the string must follow this order.
            return string.Join($"{DELIMETER}", Name, FatherName, City, Address, IdNumber, IdIssuer, IdDate, PlaceOfSign,
                IsMale.ToString());
        }

        /// <summary>
        /// Trims each string property and then removes every ';'; a null property throws
        /// NullReferenceException.
        /// </summary>
        public void SanitizeFields()
        {
            GetType()
              .GetProperties()
              .Where(info => info.PropertyType == typeof(string))
              .ToList()
              .ForEach(pr => pr.SetValue(this, ((string)pr.GetValue(this)).Trim()));

            GetType()
              .GetProperties()
              .Where(info => info.PropertyType == typeof(string))
              .ToList()
              .ForEach(pr => pr.SetValue(this, ((string)pr.GetValue(this)).Replace(DELIMETER.ToString(), string.Empty)));
        }
    }
}
