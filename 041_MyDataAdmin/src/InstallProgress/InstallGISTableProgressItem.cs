/*
 * Installs the GIS table for one asset category and then its view, as a progress item. The
 * constructor titles the model with the category display name plus "_GIS", and binds Action to
 * InstallAssetGISDBTable. Running Action opens the shared connection if needed, calls
 * TableInstaller.InstallGISTable twice, and updates the model's message, style and status along
 * the way.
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
    public class InstallGISTableProgressItem : IProgressActionItem
    {
        private readonly IAssetCategoryMetadata _categoryMetadata;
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

        public InstallGISTableProgressItem(IAssetCategoryMetadata categoryMetadata, DbConnection connection, ConnectionMethod connectionMethod)
        {
            _categoryMetadata = categoryMetadata;
            _connection = connection;
            _connectionMethod = connectionMethod;
            // For example, a display name of "Roads" gives the title "Roads_GIS". categoryMetadata
            // must therefore not be null.
            var message = String.Format("{0}_GIS", categoryMetadata.UIMetadata.DisplayName);
            DomainModel = new MultipleProgressDomainModel(message);
            Action = InstallAssetGISDBTable;
        }
        /// <summary>
        /// Installs GIS tables for given Asset Category Metadata.
        /// Installs GIS Table together with its view.
        /// </summary>
        /// <returns></returns>
        private bool InstallAssetGISDBTable()
        {
            try
            {
                if(_categoryMetadata != null)
                {
                    DomainModel.Message = string.Format("Installing GIS Table: {0}.",
                                                        _categoryMetadata.UIMetadata.DisplayName);
                    DomainModel.Style = ProgressStyle.Marquee;
                    // A connection that is already open is reused, and this item never closes it.
                    if (_connection.State != ConnectionState.Open)
                    {
                        _connection.Open();
                    }
                    // If the connection isn't Open after the attempt, nothing is installed and the
                    // status is left unchanged.
                    if (_connection.State == ConnectionState.Open)
                    {
                        var tableInstaller = new TableInstaller(_connection, _connectionMethod, TableType.GIS);
                        // The first call installs the GIS table itself. The second call, with a
                        // separate installer and the true flag, installs the view, as the message
                        // before it says. The table comes first.
                        TableInstaller.InstallGISTable(tableInstaller, _categoryMetadata);
                        DomainModel.Message = string.Format("Installing GIS View Table: {0}.",_categoryMetadata.UIMetadata.DisplayName);
                        DomainModel.Style = ProgressStyle.Marquee;
                        var tableInstaller1 = new TableInstaller(_connection, _connectionMethod, TableType.GIS);
                        TableInstaller.InstallGISTable(tableInstaller1, _categoryMetadata, true);
                        DomainModel.Message = string.Format("GIS Table Verified.",_categoryMetadata.UIMetadata.DisplayName);
                        // Success is set only after both calls return without throwing.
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
                // An exception from either call lands here, so the table may exist without its
                // view.
                DomainModel.Message = string.Format("Error occured : {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, and the outcome is in DomainModel.Status.
            return true;
        }
    }
}
