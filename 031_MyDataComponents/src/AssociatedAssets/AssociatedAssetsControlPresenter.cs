/*
 * Drives an associated-assets view. It keeps two binding sources: one lists the assets the current
 * asset is linked to as parents, and the other lists those linked as children. Both are refilled
 * from association rows read through the split/merge manager. UpdateRelationship fixes the current
 * asset's category and unique ID, and every other action reuses them, so it must run first. Adding
 * and removing go through the association manager with the current asset as parent, then reload
 * the child list. Raw association rows become display items by querying each referenced category's
 * table once for all its IDs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssociatedAssets.Helper;
using log4net;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Helper;
using MyData.Components.Services;
using MyData.Util;
using AssetInfo = MyData.Components.AssociatedAssets.Helper.AssetInfo;

namespace MyData.Components.AssociatedAssets
{
    public class AssociatedAssetsControlPresenter
    {
        private static readonly ILog Logger =
            LogManager.GetLogger(typeof (AssociatedAssetsControlPresenter));
        /// <summary>
        /// Reads parent and child association rows for loading; adding and removing go through
        /// _associationManager instead.
        /// </summary>
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IAssetAssociationManager _associationManager;
        private readonly BindingSource _parentAssetsBindingSource;
        private readonly BindingSource _childAssetsBindingSource;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetNavigationService _assetNavigationService;
        private readonly IMessageService _messageService;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Category and unique ID of the asset being shown; they stay null and 0 until
        /// UpdateRelationship sets them.
        /// </summary>
        private string _assetCategory;
        private int _assetUniqueId;


        public BindingSource ParentAssetsBindingSource
        {
            get { return _parentAssetsBindingSource; }
        }

        public BindingSource ChildAssetsBindingSource
        {
            get { return _childAssetsBindingSource; }
        }

        /// <summary>
        /// The parameter named objectFactory is the database service, and both association managers
        /// are built on it, so reads and writes share one service.
        /// </summary>
        public AssociatedAssetsControlPresenter(IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService, IMessageService messageService, IDatabaseService objectFactory)
        {
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;
            _messageService = messageService;
            _databaseService = objectFactory;
            _splitMergeAssociationManager = new SplitMergeAssociationManager(_databaseService);
            _associationManager = new AssetAssociationManager(_databaseService);

            _parentAssetsBindingSource = new BindingSource();
            _childAssetsBindingSource = new BindingSource();
        }

        private void RefreshParentAssets()
        {
            _parentAssetsBindingSource.DataSource = LoadParentAssets();
        }

        private void RefreshChildAssets()
        {
            _childAssetsBindingSource.DataSource = LoadChildAssets();
        }

        /// <summary>
        /// Sets the current asset, then reloads parents before children, giving each binding source
        /// a newly built array as its data source.
        /// </summary>
        internal void UpdateRelationship(string category, int uniqueId)
        {
            _assetCategory = category;
            _assetUniqueId = uniqueId;

            RefreshParentAssets();
            RefreshChildAssets();
        }

        /// <summary>
        /// Reloads both lists for the asset last passed to UpdateRelationship.
        /// </summary>
        internal void RefreshData() {
            UpdateRelationship(_assetCategory, _assetUniqueId);
        }

        internal void ShowAddAssociateChildAsset()
        {
            // The dialog is built with the current asset and shown modally; nothing is associated
            // unless it returns OK, and it is closed here in either case.
            var addAssociatedAssetsDialog = new AssociatedAssetsDialog(_assetRegisterService, _assetCategory, _assetUniqueId, _databaseService);
            addAssociatedAssetsDialog.ShowDialog();

            if (addAssociatedAssetsDialog.DialogResult == DialogResult.OK)
            {
                var selectedAssets = addAssociatedAssetsDialog.SelectedAssets;
                // Each selected asset becomes a ParentChild pair, with the current asset as parent
                // and the selected asset's table name and unique ID as child.
                var associationParis =
                    selectedAssets.Select(
                        asset =>
                        new AssociationPair()
                        {
                            Parent = new MyData.Components.Helper.AssociationInfo( _assetCategory, _assetUniqueId),
                            Child = new MyData.Components.Helper.AssociationInfo(asset.TableName, asset.UniqueID),
                            Type = AssociationType.ParentChild
                        }).ToList();
                try {
                    // Associate may reject the batch with a CircularReferenceException listing the
                    // cycles, which the helper turns into a readable message via the asset
                    // register; any other failure is logged as a warning and shown.
                    _associationManager.Associate(associationParis);
                }
                catch (CircularReferenceException exception) {
                    var message = new CircularReferenceMessageHelper(_databaseService);
                    string msg = message.GetMessage(exception.CircularReferences, _assetRegisterService);
                    _messageService.ShowMessage("Associated Assets", msg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (Exception exception) {
                    var msg = string.Format("Adding association '{0}' failed because:\r\n{1}", _assetCategory, exception.Message);
                    Logger.Warn(msg);
                    _messageService.ShowMessage(msg, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // Runs after success and after a handled failure alike, so the list reflects what
                // the manager stored.
                RefreshChildAssets();
            }
            addAssociatedAssetsDialog.Close();
        }

        /// <summary>
        /// Only ParentChild items are unassociated, each as a pair with the current asset as
        /// parent. Items of any other type are skipped and named in a warning shown after the child
        /// list is reloaded. For example, three items with one of another type unassociate two
        /// pairs and warn about one.
        /// </summary>
        internal void RemoveAssociateAssets(IEnumerable<AssociatedAsset> associatedAssets)
        {
            var associationPairList = new List<AssociationPair>();
            var builder = new StringBuilder();

            foreach (var asset in associatedAssets)
            {
                if (asset.Type != AssociationType.ParentChild)
                {
                    builder.AppendLine(string.Format("Can't un-associate Asset Category: {0}, Asset ID: {1}, Type: {2}", asset.Catagory, asset.AssetID, asset.Type.ToString()));
                }
                else {
                    var pair = new AssociationPair()
                    {
                        Parent = new MyData.Components.Helper.AssociationInfo(_assetCategory, _assetUniqueId),
                        Child = new MyData.Components.Helper.AssociationInfo(asset.TableName, asset.UniqueID),
                        Type = AssociationType.ParentChild
                    };
                    associationPairList.Add(pair);
                }
            }

            _associationManager.Unassociate(associationPairList);
            RefreshChildAssets();

            if (builder.Length > 0) {
                DevExpress.XtraEditors.XtraMessageBox.Show(builder.ToString(), "Warning", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Does nothing when no navigation service was supplied.
        /// </summary>
        internal void ShowRecord(AssociatedAsset item)
        {
            if (_assetNavigationService != null)
            {
                _assetNavigationService.GoToAsset(item.TableName, item.UniqueID);
            }
        }

        /// <summary>
        /// Parent rows carry the related asset's category in parentName and its ID in
        /// parentUniqueID.
        /// </summary>
        private AssociatedAsset[] LoadParentAssets()
        {
            var parents = this._splitMergeAssociationManager.LoadParentAssets(_assetCategory, _assetUniqueId);
            return GetAssociateAssets(parents, "parentName", "parentUniqueID");
        }

        /// <summary>
        /// Turns association rows into display items by grouping them on the category column. For
        /// each category the asset register knows, one query loads all referenced assets of that
        /// table. Each row whose ID is found becomes an AssociatedAsset labelled with the
        /// category's display name and typed by the row's type column. Rows of unknown categories,
        /// with unusable IDs, or whose asset isn't found are dropped.
        /// </summary>
        private AssociatedAsset[] GetAssociateAssets(IEnumerable<DataRow> results, string categoryColumn, string idColumn)
        {
            var associatedAssets = new List<AssociatedAsset>();

            if (results == null)
            {
                // No rows gives an empty array, not null.
                return associatedAssets.ToArray();
            }

            var categoryLookup = results.ToLookup(r => r[categoryColumn]);

            // optimise the sub-query (cast the sub-query result as an int array and pass that to the "IN" SQL clause).
            // - this way the driving table is the asset's table and it's easier to use an index on the uniqueid...
            // ORIGINAL:	) AND parentUniqueID IN (SELECT uniqueID FROM test_na_road_carria ) ORDER BY parentName )
            // PRE-OPT:		) AND parentUniqueID IN (SELECT uniqueID FROM test_na_road_carria WHERE ( uniqueID IN (3,7,2)  )  ORDER BY uniqueID ) ORDER BY parentName )
            // POST-OPT:	) AND parentUniqueID IN (3,7,2) ORDER BY parentName )

            var idClause = string.Format("{0} in (", "uniqueID");

            foreach (var category in categoryLookup)
            {
                var assetCategory = category.Key.ToString();

                if (_assetRegisterService.ContainsAsset(assetCategory))
                {
                    // create a where clause with all the uniqueIds for this category.
                    var whereExp = new StringBuilder(idClause);
                    foreach (var row in categoryLookup[assetCategory])
                    {
                        // Values that can't be converted become -1 and are left out of the query.
                        var uniqueId = MDUtilities.ConvertToInt32(row[idColumn], -1);
                        if (uniqueId >= 0)
                            whereExp.Append(uniqueId).Append(", ");
                    }
                    // A category with no usable id adds nothing.
                    if (whereExp.Length == idClause.Length)
                        continue;

                    // For IDs 3, 7 and 2 the builder holds "uniqueID in (3, 7, 2, "; dropping the
                    // last two characters and closing gives "uniqueID in (3, 7, 2)".
                    whereExp.Remove(whereExp.Length - 2, 2).Append(")");

                    // LoadAssociateAssets
                    var assetInfoTable = new AssetInfo.AssetInfoDataTable {TableName = assetCategory};
                    // The helper is disposed once the table has been filled and read.
                    using (var helper = new CysalixDataTableHelper(assetInfoTable, this._databaseService))
                    {
                        helper.FillDataTable(new WherePackage(whereExp.ToString()));

                        // An empty result adds nothing for this category; within a result,
                        // uniqueID values must be distinct, since ToDictionary throws on a
                        // repeated key.
                        if (helper.DataTable.Rows.Count > 0)
                        {
                            // ...create a dictionary of rows keyed by uniqueId...
                            var rowLookup = helper.DataTable.Rows.Cast<AssetInfo.AssetInfoRow>().ToDictionary(row => MDUtilities.ConvertToInt32(row["uniqueID"]), row => row);

                            // create associated assets for this category
                            string assetCategoryLabel = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategory).UIMetadata.DisplayName;

                            // The type column is cast straight to AssociationType, so its stored
                            // value must unbox to that enum.
                            associatedAssets.AddRange(
                                    category.Select(dataRow => new
                                    {
                                        dataRow,
                                        childUniqueId = MDUtilities.ConvertToInt32(dataRow[idColumn], -1)
                                    })
                                    .Where(a => a.childUniqueId >= 0 && rowLookup.ContainsKey(a.childUniqueId))
                                    .Select(a => new AssociatedAsset(
                                        assetCategoryLabel,
                                        rowLookup[a.childUniqueId],
                                        (AssociationType)a.dataRow["type"])));
                        }
                    }
                }
            }

            return associatedAssets.ToArray();
        }

        /// <summary>
        /// Child rows carry the related asset's category in childName and its ID in childUniqueID.
        /// </summary>
        private AssociatedAsset[] LoadChildAssets()
        {
            var children = this._splitMergeAssociationManager.LoadChildAssets(_assetCategory, _assetUniqueId);
            return GetAssociateAssets(children, "childName", "childUniqueID");
        }
    }
}
