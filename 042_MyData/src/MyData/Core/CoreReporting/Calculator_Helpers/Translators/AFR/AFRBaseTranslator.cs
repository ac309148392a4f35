/*
 * Turns one asset component's reconciliation figures into rows of a financial reconciliation
 * table. Derived translators implement Translate and call the protected helpers. Each helper
 * writes a fixed set of rows through AddFinancialReconciliationRow on the data set passed in.
 * Every row carries the same context: category display name, component description, the asset's
 * identity and classification fields and the component's register fields. It then adds a value
 * column label, a movement label, the caller's subsubtype and one amount. The helpers hold no
 * state, so the table's contents depend only on which helpers a caller invokes and in what order.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    /// <summary>
    /// Declares no fields, and each helper works only on its arguments, so several translators can
    /// write into one data set without sharing state through this class.
    /// </summary>
    public abstract class AFRBaseTranslator : ITranslator
    {

        /// <summary>
        /// Implementations decide which groups of rows one asset component produces and call the
        /// helpers below to write them.
        /// </summary>
        public abstract void Translate();

        /// <summary>
        /// Writes three rows with the movement label "Addition", one per value column: Replacement
        /// Value from RV, Accumulated Depreciation from AccDep and Written Down Value from WDV. All
        /// three are written unconditionally, so zero amounts still produce rows.
        /// </summary>
        protected void AddAcquiredRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues acquiredValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            // Arguments are positional. After the asset's GLNumber_CostCode_BudgetCode come the
            // value column label, the movement label, subsubtype and the amount, then the
            // component's register fields and the remaining asset codes. Several of these are
            // strings, so swapping two of them still compiles but files the figure under the wrong
            // heading.
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Addition", subsubtype, acquiredValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Addition", subsubtype, acquiredValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            // Each three-row helper makes its calls in the same RV, AccDep, WDV sequence; keep
            // that sequence if another group helper is added alongside these.
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Addition", subsubtype, acquiredValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Writes the same three rows as AddAcquiredRows but with the label "Opening Balance".
        /// AFRNormalCalculatorTranslator calls one or the other for a component, never both, so the
        /// starting point is either an addition or an opening balance.
        /// </summary>
        protected void AddOpeningRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues openingValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Opening Balance", subsubtype, openingValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Opening Balance", subsubtype, openingValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Opening Balance", subsubtype, openingValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Writes three rows with the label "Disposal" in the usual RV, AccDep, WDV order, even
        /// when the amounts are zero.
        /// </summary>
        protected void AddDisposedRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues disposedValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Disposal", subsubtype, disposedValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Disposal", subsubtype, disposedValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Disposal", subsubtype, disposedValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Unlike the other helpers, writes each adjustment row only when its amount is non-zero
        /// after rounding to 8 decimal places, so it adds anywhere from zero to three rows. The
        /// three checks are independent: an RV adjustment of 0 with an AccDep adjustment of 5
        /// yields only the Accumulated Depreciation row.
        /// </summary>
        protected void AddAdjustmentsRows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues adjustmentValues, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            // Rounding first drops tiny floating-point residue. An RV of 0.000000003 rounds to 0
            // and gives no row, while 0.00000002 stays 0.00000002 and is written. Negative amounts
            // count as non-zero.
            if (Math.Round(adjustmentValues.RV, 8) != 0)
                dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Adjustments", subsubtype, adjustmentValues.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            // Checked separately from RV, so an adjustment that moves only accumulated
            // depreciation still gets its row.
            if (Math.Round(adjustmentValues.AccDep, 8) != 0)
                dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Adjustments", subsubtype, adjustmentValues.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            // WDV is tested on the value the caller supplied, not derived here from RV and AccDep.
            if (Math.Round(adjustmentValues.WDV, 8) != 0)
                dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Adjustments", subsubtype, adjustmentValues.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Writes six rows. The first three are RV, AccDep and WDV from close1Values, labelled
        /// "Closing Balance". The last three are the same columns from close2Values, labelled "Post
        /// Closing Balance". The two groups are always written together, so this helper cannot emit
        /// one without the other.
        /// </summary>
        protected void AddClose1Close2Rows(IAssetCategoryMetadata assetCategory, FinancialReconciliationGroupValues close1Values, FinancialReconciliationGroupValues close2Values, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Closing Balance", subsubtype, close1Values.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Closing Balance", subsubtype, close1Values.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Closing Balance", subsubtype, close1Values.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            // The second group starts here and reads close2Values; passing the two groups in
            // reverse order would silently swap the two balance labels.
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Post Closing Balance", subsubtype, close2Values.RV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Post Closing Balance", subsubtype, close2Values.AccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Post Closing Balance", subsubtype, close2Values.WDV, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Writes three rows under the value column "Other": wip labelled "WIP", capEx labelled
        /// "CapEx" and fairValue labelled "Reference Value". These take plain doubles rather than a
        /// group, and all three rows are written even when zero.
        /// </summary>
        protected void AddOtherGroupValuesRows(IAssetCategoryMetadata assetCategory, double wip, double capEx, double fairValue, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Other", "WIP", subsubtype, wip, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Other", "CapEx", subsubtype, capEx, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            // The fairValue argument is stored under the movement label "Reference Value", so
            // anything that selects these rows by label must use that text.
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Other", "Reference Value", subsubtype, fairValue, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }

        /// <summary>
        /// Writes a single row with depreciationExp under the value column "Accumulated
        /// Depreciation" and the movement label "Depreciation Expense". The expense therefore sits
        /// in the same column as the accumulated depreciation balances and movements.
        /// </summary>
        protected void DepreciationExpRow(IAssetCategoryMetadata assetCategory, double depreciationExp, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Depreciation Expense", subsubtype, depreciationExp, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);          
        }

        /// <summary>
        /// Writes two rows labelled "Impairments": impairmentsWdv under Written Down Value first,
        /// then impairmentsAccDep under Accumulated Depreciation. Both are written whatever their
        /// values; deciding whether impairments appear at all is left to the caller.
        /// </summary>
        protected void AddImpairmentRows(IAssetCategoryMetadata assetCategory, double impairmentsWdv, double impairmentsAccDep, FinancialReconciliationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData, string subsubtype)
        {
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Impairments", subsubtype, impairmentsWdv, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
            dataSet.FinancialReconciliation.AddFinancialReconciliationRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass, asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Impairments", subsubtype, impairmentsAccDep, componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass);
        }
    }

}
