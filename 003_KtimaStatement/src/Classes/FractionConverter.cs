/*
 * Holds an ownership share as a nullable numerator and denominator and turns it back into text
 * through OwnershipDisplay. The values come either straight from the caller or from parsing a
 * string. A string with a slash is split into numerator and denominator. A string without one is
 * read as a numerator over the caller's default denominator. When the display finds the
 * denominator equal to that default, it shows a single plain number; otherwise it shows
 * "numerator/denominator".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KtimaStatement.Classes
{
    public class FractionConverter
    {
        #region Constants
        private const string FRACTION_SEPARATOR_STR = "/";
        private const char FRACTION_SEPARATOR_CHAR = '/';
        #endregion

        #region Member variables
        /// <summary>
        /// Decides both how a string without a slash is read and when OwnershipDisplay drops the
        /// fraction form.
        /// </summary>
        private decimal _defaultDenominator;
        #endregion

        #region Properties

        public decimal? Denominator { get; private set; }

        public decimal? Numerator { get; private set; }

        #endregion
        #region Constructors
        public FractionConverter(decimal? numer, decimal? denom, decimal defaultDenominator)
        {
            Denominator = denom;
            Numerator = numer;
            _defaultDenominator = defaultDenominator;
        }

        public FractionConverter(string value, decimal defaultDenominator)
        {
            _defaultDenominator = defaultDenominator;
            if (value == null)
            {
                Denominator = null;
                Numerator = null;
            }
            else if (value.Contains(FRACTION_SEPARATOR_STR))
            {
                decimal numerator, parsed, parsedNumerator, denominator;
                string[] parts = value.Split(FRACTION_SEPARATOR_CHAR);
                // Both parts must parse and the denominator must be nonzero. Otherwise both
                // properties stay null and OwnershipDisplay returns an empty string, as for "3/0"
                // or "/5". Only the first two parts are read, so "1/2/3" is treated like "1/2".
                if (decimal.TryParse(parts[0], out numerator) && decimal.TryParse(parts[1], out denominator) && denominator != decimal.Zero)
                {
                    if(parts[0].Count(x => x.Equals(".") || x.Equals(",")) <= 1)
                    {
                        decimal.TryParse(parts[0], out parsed);
                        Numerator = parsed;
                    }
                    else
                    {
                        decimal.TryParse(parts[0], out parsedNumerator);
                        Numerator = parsedNumerator;
                    }
                    if (parts[1].Count(x => x.Equals(".") || x.Equals(",")) <= 1)
                    {
                        decimal.TryParse(parts[1], out parsed);
                        Denominator = parsed;
                    }
                    else
                    {
                        decimal.TryParse(parts[1], out denominator);
                        Denominator = denominator;
                    }
                }
            }
            else
            {
                if (Denominator == null)
                {
                    // A value without a slash gets the default denominator; with a default of 100,
                    // "25" becomes 25 over 100.
                    Denominator = _defaultDenominator;
                }
                if (value.Count(x => x.Equals(".") || x.Equals(",")) <= 1)
                {
                    decimal number;
                    // TryParse leaves number at zero on failure, so unparsable text becomes 0 over
                    // the default denominator.
                    decimal.TryParse(value, out number);
                    Numerator = number;
                }
                else
                {
                    decimal number;
                    decimal.TryParse(value, out number);
                    Numerator = number * (Denominator / _defaultDenominator);
                }
            }
        }
        #endregion

        #region Private methods
        private string GetFormattedDecimal(decimal? dec)
        {
             // Formats with six decimals, then strips trailing zeros and a trailing separator:
             // 12.5 gives "12.5", 3 gives "3", and null gives "0".
             return string.Format("{0:F6}", dec.GetValueOrDefault()).TrimEnd('0').TrimEnd('.',',');
        }
        #endregion

        #region Public methods
        public string OwnershipDisplay
        {
            get
            {
                if (Denominator == null) return string.Empty;
                // Here the expression equals the numerator itself; 25 over 100 with a default of
                // 100 yields 25, shown as "25".
                if (Denominator == _defaultDenominator)
                {
                    if (Numerator == null) return "0";
                    return GetFormattedDecimal((Numerator / Denominator) * _defaultDenominator);
                }
                else
                {
                    // With a default of 100, a share of 1 over 2 is shown as "1/2".
                    return GetFormattedDecimal(Numerator) + FRACTION_SEPARATOR_STR + GetFormattedDecimal(Denominator);
                }
            }
        }
        #endregion
    }
}
