using System;
using System.Data;
using System.Data.Common;

namespace MyData.Components.ValuationPeriod.Data
{
    /// <summary>
    /// For the hand-written data sets whose keys the database numbers: an inserted row takes the
    /// key the database gave it (the highest of its table), and its child rows take it too through
    /// their relation.
    /// </summary>
    internal static class InsertedRowKey
    {
        public static void Take(DataRow row, DbConnection connection)
        {
            var key = row.Table.PrimaryKey[0];
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = string.Format("SELECT MAX([{0}]) FROM [{1}]", key.ColumnName, row.Table.TableName);
                row[key] = Convert.ToInt32(command.ExecuteScalar());
            }
            row.AcceptChanges();
        }
    }
}
