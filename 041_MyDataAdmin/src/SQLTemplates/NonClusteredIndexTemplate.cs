/*
 * Builds and runs a single statement that first drops a named nonclustered index if the table has
 * it, then creates the index on one key column. Columns passed as the third argument are added to
 * the index name and listed in an INCLUDE clause. The two-argument constructor leaves them null,
 * so no INCLUDE is produced.
 */
using System.Data.Common;
using System.Text;

namespace MyData.Admin.SQLTemplates
{
    public class NonClusteredIndexTemplate : ISQLTemplate
    {
        private string _columnName;

        private string[] _columns;

        private string _tableName;

        public NonClusteredIndexTemplate(string tableName, string columnName, string[] columnNames)
        {
            _tableName = tableName;
            _columnName = columnName;
            _columns = columnNames;
        }

        public NonClusteredIndexTemplate(string tableName, string columnName)
        {
            _tableName = tableName;
            _columnName = columnName;
        }

        public string GetCommandString()
        {
            var indexName = new StringBuilder();
            // The index name is derived from all the inputs. For example, table Orders, key
            // CustomerId and include columns Total and Date give IX_Orders_CustomerId_Total_Date.
            // Changing the include list therefore changes the name, and the drop check targets
            // only the index with the new name.
            indexName.AppendFormat("IX_{0}_{1}", _tableName, _columnName);
            if (_columns != null && _columns.Length > 0)
            {
                foreach (var col in _columns)
                {
                    indexName.Append("_").Append(col).Append("");
                }
            }


            var command = new StringBuilder();

            command.AppendFormat("IF EXISTS (SELECT * FROM sys.indexes WHERE name='{0}' AND object_id = OBJECT_ID('{1}')) ", indexName, _tableName);
            command.AppendLine(" BEGIN ");
            command.AppendFormat("DROP INDEX [{0}] ON {1} ", indexName, _tableName);
            command.AppendLine(" END ");

            command.AppendFormat(" CREATE NONCLUSTERED INDEX {0} ON {1} ({2} ASC) ", indexName, _tableName,
                _columnName);
            // A null or empty include list returns the plain CREATE statement with no INCLUDE
            // clause.
            if (_columns == null)
            {
                return command.ToString();
            }
            if (_columns.Length <= 0)
            {
                return command.ToString();
            }


            command.Append(" INCLUDE ( ");
            foreach (var col in _columns)
            {
                command.Append("[").Append(col).Append("],");
            }
            // Each include column was appended as "[col],", so removing the final character leaves
            // a valid list such as [Total],[Date].
            command.Remove(command.Length - 1, 1); // To remove last ,
            command.Append(" ) ");

            return command.ToString();
        }


        /// <summary>
        /// The text has no GO, so the drop and the create run as one batch on the caller's command.
        /// </summary>
        public bool ExecuteCommand(DbCommand command)
        {
            command.CommandText = GetCommandString();
            command.ExecuteNonQuery();
            return true;
        }
    }
}
