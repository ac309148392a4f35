/*
 * Builds and runs an ALTER TABLE statement that adds a primary key named PK_ plus the table name
 * over the given columns in dbo. For example, Orders with columns A and B gives ALTER TABLE
 * [dbo].[Orders] ADD CONSTRAINT PK_Orders PRIMARY KEY ([A],[B]).
 */
using System;
using System.Data.Common;
using System.Text;

namespace MyData.Admin.SQLTemplates
{
    class PrimaryKeyTemplate : ISQLTemplate
    {
        private string _tableName;
        private string[] _columns; 
        public PrimaryKeyTemplate(String tableName, String[] columnNames)
        {
            _tableName = tableName;
            _columns = columnNames;
        }

        public string GetCommandString()
        {

            StringBuilder command = new StringBuilder();
            command.Append("ALTER TABLE [dbo].[").Append(_tableName).Append("] ");
            command.Append("ADD CONSTRAINT PK_").Append(_tableName).Append(" ");
            command.Append("PRIMARY KEY (");
            // The column array must hold at least one name. There is no existence check, so the
            // table must not already have a key or constraint with this name.
            foreach (String col in _columns)
            {
                command.Append("[").Append(col).Append("],");
            }
            command.Remove(command.Length - 1, 1); // To remove last ,
            command.Append(")");
            return command.ToString();
        }

        public Boolean ExecuteCommand(DbCommand command)
        {
            command.CommandText = GetCommandString();
            command.ExecuteNonQuery();
            return true;
        }
    }
}
