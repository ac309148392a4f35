using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.TreeView;

namespace MyData.DeleteAssetCategoryData
{
    /// <summary>
    /// Deletes one asset category's data, item by item of the view's lists, where the program keeps
    /// it: each item's table and the column by which the program's own code selects a category's rows
    /// (the work-management items: the tables of their XPO classes), or, for search profiles, the
    /// category's folders under the shared SearchProfiles folder.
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
            var category = DefaultAssetCategory;
            var isSuccess = true;
            foreach (var item in selectedWorkManagementItemsToBeDeleted.Concat(selectedAssetRegisterItems))
                isSuccess &= item == "SearchProfile" ? DeleteSearchProfiles(category.Identifier) : Delete(item, category);
            Log.Info("Deletion of " + category.Identifier + " data finished" + (isSuccess ? "." : " with errors."));
            return isSuccess;
        }

        /// <summary>
        /// The statements that delete an item's rows of the category (its table's name given, escaped): @category
        /// is its identifier, @table its table's name (which the sub-lists' parentName and the AssetManager table hold).
        /// </summary>
        private static string[] Statements(string item, string table)
        {
            switch (item)
            {
                case "AssetManager": // the category's assets, and its table's last-update row
                    return new[] { "DELETE FROM [" + table + "]", "DELETE FROM [AssetManager] WHERE [tableName] = @table" };
                case "ValuationPeriod_Data": // the period balances the closes archived (ValuationPeriodDataSet)
                    return new[] { "DELETE FROM [" + table + "_archived]" };
                case "Assessments":
                case "Risks":
                case "Treatments":
                case "Taxation": // the sub-lists, by their parent's table (ListViewPresenter)
                    return new[] { "DELETE FROM [" + item + "] WHERE [parentName] = @table" };
                case "Contacts": // AssetContactsManager
                    return new[] { "DELETE FROM [AssetContacts] WHERE [parentName] = @category" };
                case "Documents":
                case "Photos": // AttachmentsDataSet
                    return new[] { "DELETE FROM [" + item + "] WHERE [parentName] = @category" };
                case "SubAssets": // the associations with an asset of the category on either side
                    return new[] { "DELETE FROM [SubAssets] WHERE [parentName] = @category OR [childName] = @category" };
                case "Indexation":
                    return new[] { "DELETE FROM [Indexation] WHERE [categoryIdentifier] = @category" };
                case "ComboBoxItems": // the category form's lists
                    return new[] { "DELETE FROM [ComboBoxItems] WHERE [parentFormName] = @category" };
                case "ScalingRules": // the form's rules with their ranges and raw values (ScalingRulesManager.DeleteRules)
                    return new[]
                    {
                        "DELETE FROM [ScalingRanges] WHERE [ruleID] IN (SELECT [ruleID] FROM [ScalingRules] WHERE [parentFormName] = @category)",
                        "DELETE FROM [ScalingRaws] WHERE [ruleID] IN (SELECT [ruleID] FROM [ScalingRules] WHERE [parentFormName] = @category)",
                        "DELETE FROM [ScalingRules] WHERE [parentFormName] = @category"
                    };
                case "PMProgramItems": // the XPO class PreventativeMaintenanceItem
                    return new[] { "DELETE FROM [PreventativeMaintenanceItem] WHERE [AssetCategory] = @category" };
                default: // WorkManagementAsset, Checklist, WorkActivity, WorkActivityAction, WorkActivityResourceItem: XPO classes
                    return new[] { "DELETE FROM [" + item + "] WHERE [AssetCategory] = @category" };
            }
        }

        /// <summary>Runs an item's statements; a failure is logged and fails the run.</summary>
        private bool Delete(string item, IAssetCategoryMetadata category)
        {
            try
            {
                using (var connection = PresenterDatabaseService.CreateConnection())
                {
                    connection.Open();
                    var deleted = 0;
                    foreach (var statement in Statements(item, category.DataMetadata.TableName.Replace("]", "]]")))
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = statement;
                            AddParameter(command, "@category", category.Identifier);
                            AddParameter(command, "@table", category.DataMetadata.TableName);
                            deleted += command.ExecuteNonQuery();
                        }
                    }
                    Log.Info(item + ": " + deleted + " rows deleted.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(item + ": deletion failed.", ex);
                return false;
            }
        }

        private static void AddParameter(DbCommand command, string name, string value)
        {
            if (!command.CommandText.Contains(name))
                return;
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>The category's search profiles: its folder under each search type's (SearchProfileHelper).</summary>
        private static bool DeleteSearchProfiles(string category)
        {
            try
            {
                foreach (SearchType searchType in Enum.GetValues(typeof(SearchType)))
                {
                    var folder = SearchProfileHelper.GetProfileDirectoryPathName(category, searchType);
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                }
                Log.Info("SearchProfile: the category's profiles deleted.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("SearchProfile: deletion failed.", ex);
                return false;
            }
        }

        public void RefreshMyDataView(IAssetCategoryMetadata selectedAssetCategory)
        {
            _assetNavigationService.GoToAdvanceSearch(selectedAssetCategory.Identifier, null);
        }
    }
}
