/*
 * Reads and writes a subclass's public properties by name through reflection, so entity fields can
 * be set from database values. Reads return text. Writes choose a conversion from the property's
 * declared type.
 */
using System;

namespace KtimaStatement
{
    public class EntityExtension
    {
        public string getPropertyValueByName(string field)
        {
            var value =
                GetType().GetProperty(field).GetValue(this, null);

            // The property lookup sits outside this try, so only a failing ToString falls back to
            // an empty string.
            try
            {
                return value != null ? value.ToString() : string.Empty;
            }

            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Get Type from Property by name and set value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void setPropertyValueByName(string name, object value) {
            // Null is assigned as is, which throws for non-nullable value types such as int or
            // long. A database null becomes null for a nullable type.
            if (value == null || value == DBNull.Value && Nullable.GetUnderlyingType(GetType().GetProperty(name).PropertyType) != null) {
                GetType().GetProperty(name).SetValue(this, null, null);
                return;
            }
            if (GetType().GetProperty(name).PropertyType == typeof(bool?)) {
                GetType().GetProperty(name).SetValue(this, Convert.ToBoolean(value), null);
                return;
            }
            // Convert.ToInt32 rounds fractions to even (2.5 gives 2) and throws OverflowException
            // beyond the int range.
            if (GetType().GetProperty(name).PropertyType == typeof(int) || GetType().GetProperty(name).PropertyType == typeof(int?)) {
                GetType().GetProperty(name).SetValue(this, Convert.ToInt32(value), null);
                return;
            }
            if (GetType().GetProperty(name).PropertyType == typeof(long) || GetType().GetProperty(name).PropertyType == typeof(long?))
            {
                GetType().GetProperty(name).SetValue(this, Convert.ToInt64(value), null);
                return;
            }
            // A string is not a Nullable<T>, so a database null skips the first check and is
            // handled here.
            if (GetType().GetProperty(name).PropertyType == typeof(string)) {
                if (value == DBNull.Value) {
                    GetType().GetProperty(name).SetValue(this, null, null);
                    return;
                }
                GetType().GetProperty(name).SetValue(this, Convert.ToString(value), null);
                return;
            }
            // Any other type receives the value unconverted, so it must already match the property
            // type, such as a decimal column into a decimal property.
            GetType().GetProperty(name).SetValue(this, value, null);
        }
    }
}
