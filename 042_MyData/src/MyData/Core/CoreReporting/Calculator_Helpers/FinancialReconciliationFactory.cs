/*
 * Builds the calculator set for one asset component's financial reconciliation: the main
 * reconciliation calculator first, then one treatment calculator for each treatment row dated on
 * or before the statement date. If the main calculator reports itself invalid, nothing is built
 * and null is returned. Callers must therefore handle null as well as an array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.Financials;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Data;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public class FinancialReconciliationFactory
    {
        /// <summary>
        /// Virtual, so a subclass can replace how the set is built. It returns null when the main
        /// calculator is invalid. Otherwise it returns an array whose first element is always the
        /// main calculator.
        /// </summary>
        public virtual ICalculator[] CreateDataSetFiller(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime statementDate, FinancialReportsAsset asset,
            IAssetDisposalManager disposalManager, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory,
            ISplitMergeAssociationManager splitMergeAssociationManager, DataRow[] treatmentRows, IImpairmentRecord[] impairments, DataRow[] splitMergeArchives)
        {
            var calculators = new List<ICalculator>();

            // A new DepreciationExpenseCalculatorFactory is created on every call and handed to
            // the main calculator.
            var financialReconciliationCalculator = FinancialReconciliationCalculator.Create(assetCategory, component, startDate, statementDate, asset.AssetRow,
                disposalManager, valuationPeriodData, archivesRows, valuationBalanceFactory, splitMergeAssociationManager, treatmentRows, impairments, splitMergeArchives, new DepreciationExpenseCalculatorFactory());

            // The check runs before any treatment calculator is created, so an invalid main
            // calculator also suppresses all treatments.
            if (!financialReconciliationCalculator.IsValid)
                return null;

            calculators.Add(financialReconciliationCalculator);

            // When treatmentRows is null or empty, the result holds only the main calculator. The
            // comparison is inclusive: with a 31 March statement date, a treatment dated 31 March
            // is kept and one dated 1 April is dropped. Kept treatments stay in the order of
            // treatmentRows.
            if (treatmentRows != null && treatmentRows.Length > 0)
                calculators.AddRange(from treatment in treatmentRows
                                     select new { treatment, treatmentDate = treatment.GetPropertyValue<DateTime>("treatmentDate") }
                    into a
                                     where
                                       a.treatmentDate <= statementDate
                                     select new FinancialReconciliationTreatmentCalculator(assetCategory, component, startDate, statementDate, asset.AssetRow, a.treatment));

            return calculators.ToArray();
        }
    }
}
