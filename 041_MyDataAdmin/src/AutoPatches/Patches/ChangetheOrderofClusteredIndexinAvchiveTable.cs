/*
 * Rebuilds the primary keys of every table whose name ends in archived, so that each key is
 * clustered on _Timestamp then uniqueID. Execute first reads INFORMATION_SCHEMA.TABLE_CONSTRAINTS
 * and queues a DROP CONSTRAINT for each constraint on those tables. It then reads sys.Tables and
 * queues one ADD CONSTRAINT per table, so all drops sit ahead of all adds in SqlQueryCommand.
 * Finally it runs the queued statements one by one on the same connection and logs failures
 * through log4net.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using log4net;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class ChangetheOrderofClusteredIndexinAvchiveTable : MyData.Components.Patch.Patch
    {
        #region Private Properties
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ChangetheOrderofClusteredIndexinAvchiveTable));
        #endregion

        #region Overriden Instance

        public override Guid ID
        {
            get { return new Guid("47a5c5e9-3b0f-4a4e-8405-b583d690d94b"); }
        }

        public override string Description
        {
            get { return "Change the orde of Clustered Index in Archive Table for performance improvement"; }
        }

        #endregion

        /// <summary>
        /// Filled inside Execute rather than in the constructor, because the statements depend on
        /// which archived tables and constraints exist at run time.
        /// </summary>
        protected IList<string> SqlQueryCommand;
        /// <summary>
        /// Not assigned in this class, so it stays false and the first failing statement ends the
        /// run.
        /// </summary>
        protected bool IgnoreError;

        /// <summary>
        /// Method to execute sql for patch.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if SQL executes upgrades without any error; otherwise, <c>false</c>.
        /// </returns>
        public override bool Execute(DbConnection connection)
        {
            string stringFirstQuery = " SELECT name FROM sys.Tables where name like '%archived'";
            string stringSecondQuery = "Select CONSTRAINT_NAME,TABLE_NAME from INFORMATION_SCHEMA.TABLE_CONSTRAINTS where TABLE_NAME like '%archived'";
            bool success = true;
            using (DbCommand dbcmd2 = connection.CreateCommand())
            {
                dbcmd2.CommandText = stringSecondQuery;

                DbDataReader reader2 = dbcmd2.ExecuteReader();
                while (reader2.Read())
                {
                    string constraintName = reader2.GetString(0);
                    string tableName = reader2.GetString(1);
                    SqlQueryCommand.Add(@"BEGIN ALTER TABLE " + QuoteIdentifier(tableName) + " DROP CONSTRAINT " + QuoteIdentifier(constraintName) + " END");
                }
            }
            // Closing and reopening the connection releases the reader left open above before a
            // new command is created on it.
            connection.Close();
            connection.Open();
            using (DbCommand dbCommand = connection.CreateCommand())
            {
                dbCommand.CommandText = stringFirstQuery;
                DbDataReader reader1 = dbCommand.ExecuteReader();
                while (reader1.Read())
                {
                    string tableName = reader1.GetString(0);
                    // For a table named Parks_archived this yields PK_Parks_archived, which
                    // QuoteIdentifier turns into [PK_Parks_archived].
                    string constraintName = "PK_" + tableName;
                   SqlQueryCommand.Add(@"BEGIN ALTER TABLE " + QuoteIdentifier(tableName) + " ADD CONSTRAINT " + QuoteIdentifier(constraintName) +" PRIMARY KEY CLUSTERED ([_Timestamp] ASC,[uniqueID] ASC) END");
                }
            }
            connection.Close();
            connection.Open();
            using (var dbCommand1 = connection.CreateCommand())
                foreach (var sql in SqlQueryCommand)
                    try
                    {
                        dbCommand1.CommandText = sql;
                        dbCommand1.CommandTimeout = 120;
                        dbCommand1.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Error executing db patch", e);
                        // With IgnoreError false the loop stops at the first error and the method
                        // returns false; statements that already ran are not undone here.
                        if (!IgnoreError)
                        {
                            success = false;
                            break;
                        }
                    }
            return success;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so a table
        /// named a]b becomes [a]]b].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        public ChangetheOrderofClusteredIndexinAvchiveTable()
        {
            SqlQueryCommand = new List<string>();
        }
    }
}
