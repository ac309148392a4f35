/*
 * Holds a WHERE clause with its named parameter values, and appends both to a text DbCommand that
 * has no WHERE yet. A package is built once and can be applied to many commands, each of which
 * gets its own parameter objects.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace Cysalix.Data.Database
{
    public class WherePackage
    {
        /// <summary>
        /// Matches every row, for callers that need a package but no filter.
        /// </summary>
        public static WherePackage AlwaysTrue = new WherePackage("1=1");

        private readonly string clause;
        private readonly Dictionary<string, object> parameterValues;

        public WherePackage(string clause)
            : this(clause, null)
        {
        }

        public WherePackage(string clause, Dictionary<string, object> parameterValues)
        {
            if (String.IsNullOrEmpty(clause))
            {
                throw new ArgumentException("Where clause can not be empty.", "clause");
            }

            this.clause = clause;
            // A null dictionary becomes an empty one; a supplied dictionary is kept by reference,
            // not copied.
            this.parameterValues = parameterValues ?? new Dictionary<string, object>();
        }

        public string Clause
        {
            get { return clause; }
        }

        public IEnumerable<KeyValuePair<string, object>> ParameterValues
        {
            get { return parameterValues; }
        }

        public object this[string parameterName]
        {
            // A name that was not supplied throws KeyNotFoundException.
            get { return parameterValues[parameterName]; }
        }

        public void ApplyTo(DbCommand command)
        {
            if (command.CommandType != System.Data.CommandType.Text)
            {
                throw new ArgumentException("Can only apply to direct SQL queries");
            }

            if (String.IsNullOrEmpty(command.CommandText))
            {
                throw new ArgumentException("Query can not be empty");
            }

            // Any occurrence of WHERE in any letter case is refused, even inside a column name
            // such as Somewhere. A command that has already been through ApplyTo therefore cannot
            // take a second package.
            if (command.CommandText.ToUpper().Contains("WHERE"))
            {
                throw new ArgumentException("WHERE clause already exists");
            }

            StringBuilder whereClause = new StringBuilder(command.CommandText);
            whereClause.AppendLine(); whereClause.AppendLine(" WHERE "); whereClause.AppendLine(Clause);
            command.CommandText = whereClause.ToString();

            // Names are used unchanged, so they must match how the clause spells its placeholders.
            foreach (var parameterValue in ParameterValues)
            {
                var dbParameter = command.CreateParameter();
                dbParameter.ParameterName = parameterValue.Key;
                dbParameter.Value = parameterValue.Value;
                command.Parameters.Add(dbParameter);
            }
        }
    }
}
