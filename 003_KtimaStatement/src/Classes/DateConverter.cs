using System;
using System.Linq;
using System.Globalization;

namespace KtimaStatement.Classes {
    /// <summary>
    /// This class converts the date field e.g 1992 to 01011992  and set the flag in the ktima
    /// </summary>
    public class DateConverter {
        /// <summary>
        /// Creates the converter from an already known date and flag
        /// </summary>
        /// <param name="gdate">Ktima date</param>
        /// <param name="gflag">Ktima flag</param>
        public DateConverter(DateTime? gdate, short? gflag) {
            Flag = gflag; Date = gdate;
        }

        private static readonly string[] datePatterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('d');
        public static readonly CultureInfo Culture = CultureInfo.CurrentCulture;
        public static readonly string DateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
        private static readonly DateTimeStyles DateTimeStyle = DateTimeStyles.AllowWhiteSpaces;

        public DateTime? Date { get; private set; }

        public short? Flag { get; private set; }

        /// <summary>
        /// Parses typed text in the current culture. Three parts give flag 0, two parts give flag 1
        /// with day 1 added, one part gives flag 2 with day and month 1 added. Empty or unparsable
        /// text leaves both Date and Flag null.
        /// </summary>
        public DateConverter(string value) {
            if (string.IsNullOrEmpty(value) || !IsDate(value)) {
                Date = null;
                Flag = null;
                return;
            }

            // The part count only decides the flag and the padding; the parts themselves are not
            // used after this.
            string[] valueParts = value.Split(DateSeparator.ToCharArray());

            /*
                If all three parts are present the date is taken as d/m/y (flag=0).
                If there are two parts the value is m/y and the day is set to 1 (flag=1),
                otherwise only the year is present and day and month are set to 1 (flag=2).

                When the value cannot be parsed the date and the flag are null.
            */

            if (valueParts.Count() == 3) {
                Flag = 0;
            } else if (valueParts.Count() == 2) {
                // Prepends day 1 so "3/1992" becomes "1/3/1992" with a "/" separator, which the
                // short date patterns can then read.
                value = string.Join(DateSeparator, "1", value);
                Flag = 1;
            } else {
                // Prepends day and month 1, so "1992" becomes "1/1/1992" with a "/" separator.
                value = string.Join(DateSeparator, "1", "1", value);
                Flag = 2;
            }

            // Parsed only against the culture's short date patterns, so padded text must fit one
            // of them or Date stays null.
            Date = Convert(value);

            // A null Date clears the flag as well, so the two are either both set or both null.
            Flag = Date == null ? null : Flag;
        }

        /// <summary>
        /// Shows the date back at its stored precision, e.g. flag 1 gives "03/1992" with a "/"
        /// separator. Without a date, or with a flag other than 0 to 2, it gives an empty string.
        /// </summary>
        public string DisplayValue {
            get {
                if (Date == null) {
                    return string.Empty;
                }

                switch (Flag) {
                    case 0:
                        return ((DateTime)Date).ToString(string.Join(DateSeparator, "dd", "MM", "yyyy"));
                    case 1:
                        return ((DateTime)Date).ToString(string.Join(DateSeparator, "MM", "yyyy"));
                    case 2:
                        return ((DateTime)Date).ToString("yyyy");
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Trims the text and accepts leading, trailing and inner white space; gives null instead
        /// of throwing when nothing matches.
        /// </summary>
        private DateTime? Convert(string s) {
            DateTime date;
            if (DateTime.TryParseExact(s.Trim(), datePatterns, Culture, DateTimeStyle, out date))
                return date;
            return null;
        }

        /// <summary>
        /// Check if string input value is date
        /// </summary>
        /// <param name="value">The string to check</param>
        /// <returns>True if it is date or false if not</returns>
        private static bool IsDate(string value) {
            string[] formats = new string[4] {
        "yyyy",
        string.Join(DateSeparator, "MM", "yyyy"),
        string.Join(DateSeparator, "M", "yyyy"),
        string.Join(DateSeparator, "M", "yy")
      };
            DateTime result;
            if (DateTime.TryParseExact(value.Trim(), datePatterns, Culture, DateTimeStyle, out result))
                return true;
            return DateTime.TryParseExact(value.Trim(), formats, Culture, DateTimeStyle, out result);
        }
    }
}
