/*
 * Runs a batch of text SQL commands on one already open connection, inside a single transaction,
 * and returns each command's affected-row count in input order. On a DbException the transaction
 * is rolled back and the error is thrown again.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace Cysalix.Data.Database
{
    public static class SqlQueryProcessor
    {
        public static List<int> ExecuteSqlQueriesHelper(List<string> commandStrings, DbConnection dbConnection)
        {
            return ExecuteSqlQueriesHelper(commandStrings.ToArray(), dbConnection);
        }

        public static List<int> ExecuteSqlQueriesHelper(string[] commandStrings, DbConnection dbConnection)
        {
            List<int> results = new List<int>(commandStrings.Length);

            using (DbTransaction dbTransaction = dbConnection.BeginTransaction())
            {
                try
                {
                    // One command object is reused and only its text changes between statements,
                    // so every statement runs under the same transaction.
                    using (DbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandType = System.Data.CommandType.Text;
                        dbCommand.Transaction = dbTransaction;
                        foreach (var str in commandStrings)
                        {
                            dbCommand.CommandText = str;
                            results.Add(dbCommand.ExecuteNonQuery());
                        }
                    }

                    // Commit is reached only after every statement has succeeded; an empty batch
                    // commits nothing and returns an empty list.
                    dbTransaction.Commit();
                }
                catch (DbException dbex)
                {
                    dbTransaction.Rollback();
                    throw dbex;
                }
            }
            return results;
        }
    }
}
