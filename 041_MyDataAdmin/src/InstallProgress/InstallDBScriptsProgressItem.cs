/*
 * Runs one SQL script as a progress item. It splits the script into batches on GO lines and runs
 * every batch inside one transaction scope. The constructor titles the model with the script's
 * ordinal and binds Action to InstallDBScript. InstallDBScript checks its inputs, calls
 * ExecuteDBScript and turns the boolean result into a status and message on the DomainModel.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Transactions;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;

namespace MyData.Admin.InstallProgress
{
    public class InstallDBScriptsProgressItem : IProgressActionItem
    {
        private readonly string _scriptName;
        private readonly string _dbScript;
        private readonly DbConnection _connection;
        private readonly IDatabaseService _databaseService;

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }


        /// <summary>
        /// scriptCount is used only for the title. For example, 3 gives "Script :3".
        /// </summary>
        public InstallDBScriptsProgressItem(int scriptCount, string scriptName, string dbScript, DbConnection connection, IDatabaseService databaseService)
        {
            _scriptName = scriptName;
            _dbScript = dbScript;
            _connection = connection;
            _databaseService = databaseService;
            DomainModel = new MultipleProgressDomainModel(String.Format("Script :{0}",scriptCount));
            Action = InstallDBScript;
        }

        /// <summary>
        /// Executes given Script file.
        /// If script Name & Script File are empty then Abort the installation.
        /// </summary>
        /// <returns></returns>
        private bool InstallDBScript()
        {
            try
            {
                // Both the script text and the name must be non-empty. Otherwise the item fails
                // without touching the connection.
                if (!String.IsNullOrEmpty(_dbScript) && !string.IsNullOrEmpty(_scriptName))
                {
                    DomainModel.Status = ItemStatus.InProgress;
                    DomainModel.Style = ProgressStyle.Marquee;
                    DomainModel.Message = string.Format("Executing Script: {0}.",_scriptName);
                    
                    // ExecuteDBScript reports failure by returning false rather than throwing, so
                    // its exception text never reaches the message.
                    bool result = ExecuteDBScript(_dbScript,_databaseService,_connection);
                    if (result)
                    {
                       DomainModel.Message = String.Format("Script: {0} deployed.",_scriptName);
                       DomainModel.Status = ItemStatus.Success;
                       DomainModel.Style = ProgressStyle.ProgressBar;
                    }
                    else
                    {
                        DomainModel.Message = String.Format("Script: {0} deployment failed.", _scriptName);
                        DomainModel.Status = ItemStatus.Failed;
                    }

                }
                else
                {
                    DomainModel.Message = "DB Script File is not provided.";
                    DomainModel.Status = ItemStatus.Failed;
                }   
            }
            catch (Exception ex)
            {
                DomainModel.Message = String.Format("Error Occured: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true even when the script fails. The result is carried by
            // DomainModel.Status.
            return true;
        }


        private bool ExecuteDBScript(string dbScript, IDatabaseService databaseService, DbConnection connection)
        {
            
            // In multiline mode this matches a line that is exactly "GO", with an optional
            // trailing \r. For example, "CREATE TABLE a\r\nGO\r\nINSERT ..." splits into "CREATE
            // TABLE a" and "INSERT ...". Lowercase "go" and "GO " with trailing spaces are not
            // separators.
            var regex = new Regex(@"(?:\r?\n|^)GO\r?$\n?", RegexOptions.Multiline);
            string[] scriptList = regex.Split(dbScript);
            try
            {
                // All batches share this scope. If any batch throws, Complete is never reached and
                // the scope is disposed uncompleted, so work enlisted in it is rolled back.
                using (TransactionScope scope = databaseService.CreateTransactionScope(connection))
                {
                    foreach (string script in scriptList)
                    {
                        // A script that ends with a GO line leaves an empty last piece, which is
                        // skipped here. Only exactly empty strings are skipped.
                        if (script == "")
                        {
                            continue;
                        }
                        using (DbCommand cmd = connection.CreateCommand())
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = script;
                            // Each batch runs as plain text on the given connection, so the
                            // connection must already be open.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Commits only after every batch has run.
                    scope.Complete();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
