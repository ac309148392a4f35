/*
 * Runs a patch as an ordered list of SQL statements on a connection the caller passes in, and can
 * render that list as a readable script. Derived patches fill SqlQueryCommand, and may set
 * IgnoreError, before Execute is called. Execute returns a bool so the caller can decide whether
 * to mark the patch as run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using log4net;

namespace MyData.Components.Patch
{
    /// <summary>
    /// A class that defines sql patches, inherits from patch
    /// </summary>
    public abstract class SqlPatch : Patch
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(SqlPatch)); 
        /// <summary>
        /// Statements run in list order. An empty list makes Execute return true without touching
        /// the connection.
        /// </summary>
        protected IList<string> SqlQueryCommand;
        /// <summary>
        /// When true, a failing statement is logged and skipped instead of stopping the run.
        /// </summary>
        protected bool IgnoreError;

        protected SqlPatch()
        {
            SqlQueryCommand = new List<string>();            
        }
        
        /// <summary>
        /// Execute the instructions in the list of sql queries
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public override bool Execute(DbConnection connection)
        {
            var sucessfull = true;
            foreach (var item in SqlQueryCommand)
            { 
                if (!sucessfull)
                    break;
                try
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        // CommandTimeout is in seconds, so each statement gets up to thirty
                        // minutes.
                        command.CommandTimeout = 1800;
                        command.CommandText = item;
                        int recordAffected = command.ExecuteNonQuery();
                        Logger.DebugFormat("{0} rows affected for patch [{1}]", recordAffected, item);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Error executing db patch {0} {1}", item, ex);
                    // Without IgnoreError, the first failure stops the loop and returns false.
                    // Statements that already ran are not undone, because no transaction is opened
                    // here.
                    if (!IgnoreError)
                    {
                        sucessfull = false;
                        break;
                    }
                    
                }
            }

            return sucessfull;

        }

        /// <summary>
        /// Output the sql queries in a readable format
        /// </summary>
        /// <returns></returns>
        public string GetFormattedSql()
        {
            var sql = new StringBuilder();
            foreach (var query in SqlQueryCommand)
            {
                // AppendLine followed by Environment.NewLine leaves a blank line after each line
                // it writes. Each query is wrapped in BEGIN/END and followed by GO, so two queries
                // give two sections.
                sql.AppendLine("--vv--Script section start--vv--").Append(Environment.NewLine);
                sql.AppendLine("BEGIN").Append(Environment.NewLine);
                sql.AppendLine(query).Append(Environment.NewLine);
                sql.AppendLine("END").Append(Environment.NewLine);
                sql.AppendLine("GO").Append(Environment.NewLine);
                sql.AppendLine("--^^--Script section end--^^--").Append(Environment.NewLine);
            }
            
            return sql.ToString();
        }
    }
}
