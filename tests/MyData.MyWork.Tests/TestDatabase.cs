/*
 * Builds throwaway SQLite databases for tests. Create gives each call its own file under the temp
 * folder and runs the given statements. Execute runs more statements against a database that
 * already exists.
 */
using System;
using System.Data.Common;
using System.IO;
using Cysalix.Data.Database;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// A SQLite database (Mono's provider) in a temporary file, where SQL Server would be.
    /// </summary>
    internal static class TestDatabase
    {
        internal static DatabaseService Create(params string[] sql)
        {
            // A fresh GUID in its 32-digit form names the file, so no two databases share a file
            // and no earlier run's tables can appear.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            Execute(database, sql);
            return database;
        }

        internal static void Execute(DatabaseService database, params string[] sql)
        {
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
