// Stands in for SQL Server's DATEDIFF(day, a, b), which EF's DbFunctions.DiffDays (frmStatistics) becomes there;
// SQLite's EF provider writes DiffDays(a, b) and leaves it to the database. Registered by SQLiteSpatialConfiguration
// for every connection opened afterwards.
using System;
using System.Data.SQLite;
using System.Globalization;

namespace SQLiteSpatial
{
    [SQLiteFunction(Name = "DiffDays", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class DiffDaysFunction : SQLiteFunction
    {
        /// <summary>Day boundaries from the first date to the second; null if either is null.</summary>
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
                return null;
            return (long)(Day(args[1]) - Day(args[0])).TotalDays;
        }

        static DateTime Day(object value) => DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).Date;
    }
}
