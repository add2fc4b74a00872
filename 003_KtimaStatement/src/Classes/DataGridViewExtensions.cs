/*
 * Adds a ToList extension that copies a grid's column collection, in enumeration order, into a new
 * generic list so that LINQ and list methods can be used on the columns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace KtimaStatement.Classes
{
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// Converts System.Windows.Forms.DataGridViewColumnCollection to c# list
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static List<DataGridViewColumn> ToList(this DataGridViewColumnCollection columns)
        {
            var retVal = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in columns)
            {
                retVal.Add(col);
            }
            return retVal;
        }
    }
}
