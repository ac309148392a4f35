using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

namespace MyData.DeleteAssetCategoryData
{
    /// <summary>
    /// Deletes the rows of one asset category: its own table ("AssetManager"), the asset register
    /// tables that hold its rows by parentName, and the work-management tables by AssetCategory.
    /// Each item the view lists names its table.
    /// </summary>
    public class DeleteAssetCategoryDataPresenter : IDeleteAssetCategoryDataPresenter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DeleteAssetCategoryDataPresenter));

        private readonly IAssetNavigationService _assetNavigationService;

        public DeleteAssetCategoryDataPresenter(IAssetRegisterService assetRegisterService, IMessageService messageService,
            IDatabaseService databaseService, IAssetNavigationService assetNavigationService)
        {
            PresenterAssetRegisterService = assetRegisterService;
            PresenterMessageService = messageService;
            PresenterDatabaseService = databaseService;
            _assetNavigationService = assetNavigationService;
        }

        public IAssetRegisterService PresenterAssetRegisterService { get; private set; }

        public IMessageService PresenterMessageService { get; private set; }

        public IDatabaseService PresenterDatabaseService { get; private set; }

        public IAssetCategoryMetadata DefaultAssetCategory { get; set; }

        public void LoadUIDialog(IWin32Window parent)
        {
            using (var view = new DeleteAssetCategoryDataView(this, parent))
            {
                view.ShowDialog(parent);
            }
        }

        public bool DeleteSelectedAssetCategoryData(IList<string> selectedAssetRegisterItems, IList<string> selectedWorkManagementItemsToBeDeleted)
        {
            var category = DefaultAssetCategory.Identifier;
            var isSuccess = true;
            foreach (var item in selectedWorkManagementItemsToBeDeleted)
                isSuccess &= Delete(item, "AssetCategory", category);
            foreach (var item in selectedAssetRegisterItems)
            {
                if (item == "AssetManager")
                    isSuccess &= Delete(DefaultAssetCategory.DataMetadata.TableName, null, null);
                else
                    isSuccess &= Delete(item, "parentName", category);
            }
            Log.Info("Deletion of " + category + " data finished" + (isSuccess ? "." : " with errors."));
            return isSuccess;
        }

        /// <summary>Deletes the rows of a table whose column holds the value (all rows without a column).</summary>
        private bool Delete(string table, string column, string value)
        {
            try
            {
                using (var connection = PresenterDatabaseService.CreateConnection())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "DELETE FROM [" + table + "]" + (column == null ? string.Empty : " WHERE [" + column + "] = @value");
                    if (column != null)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@value";
                        parameter.Value = value;
                        command.Parameters.Add(parameter);
                    }
                    connection.Open();
                    Log.Info(table + ": " + command.ExecuteNonQuery() + " rows deleted.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(table + ": deletion failed.", ex);
                return false;
            }
        }

        public void RefreshMyDataView(IAssetCategoryMetadata selectedAssetCategory)
        {
            _assetNavigationService.GoToAdvanceSearch(selectedAssetCategory.Identifier, null);
        }
    }
}
