/*
 * Checks that a database connection can be opened and reports progress and the result on
 * DomainModel. A report-database connection is tried only when SSAS is enabled; otherwise the item
 * is marked Success as skipped. The finally block closes a non-null connection on every exit, so
 * this item leaves it closed.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;

namespace MyData.Admin.InstallProgress
{
    public class ConnectionProgressItem : IProgressActionItem
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ConnectionProgressItem));
        private readonly string _connectionName;
        private readonly DbConnection _connection;
        private readonly bool _isReportDbConnection;
        private readonly bool _isSsasEnabled;

        public ConnectionProgressItem(string connectionName, DbConnection connection, bool isReportDbConnection,
                                      bool isSSASEnabled)
        {
            _connectionName = connectionName;
            _connection = connection;
            _isReportDbConnection = isReportDbConnection;
            _isSsasEnabled = isSSASEnabled;
            DomainModel = new MultipleProgressDomainModel(connectionName);
            Action = OpenConnection;
        }

        /// <summary>
        /// A null connection gives Failed and returns true. A skipped report connection gives
        /// Success, and so does a successful open. Any exception sets Failed and is rethrown
        /// wrapped, so the caller, not this method, must handle it.
        /// </summary>
        private bool OpenConnection()
        {
            bool isDbConnection = false;
            try
            {
                if (_connection != null)
                {
                    // Non-report connections are always opened; a report connection is opened only
                    // when _isSsasEnabled is true.
                    if (!_isReportDbConnection)
                    {
                        isDbConnection = true;
                    }
                    else if (_isReportDbConnection && _isSsasEnabled)
                    {
                        isDbConnection = true;
                    }

                    if (isDbConnection)
                    {
                        DomainModel.Status = ItemStatus.InProgress;
                        DomainModel.Style = ProgressStyle.Marquee;
                        DomainModel.Message = string.Format("Connecting to Server: {0}\\{1}...", _connection.DataSource, _connection.Database);
                        // An already open connection is closed and reopened, so the open step is
                        // actually run each time instead of accepting the existing state.
                        if (_connection.State != ConnectionState.Open)
                        {
                            _connection.Open();
                        }
                        else
                        {
                            _connection.Close();
                            _connection.Open();
                        }
                        DomainModel.Message = string.Format("Connected to Server: {0}\\{1}.", _connection.DataSource, _connection.Database);
                        DomainModel.Status = ItemStatus.Success;
                    }
                    else
                    {
                        DomainModel.Message = "Skipped (SSAS Option is disabled).";
                        DomainModel.Status = ItemStatus.Success;
                    }
                }
                else
                {
                    DomainModel.Message = "Connection is not initialised";
                    DomainModel.Status = ItemStatus.Failed;
                }
            }
            catch (Exception ex)
            {
                // An empty exception message is replaced with a pointer to the log, so the status
                // text never ends blank.
                DomainModel.Message =
                    string.Format("Error Occured while Opening connection: {0}",
                                  string.IsNullOrEmpty(ex.Message) ? "Check log for additional information." : ex.Message);
                DomainModel.Status = ItemStatus.Failed;
                DomainModel.Style = ProgressStyle.Marquee;
                // The rethrown exception keeps the same message and carries the original as
                // InnerException; the finally block still runs before it leaves the method.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on every path, including the rethrow, so a non-null connection is closed
                // when the method exits.
                if (_connection != null)
                {
                    _connection.Close();
                }
            }
            DomainModel.Style = ProgressStyle.Marquee;

            return true;
        }

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
