/*
 * Turns the results of a split/merge financial reconciliation calculator for one asset component
 * into rows of the AFR financial reconciliation data set. Translate reads the calculator's flags
 * to decide which groups of values to write: acquisition, disposal, opening, split addition, split
 * or merge disposal, closing, merge addition, adjustments, depreciation, other values and
 * impairments. Each group's RV, WDV and AccDep figures are packed into a group-values object and
 * passed to a row-adding helper together with the shared asset, component and component data. The
 * two local helpers write the split/merge adjustment rows themselves. Groups are written in the
 * order of the calls in Translate, and that order is the order the rows are appended.
 */
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;


namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    /// <summary>
    /// Holds, for one asset and one component, the target data set and the calculator whose figures
    /// are copied into it. Translate is the only entry point.
    /// </summary>
    public class AFRSplitMergeCalculatorTranslator: AFRBaseTranslator
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged as arguments to every row-writing
        /// helper, so all rows from one Translate call share the same asset, component and
        /// category.
        /// </summary>
        private readonly FinancialReconciliationDataSet _dataSet;
        private readonly FinancialReconciliationSplitMergeCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;

        public AFRSplitMergeCalculatorTranslator(FinancialReconciliationDataSet dataSet, FinancialReconciliationSplitMergeCalculator calculator, IAssetCategoryMetadata assetCategoryMetadata, ValuationComponentDescriptor component, FinancialReportsAsset asset)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _assetCategoryMetadata = assetCategoryMetadata;
            _component = component;
            _asset = asset;
        }



        /// <summary>
        /// Each call appends a new set of rows and removes none. Calling it twice for the same
        /// calculator writes the groups twice.
        /// </summary>
        public override void Translate()
        {
            // An invalid calculator produces no rows at all, and the component data is not looked
            // up.
            if (!_calculator.IsValid)
                return;

            // Looked up once and reused for every group, so every row carries the same FAR number,
            // recognition type and FA class values.
            ComponentData componentData = _asset.GetComponentData(_component);

            FinancialReconciliationGroupValues groupValues;

            // Acquisition and split addition each replace the opening balance. The opening block
            // below runs only when neither flag is set, so an acquired asset gets acquired rows
            // but no opening rows.
            if (_calculator.IsAcquired)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.AcquiredRV, _calculator.AcquiredWDV, _calculator.AcquiredAccDep);
                AddAcquiredRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, "Standard");
            }

            // This is independent of the split/merge disposal block. If both flags are set, both
            // disposal groups are written.
            if (_calculator.IsDisposed)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.DisposedRV, _calculator.DisposedWDV, _calculator.DisposedAccDep);
                AddDisposedRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, "Standard");
            }

            // Example: IsAcquired false and IsAddedDueToSplit false gives opening rows from
            // OpeningRV, OpeningWDV and OpeningAccDep. If either flag is true, no opening rows are
            // written.
            if (!_calculator.IsAcquired && !_calculator.IsAddedDueToSplit)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.OpeningRV, _calculator.OpeningWDV, _calculator.OpeningAccDep);
                AddOpeningRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, "Standard");
            }

            // Split additions are tagged "Split Addition" so they can be told apart from standard
            // acquisitions in the report.
            if (_calculator.IsAddedDueToSplit)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.AquiredFromSplitRV, _calculator.AquiredFromSplitWDV, _calculator.AquiredFromSplitAccDep);
                Add_AquiredDueToSplitRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, "Split Addition");
            }

            // One flag covers both kinds of disposal. The label starts as "Merge Disposal" and
            // becomes "Split Disposal" only when IsDisposedDueToSplit is also true.
            if (_calculator.IsDisposedDueToSplitMerge)
            {
                string subsubtype = "Merge Disposal";
                if (_calculator.IsDisposedDueToSplit)
                {
                    subsubtype = "Split Disposal";
                }

                groupValues = new FinancialReconciliationGroupValues(_calculator.DisposedFromSplitMergeRV, _calculator.DisposedFromSplitMergeWDV, _calculator.DisposedFromSplitMergeAccDep);
                Add_DisposedDueToSplitMergeRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, subsubtype);
            }

            // Closing balances are written only for a component that is still held, meaning
            // neither disposed normally nor removed by a split or merge.
            if (!_calculator.IsDisposed && !_calculator.IsDisposedDueToSplitMerge)
            {
                var close1Values = new FinancialReconciliationGroupValues(_calculator.Closing1RV, _calculator.Closing1WDV, _calculator.Closing1AccDep);
                var close2Values = new FinancialReconciliationGroupValues(_calculator.Closing2RV, _calculator.Closing2WDV, _calculator.Closing2AccDep);
                AddClose1Close2Rows(_assetCategoryMetadata, close1Values, close2Values, _dataSet, _asset, _component, componentData, "Standard");
            }

            // Merge additions go through the general adjustments helper under their own "Merge
            // Addition" label, not through a dedicated split/merge helper.
            if (_calculator.IsAdditionDueToMerge)
            {
                var groups = new FinancialReconciliationGroupValues(_calculator.MergeAdditionRV, _calculator.MergeAdditionWDV,
                    _calculator.MergeAdditionAccDep);
                AddAdjustmentsRows(_assetCategoryMetadata, groups, _dataSet, _asset, _component, componentData, "Merge Addition");
            }

            // Standard adjustments, depreciation and the other values are written for every valid
            // calculator, whatever the flags are.
            var valGroupValues = new FinancialReconciliationGroupValues(_calculator.AdjustmentRV, _calculator.AdjustmentWDV, _calculator.AdjustmentAccDep);
            AddAdjustmentsRows(_assetCategoryMetadata, valGroupValues, _dataSet, _asset, _component, componentData, "Standard");

            DepreciationExpRow(_assetCategoryMetadata, _calculator.DepreciationExp, _dataSet, _asset, _component, componentData, "Standard");

            AddOtherGroupValuesRows(_assetCategoryMetadata, _calculator.WIP, _calculator.CapEx, _calculator.FairValue, _dataSet, _asset, _component,
                componentData, "Standard");

            // Impairment rows depend on the WDV figure alone. A zero ImpairmentsWDV skips them
            // even when ImpairmentsAccDep is non-zero.
            if (_calculator.ImpairmentsWDV != 0)
            {
                AddImpairmentRows(_assetCategoryMetadata, _calculator.ImpairmentsWDV, _calculator.ImpairmentsAccDep, _dataSet, _asset, _component, componentData, "Standard");
            }

        }


        #region Split/Merge Adjusment Helpers

        /// <summary>
        /// Writes three "Adjustments" rows, for replacement value, accumulated depreciation and
        /// written down value in that order. Each amount is negated so that the removal shows as a
        /// reduction. Example: RV 1000, AccDep 300 and WDV 700 are written as -1000, -300 and -700
        /// under the given subtype.
        /// </summary>
        private void Add_DisposedDueToSplitMergeRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues disposedValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value",
                                "Adjustments", subsubtype, -disposedValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);

            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", 
                                "Adjustments", subsubtype, -disposedValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);

            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", 
                                "Adjustments", subsubtype, -disposedValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// The counterpart of the disposal helper above. It writes the same three "Adjustments"
        /// rows in the same order, with the acquired amounts kept positive, so a component moved in
        /// by a split adds to the totals.
        /// </summary>
        private void Add_AquiredDueToSplitRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues acquiredValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value",  
                                "Adjustments", subsubtype, acquiredValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);

            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", 
                                "Adjustments", subsubtype, acquiredValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);

            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass,
                                asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", 
                                "Adjustments", subsubtype, acquiredValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        #endregion Split/Merge Adjusment Helpers
    }
    
}
