/*
 * Builds and runs an ALTER TABLE statement that adds a unique constraint named UK_ plus the table
 * name over the given columns in dbo. For example, Orders with column Code gives ALTER TABLE
 * [dbo].[Orders] ADD CONSTRAINT UK_Orders UNIQUE ([Code]).
 */
using System;
using System.Data.Common;
using System.Text;

namespace MyData.Admin.SQLTemplates
{
    public class UniqueKeyTemplate : ISQLTemplate
    {
        private string _tableName;
        private string[] _columns; 
        public UniqueKeyTemplate(String tableName, String[] columnNames)
        {
            _tableName = tableName;
            _columns = columnNames;
        }

        public string GetCommandString()
        {
            StringBuilder command = new StringBuilder();
            command.Append("ALTER TABLE [dbo].[").Append(_tableName).Append("] ");
            command.Append("ADD CONSTRAINT UK_").Append(_tableName).Append(" ");
            command.Append("UNIQUE (");
            // The column array must hold at least one name. Because the constraint name depends
            // only on the table, a table can receive just one constraint from this template. A
            // repeat run fails at the server, and the error propagates from ExecuteNonQuery.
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
