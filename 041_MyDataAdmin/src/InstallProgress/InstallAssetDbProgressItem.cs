/*
 * Installs the asset table and then its archive table for one asset category, reporting progress
 * through a MultipleProgressDomainModel. The constructor stores the category metadata, database
 * service, connection and connection method, titles the model with the category's display name and
 * binds Action to InstallAssetDBTable. Running Action opens the shared connection if needed,
 * installs the normal table, then the archive table, and updates the model's message, style and
 * status between the steps. IsDatabaseCreatedOrNot is a separate helper that tests whether a
 * connection can be opened.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Admin.InstallProgress
{
    public class InstallAssetDbProgressItem : IProgressActionItem
    {
        private readonly IAssetCategoryMetadata _categoryMetadata;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Shared connection. This item opens it when it is not already open and never closes it,
        /// so it stays open for whatever runs next on it.
        /// </summary>
        private readonly DbConnection _connection;
        private readonly ConnectionMethod _connectionMethod;
        private Func<bool> _action;
        private MultipleProgressDomainModel _domainModel;

        public Func<bool> Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public MultipleProgressDomainModel DomainModel
        {
            get { return _domainModel; }
            set { _domainModel = value; }
        }


        public InstallAssetDbProgressItem(IAssetCategoryMetadata categoryMetadata, IDatabaseService databaseService,
                                          DbConnection connection, ConnectionMethod connectionMethod)
        {
            _categoryMetadata = categoryMetadata;
            _databaseService = databaseService;
            _connection = connection;
            _connectionMethod = connectionMethod;
            // categoryMetadata must not be null here, because its UIMetadata is read to title the
            // model before any other check.
            DomainModel = new MultipleProgressDomainModel(categoryMetadata.UIMetadata.DisplayName);
            // Only binds the method. No database work happens until the caller invokes Action.
            Action = InstallAssetDBTable;
        }

        /// <summary>
        /// Installs AM tables relating to that perticular Asset Category selected.
        /// </summary>
        /// <returns></returns>
        private bool InstallAssetDBTable()
        {
            try
            {
                if (_categoryMetadata != null)
                {
                    DomainModel.Message = string.Format("Installing asset Table: {0}.",
                                                        _categoryMetadata.UIMetadata.DisplayName);
                    DomainModel.Style = ProgressStyle.Marquee;
                    // Open is only called when the state is not Open, so a connection already
                    // opened by an earlier item is reused as it is.
                    if (_connection.State != ConnectionState.Open)
                    {
                        _connection.Open();
                    }
                    // If the connection still isn't Open after the attempt, no table is installed
                    // and the status is left as it was. Only the style is reset at the end.
                    if (_connection.State == ConnectionState.Open)
                    {
                        // The normal table is installed first. The archive installer below is
                        // built with an extra true flag and also gets the database service.
                        var tableInstaller = new TableInstaller(_connection, _connectionMethod, TableType.Asset);
                        TableInstaller.InstallNormalTable(tableInstaller, _categoryMetadata.DataMetadata);
                        DomainModel.Message = string.Format("Installing asset archive Table: {0}.",
                                                    _categoryMetadata.UIMetadata.DisplayName);
                        DomainModel.Style = ProgressStyle.Marquee;
                        var tableInstallerArch = new TableInstaller(_connection, _connectionMethod, TableType.Asset, true);
                        TableInstaller.InstallArchiveTable(tableInstallerArch, _categoryMetadata, _databaseService);
                        DomainModel.Message = string.Format("Asset Table Verified.",
                                                    _categoryMetadata.UIMetadata.DisplayName);
                        // Success is set only after both installs have returned without throwing.
                        DomainModel.Status = ItemStatus.Success;   
                    }
                }
                else
                {
                    DomainModel.Message = string.Format("Asset Category Data is not initialized");
                    DomainModel.Status = ItemStatus.Failed;
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening the connection or from either install ends here, so a
                // failed archive install still leaves the normal table in place.
                DomainModel.Message = string.Format("Error occured : {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            // The style is reset on every path so the marquee stops, whatever the outcome.
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, including failure, so the outcome has to be
            // read from DomainModel.Status.
            return true;
        }

        /// <summary>
        /// Returns false only if Open throws. A null connection returns true without any attempt.
        /// The finally block closes the connection even if it was open before this call.
        /// </summary>
        private bool IsDatabaseCreatedOrNot(DbConnection connection)
        {
            try
            {
                if (connection != null) connection.Open();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (connection != null) connection.Close();
            }
            return true;
        }
    }
}
