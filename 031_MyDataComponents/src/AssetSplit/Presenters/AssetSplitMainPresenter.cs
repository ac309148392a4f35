/*
 * Drives the asset split form. It checks whether the current asset row can be split, keeps a
 * SplitFormDataContext listing the new assets, and builds a detail presenter for each new asset
 * over a private copy of the row. When the detail form's edited row comes back,
 * UpdateDimensionValues stores its calculated field values, original and modified unit values, and
 * total percentage on the matching AssetSplitItem. GetAssetSplitInfos then turns those items into
 * the result, but only when splitting is possible and the data context reports itself valid. The
 * row, metadata and data-context members are set only when the split check passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetSplit.DataContext;
using MyData.Components.AssetSplit.Interface;
using MyData.Components.CategoryConfig;
using MyData.Components.Component;
using MyData.Metadata;
using MyData.Util;

namespace MyData.Components.AssetSplit.Presenters
{
    /// <summary>
    /// Main Presenter for asset split form.
    /// </summary>
    public class AssetSplitMainPresenter : IAssetSplitMainPresenter
    {
        /// <summary>
        /// Source asset row. Its values seed every detail copy and supply the original unit values;
        /// it stays null when CanSplit is false.
        /// </summary>
        private readonly DataRow _currentRow;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        /// <summary>
        /// Result of SplitUtility.CanSplit, fixed at construction and exposed as CanSplit.
        /// </summary>
        private readonly bool _hasAtleastOneValidValInfo;

        public ICreateNewPluginManager PluginManager { get; private set; }

        public AssetSplitMainPresenter(
            string originalAssetId,
            IEnumerable<string> existingAssetIds,
            IAssetCategoryMetadata assetCategoryMetadata,
            ICreateNewPluginManager pluginManager,
            DataRow currentRow, AssetDatabaseRepository databaseRepository)
        {
            // Every argument except databaseRepository must be present, with at least one existing
            // asset id. Any failure throws before anything is stored.
            if (string.IsNullOrWhiteSpace(originalAssetId)
                || existingAssetIds == null
                || !existingAssetIds.Any()
                || assetCategoryMetadata == null
                || pluginManager == null
                || currentRow == null)
            {
                throw new ArgumentException("Invalid arguments");
            }

            PluginManager = pluginManager;

            // The initialisation of this presenter is unsuccessful we are not going to do anything at this stage.
            _hasAtleastOneValidValInfo = SplitUtility.CanSplit(assetCategoryMetadata,currentRow);

            // Without a splittable row, MainViewDataContext, _currentRow and
            // _assetCategoryMetadata stay null.
            if (_hasAtleastOneValidValInfo)
            {
                MainViewDataContext = new SplitFormDataContext(assetCategoryMetadata, originalAssetId,
                                                               existingAssetIds, databaseRepository);
                _currentRow = currentRow;
                _assetCategoryMetadata = assetCategoryMetadata;
            }
        }

        public IAssetSplitDetailPresenter GetAssetSplitDetailPresenter(string newAsset_ID)
        {
            // Returns null when no new asset has the given id, so callers must check the result.
            AssetSplitItem assetInfo = MainViewDataContext.NewAssets.FirstOrDefault(n => n.AssetID == newAsset_ID);
            if (assetInfo == null)
            {
                return null;
            }

            // The detail form edits a fresh single-row table built from the category's data
            // metadata, so its edits never reach _currentRow.
            DataTable dimensionTable = _assetCategoryMetadata.DataMetadata.ToDataTable();
            DataRow row = dimensionTable.NewRow();
            // Values are copied by position into an array sized to the new table's columns. CopyTo
            // throws if the source row has more columns than that table.
            object[] copyValues = new object[dimensionTable.Columns.Count];
            _currentRow.ItemArray.CopyTo(copyValues, 0);
            row.ItemArray = copyValues;
            dimensionTable.Rows.Add(row);
            // Accepting changes marks the copied row as unchanged, so later edits in the detail
            // form are tracked against the copied values.
            dimensionTable.Rows[0].AcceptChanges();

            // DefaultView[0] is the single row added above. The new asset's stored dimension
            // values are passed along with it.
            return new AssetSplitDetailPresenter(_assetCategoryMetadata,
                                                 dimensionTable.DefaultView[0],
                                                 assetInfo.DimensionKeyValuePairs);
        }


        #region Asset Splitter

        public SplitFormDataContext MainViewDataContext { get; set; }

        public bool UpdateDimensionValues(DataRow modifiedRow, string assetID,IAssetSplitDetailPresenter detailPresenter)
        {
            // Returns false with nothing changed when splitting is unavailable, an argument is
            // missing, or no new asset matches the id.
            if (!_hasAtleastOneValidValInfo) return false;

            if (modifiedRow == null || string.IsNullOrWhiteSpace(assetID) || detailPresenter == null)
                return false;

            Dictionary<string, double> calcFieldInfo = new Dictionary<string, double>();

            AssetSplitItem assetInfo = MainViewDataContext.NewAssets.FirstOrDefault(n => n.AssetID == assetID);
            if (assetInfo == null)
            {
                return false;
            }

            // Fields holding DBNull are skipped and left out of the stored pairs, while a plain
            // null throws. Each name is added with Dictionary.Add, so a name repeated in
            // CalculatedFieldNames throws ArgumentException.
            foreach (var name in detailPresenter.CalculatedFieldNames)
            {
                var fieldValue = modifiedRow[name];

                if (fieldValue == DBNull.Value)
                {
                    continue;
                }

                if (fieldValue == null)
                    throw new ArgumentNullException("fieldValue");

                calcFieldInfo.Add(name, DataConverter.ConvertData<object, double>(fieldValue));
            }

            // The asset's unit values are refreshed first. Its dimension pairs and percentage are
            // then replaced as a whole rather than merged.
            SetUnitValues(_assetCategoryMetadata, modifiedRow, assetInfo);
            assetInfo.DimensionKeyValuePairs = calcFieldInfo;
            assetInfo.AssetSplitPercentage = detailPresenter.TotalPercentage;

            return true;
        }

        /// <summary>
        /// Rebuilds the original and modified unit value maps for one new asset from the category's
        /// valuation outputs.
        /// </summary>
        public void SetUnitValues(IAssetCategoryMetadata assetCategoryMetadata, DataRow modifiedRow, AssetSplitItem assetInfo)
        {
            var originalUnitValues = new Dictionary<string, double>();
            var modifiedUnitValues = new Dictionary<string, double>();

            foreach (ValuationComponentDescriptor component in _assetCategoryMetadata.ValuationOutputs)
            {
                HashSet<IFieldItem> targetedUnitFieldItems = new HashSet<IFieldItem>();

                // We need to get all the needed information for unit and URR
                IFieldItem unitFieldItem = _assetCategoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Unit);
                List<DevExpress.XtraVerticalGrid.Rows.EditorRow> unitRows = new List<DevExpress.XtraVerticalGrid.Rows.EditorRow>();
                // A component whose Unit ref name matches no field falls back to its URR field.
                if (unitFieldItem == null)
                {
                    // We will get URR
                    unitFieldItem = _assetCategoryMetadata.DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.URR);
                    targetedUnitFieldItems.Add(unitFieldItem);
                    var allEditorRows = FieldItemGuiHelper.GetAllEditorRows(_assetCategoryMetadata, unitFieldItem, false);
                    foreach (var editorRow in allEditorRows)
                    {
                        if (unitRows.All(r=> r.Properties.FieldName != editorRow.Properties.FieldName))
                        {
                            unitRows.Add(editorRow);
                        }
                    }
                }
                else
                {
                    // We will get It's Unit
                    targetedUnitFieldItems.Add(unitFieldItem);
                    var allEditorRows = FieldItemGuiHelper.GetAllEditorRows(_assetCategoryMetadata, unitFieldItem, false);
                    foreach (var editorRow in allEditorRows)
                    {
                        if (unitRows.All(r => r.Properties.FieldName != editorRow.Properties.FieldName))
                        {
                            unitRows.Add(editorRow);
                        }
                    }
                }
                
                // Maps are keyed by field ref name, so when several components share a unit field,
                // only the first one encountered is recorded.
                if (!originalUnitValues.ContainsKey(unitFieldItem.RefName))
                {
                    var originalValue = _currentRow[unitFieldItem.RefName];
                    // A modified value is kept only when the source row has an original for that
                    // field and the edited row also holds a non-null value. For example, original
                    // 40 and edited 10 store 40 and 10 under the field's ref name.
                    if (originalValue != null && originalValue != DBNull.Value)
                    {
                        originalUnitValues.Add(unitFieldItem.RefName, originalValue.ConvertToDouble());
                        var assetSplitValue = modifiedRow[unitFieldItem.RefName];
                        if (assetSplitValue != null && assetSplitValue != DBNull.Value)
                        {
                            modifiedUnitValues.Add(unitFieldItem.RefName, assetSplitValue.ConvertToDouble());
                        }

                    }
                }
            }

            // clear existing unit values from datacontext.
            if (assetInfo.OriginalUnitValues != null && assetInfo.OriginalUnitValues.Count > 0)
            {
                assetInfo.OriginalUnitValues.Clear();
            }

            if (assetInfo.ModifiedUnitValues != null && assetInfo.ModifiedUnitValues.Count > 0)
            {
                assetInfo.ModifiedUnitValues.Clear();
            }

            assetInfo.ModifiedUnitValues = modifiedUnitValues;
            assetInfo.OriginalUnitValues = originalUnitValues;
        }

        public bool IsValid
        {
            get { return MainViewDataContext.IsValid; }
        }

        public string[] Errors
        {
            get { return MainViewDataContext.Errors; }
        }

        public bool CanSplit { get { return _hasAtleastOneValidValInfo; } }

        public AssetSplitInfo[] GetAssetSplitInfos()
        {
            // Returns an empty array, never null, when splitting is impossible or the form data is
            // invalid.
            if (!CanSplit || !IsValid) return new AssetSplitInfo[0];

            List<AssetSplitInfo> infos = new List<AssetSplitInfo>();

            // Each new asset becomes one AssetSplitInfo carrying the values last stored by
            // UpdateDimensionValues.
            MainViewDataContext.NewAssets.ToList().ForEach(
                a => infos.Add(new AssetSplitInfo
                                   {
                                       AssetID = a.AssetID,
                                       AssetSplitPercentage = a.AssetSplitPercentage,
                                       DimensionKeyValuePairs = a.DimensionKeyValuePairs,
                                       OriginalUnitValues = a.OriginalUnitValues,
                                       ModifiedUnitValues = a.ModifiedUnitValues
                                   }));

            return infos.ToArray();
        }

        public double GetTotalPercentage(BindingList<AssetSplitItem> assetSplitItems)
        {
            // Plain sum of every item's percentage, starting at 0.0 so an empty list gives 0. The
            // result is not capped: 60 and 50 give 110.
            return assetSplitItems.Aggregate(0.0, (current, assetSplitItem) => current + assetSplitItem.AssetSplitPercentage);
        }

        #endregion
    }
}
