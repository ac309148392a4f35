using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.DataModel;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;

namespace MyData.ServiceTool.ExportAssociation
{
    #region Exports

    /// <summary>
    /// Used to export the assets' associations.
    /// </summary>
    class ExportAssociationPresenter : IExportAssociationPresenter
    {
        #region Field Variables

        public ExportAssociationViewModel ViewModel;
        private readonly IAssetRegisterService _registerService;
        private readonly IDatabaseService _databaseService;
        private readonly IAssetNavigationService _assetNavigationService;

        /// <summary>
        /// Filled across calls and never cleared, so an ancestor's assetID is looked up once per
        /// presenter instance.
        /// </summary>
        private readonly Dictionary<string, string> _assetCategoryAssetIDStore; //A storage which stores the assetID for each ancestor. The key is assetCategory:UniqueID, the value is its assetID
        
        #endregion

        #region Construcotrs

        public ExportAssociationPresenter(IAssetRegisterService registerService, IDatabaseService databaseService, IAssetNavigationService assetNavigationService)
        {
            _registerService = registerService;
            _databaseService = databaseService;
            _assetNavigationService = assetNavigationService;

            _assetCategoryAssetIDStore = new Dictionary<string, string>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get the list of asset category, display them based on alphabetical order.
        /// </summary>
        /// <returns></returns>
        public List<DisplayAssetCategory> GetAssetCategories()
        {
            var assetCategories = _registerService.GetAllAssetCategories()
                                  .OrderBy(category => category.UIMetadata.DisplayName);

            return assetCategories.Select(assetCategory => new DisplayAssetCategory()
                                                               {
                                                                   DisplayName = assetCategory.UIMetadata.DisplayName,
                                                                   TableName = assetCategory.Identifier
                                                               }).ToList();
        }

        /// <summary>
        /// Get the DataTable of the sub asset, cotain its sub hierarchy.
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <returns></returns>
        public List<TreeStructure> GetSubAssets(string categoryIdentifier)
        {
            var assetAssociationService = new AssetAssociationService(_databaseService, _registerService);
            var treeList = new List<TreeStructure>();
            var assetAssociationDataSet = new AssetAssociationDataSet();

            var subAssetsDataTable = assetAssociationDataSet.SubAssets;

            //Get the uniqueID and name of the table which the association is based on.
            var cysalixDataTableHelper = new CysalixDataTableHelper(subAssetsDataTable, _databaseService);
            // Single quotes are doubled so the identifier stays inside the SQL string literal;
            // null becomes an empty name.
            string whereClause = string.Format(" [{0}] ='{1}'", "parentName", (categoryIdentifier ?? string.Empty).Replace("'", "''"));
            cysalixDataTableHelper.FillDataTable(new WherePackage(whereClause), null);

            var uniqueID = -1;
            var localID = 0;
            // Rows are ordered by parentUniqueID so every row of the same parent is adjacent and
            // that parent's tree is fetched only once.
            foreach (var dataRow in subAssetsDataTable.OrderBy(row => row.parentUniqueID).ThenBy(row => row.parentName))
            {
                var parentUbiqueId = DataSetHelper.GetPropertyValue<int>(dataRow, "parentUniqueID");
                if (uniqueID != parentUbiqueId)
                {
                    var localUniqueKey = new Dictionary<string, string>();
                    var resultTreeStructures = assetAssociationService.GetAssetAssociation(parentUbiqueId, categoryIdentifier);
                    // One failed lookup makes the whole result null, discarding trees already
                    // gathered.
                    if (resultTreeStructures == null) return null;
                    foreach (TreeStructure treeStructure in resultTreeStructures)
                    {
                        // localID keeps counting across parents, so LocalIDs are unique over the
                        // whole list: a first tree of 3 nodes gets 1–3 and the next starts at 4.
                        localID++;
                        if (treeStructure.IsParent)
                        {
                            // Maps the parent's old LocalID to its new number so children that
                            // point at the old value can be renumbered.
                            localUniqueKey.Add(treeStructure.LocalID, localID.ToString());
                        }

                        treeStructure.LocalID = localID.ToString();

                        //Edge case; When the parent has no children, the associationTool (win) won't highlight this row (if parent has children this becomes the root node)
                        //Transforming the LocalParentID to "" since the parent has no dependency.
                        bool isOrphan = (treeStructure.IsParent && treeStructure.LocalParentID == "");

                        // A child's LocalParentID is rewritten only when its parent was seen
                        // earlier in the same tree; otherwise it keeps the service's value.
                        if(!isOrphan && localUniqueKey.ContainsKey(treeStructure.LocalParentID))
                        {
                            // Replace the localParentID with the correct value
                            treeStructure.LocalParentID = localUniqueKey[treeStructure.LocalParentID];
                        }
                        // A node counts as a duplicate when its UniqueID, category and ancestor
                        // match one already kept, so a tree reached through two parents is listed
                        // once.
                        if (treeList.FirstOrDefault(t => t.UniqueID == treeStructure.UniqueID && t.CategoryIdentifier == treeStructure.CategoryIdentifier && t.AncestorUniqueId == treeStructure.AncestorUniqueId && t.AncestorAssetCategory == treeStructure.AncestorAssetCategory) == null)
                        {
                            treeList.Add(treeStructure);
                        }
                    }
                    uniqueID = parentUbiqueId;
                }
            }
            //Once the treeList is created, each node in this list has its own uniqueID/localID/parentID and categoryIdentifier - then a specific assetID is required for each one.
            AssignAssetID(treeList);

            return treeList;
        }

        /// <summary>
        /// Assign each node in treeList a valid assetID
        /// </summary>
        /// <param name="treeList"></param>
        private void AssignAssetID(IEnumerable<TreeStructure> treeList)
        {
            //Get uniqueID from each association
            foreach (var node in treeList)
            {
                //Get asset list item for this association (fast since it will only access cached objects simultaneously)
                var assetCategoryListPresenterForAssociation = _assetNavigationService.AssetCategoryListPresenters.FirstOrDefault(p => p.Metadata.Identifier == node.CategoryIdentifier);
                // A category missing from the navigation service skips only this node, which
                // keeps no assetID.
                if(assetCategoryListPresenterForAssociation == null)
                    continue;
                // FindRows needs the view sorted on the searched column, so the sort is set before
                // each search by uniqueID.
                assetCategoryListPresenterForAssociation.Data.DefaultView.Sort = "uniqueID ASC";
                var assetRows = assetCategoryListPresenterForAssociation.Data.DefaultView.FindRows(node.UniqueID);
                // assetNavigationService may not have all the categories in the association due to lazy loading it simultaneously.
                // Assuming that this dataview won't be null
                if (assetRows.Length > 0)
                {
                    // Get the asset's information from association's uniqueID
                    node.AssetID = assetRows[0]["assetID"].ToString();
                    node.AssetName = assetRows[0]["assetName"].ToString();
                    node.IsDisposed = AssetDataRowHelper.IsInvisible(assetRows[0].Row);

                    //This is only for root nodes - since AncestorAssetCategory is being used in child objects
                    if (node.IsParent && node.LocalParentID == "")
                    {
                        // Only root parents with no parent of their own can be highlighted.
                        node.CanHighlight = true;
                    }

                    if (!string.IsNullOrEmpty(node.AncestorUniqueId) && !string.IsNullOrEmpty(node.AncestorAssetCategory))
                    {
                        string ancestorAssetID = string.Empty;
                        // The key is "category:uniqueID", such as "Pump:42", so the same uniqueID
                        // in different categories does not clash.
                        string key = node.AncestorAssetCategory + ":" + node.AncestorUniqueId;

                        if (!_assetCategoryAssetIDStore.ContainsKey(key))
                        {
                            if (node.CategoryIdentifier != node.AncestorAssetCategory)
                            {
                                //Search in other asset, Because ancestor Asst is different from its child.
                                //Get asset list item for this Ancestor Asset (fast since it will only access cached objects simultaneously)
                                var assetCategoryListPresenterForAssociationAncestor = _assetNavigationService.AssetCategoryListPresenters.FirstOrDefault(p => p.Metadata.Identifier == node.AncestorAssetCategory);
                                if (assetCategoryListPresenterForAssociationAncestor != null)
                                {
                                    assetCategoryListPresenterForAssociationAncestor.Data.DefaultView.Sort = "uniqueID ASC";
                                    var assetRowsOfAssetTypeAncestor = assetCategoryListPresenterForAssociationAncestor.Data.DefaultView.FindRows(node.AncestorUniqueId);
                                    // Assumes the ancestor row exists; an empty FindRows result
                                    // throws here.
                                    ancestorAssetID = assetRowsOfAssetTypeAncestor[0]["assetID"].ToString();
                                }
                            }
                            else if (node.UniqueID == node.AncestorUniqueId)
                            {
                                // The node is its own ancestor, so its assetID just found is
                                // reused.
                                ancestorAssetID = node.AssetID;
                            }
                            else
                            {
                                //Search in its parent asset.
                                var assetRowsOfParent = assetCategoryListPresenterForAssociation.Data.DefaultView.FindRows(node.AncestorUniqueId);
                                ancestorAssetID = assetRowsOfParent[0]["assetID"].ToString();
                            }

                            // An empty assetID is stored when the ancestor's category presenter is
                            // not found, and later nodes reuse it.
                            _assetCategoryAssetIDStore.Add(key, ancestorAssetID);
                        }

                        var assetCategoryMetadata = _registerService.GetAssetCategoryByIdentifier(node.AncestorAssetCategory);
                        if (assetCategoryMetadata != null)
                        {
                            // Shown as "category display name - assetID"; nothing is set when the
                            // ancestor category is unknown to the register.
                            node.Ancestor = string.Format("{0} - {1}", assetCategoryMetadata.UIMetadata.DisplayName, _assetCategoryAssetIDStore[key]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the assets which have no association.
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <returns></returns>
        public DataTable GetAssetsWithoutAssociations(string categoryIdentifier)
        {
            // {0} is the table name in brackets and {1} the category name inside quotes; each is
            // escaped for its own quoting below.
            const string queryString = "SELECT [assetID],[assetName] FROM [{0}] WHERE [invisible]=0 AND [uniqueID] not in (SELECT [parentUniqueID] FROM [SubAssets] WHERE [parentName] ='{1}') AND [uniqueID] not in (SELECT [childUniqueID] FROM [SubAssets] WHERE [childName] ='{1}') ORDER BY [assetID]";
            using (var dbConnection = _databaseService.CreateConnection())
            {
                dbConnection.Open();
                using (var command = dbConnection.CreateCommand())
                {
                    var identifier = categoryIdentifier ?? string.Empty;
                    // "]" is doubled for the bracketed table name and "'" for the string literal,
                    // matching how each placeholder is quoted.
                    command.CommandText = string.Format(queryString, identifier.Replace("]", "]]"), identifier.Replace("'", "''"));

                    DbDataReader dr = command.ExecuteReader();
                    var dt = new DataTable();
                    // Load reads every row into the table before the command and connection are
                    // disposed.
                    dt.Load(dr);

                    return dt;
                }
            }
        }

        #endregion

    }

    #endregion
}
