using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Cysalix.Data.Database
{
    /// <summary>
    /// Builds filter text that reads the same as a SQL WHERE clause and as a DataTable/DataView
    /// filter expression.
    /// </summary>
    public static class QueryGenerateHelper
    {
        /// <summary>
        /// "[column] IN (v1, v2, ...)", or NOT IN when <paramref name="notIn"/> is set. Quoted values
        /// are written as '...' literals with their single quotes doubled, so that "O'Neil" gives
        /// 'O''Neil'; unquoted values are written as invariant-culture text. An empty list matches
        /// no row for IN and every row for NOT IN.
        /// </summary>
        public static string WhereIn<T>(string columnName, IEnumerable<T> values, bool quoteValues = true, bool notIn = false)
        {
            StringBuilder list = new StringBuilder();
            foreach (T value in values)
            {
                if (list.Length > 0)
                {
                    list.Append(", ");
                }

                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (quoteValues)
                {
                    list.Append('\'').Append(text.Replace("'", "''")).Append('\'');
                }
                else
                {
                    list.Append(text);
                }
            }

            if (list.Length == 0)
            {
                return notIn ? "1=1" : "1=0";
            }

            return string.Format("[{0}] {1} ({2})", columnName, notIn ? "NOT IN" : "IN", list);
        }
    }
}
