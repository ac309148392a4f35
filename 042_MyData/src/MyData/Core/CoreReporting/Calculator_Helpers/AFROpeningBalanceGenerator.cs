/*
 * Produces new in-memory opening-balance rows for one asset category, valuation component and
 * target period. Each Generate method starts from a copy of the current balance, or, for Close2
 * and Close1Close2, from a blank one when none exists. It then reads RV, WDV, daily depreciation
 * and residual value from a calculated row using the component's column names and stores them as
 * the chosen closing group. The input balance is not modified; every call returns a fresh
 * AFROpeningBalance tied to the period row given at construction.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public class AFROpeningBalanceGenerator : IAFROpeningBalanceGenerator
    {
        /// <summary>
        /// Every generated balance is assigned this period, whatever period the source balance
        /// belonged to.
        /// </summary>
        private readonly ValuationPeriodDataSet.ValuationPeriodsRow _periodsRow;

        private readonly IAssetCategoryMetadata _assetCategory;
        private readonly ValuationComponentDescriptor _component;

        public AFROpeningBalanceGenerator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, ValuationPeriodDataSet.ValuationPeriodsRow periodsRow)
        {
            _periodsRow = periodsRow;
            _assetCategory = assetCategory;
            _component = component;

        }

        /// <summary>
        /// Requires an existing balance; only the first close is replaced, while the opening values
        /// and the second close come over from the copy.
        /// </summary>
        public ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose1(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance)
        {
            if (currentOpeningBalance == null)
                throw (new ArgumentException("opening balance is null", "openingBalance"));

            var newOpeningBalance = new AFROpeningBalance(currentOpeningBalance, _periodsRow);


            var rv = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.RV);
            var wdv = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.WDV);
            var dailyDep = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.DailyDepreciation);
            var residualValue = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.ResidualValue);
            newOpeningBalance.AssignClose1Values(rv, wdv, dailyDep, residualValue);

            return newOpeningBalance;
        }

        /// <summary>
        /// Unlike GenerateClose1, a missing balance is not an error here; a new one is started
        /// instead.
        /// </summary>
        public ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose2(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance)
        {
            AFROpeningBalance newOpeningBalance = null;
            if (currentOpeningBalance == null)
            {
                // With no balance yet, the name is built from category and component; for example,
                // identifier Roads and component Seal give Roads_Seal.
                var tableName = _assetCategory.Identifier + '_' + _component.ComponentName;
                // The asset id is taken from the calculated row's uniqueID column.
                var id = DataSetHelper.GetPropertyValue<int>(calculatedCurrentRow, "uniqueID");
                newOpeningBalance = new AFROpeningBalance(tableName, id, _periodsRow);
            }
            else
            {
                newOpeningBalance = new AFROpeningBalance(currentOpeningBalance, _periodsRow);
            }

            //Close 2
            var rv = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.RV);
            var wdv =  DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.WDV);
            var dailyDep =DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.DailyDepreciation);
            var residualValue =DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.ResidualValue);
            newOpeningBalance.AssignClose2Values(rv, wdv, dailyDep, residualValue);

            return newOpeningBalance;
        }

        /// <summary>
        /// Writes the same four calculated values into both closes, so afterwards close1 and close2
        /// are equal and both are flagged valid.
        /// </summary>
        public ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateClose1Close2(DataRow calculatedCurrentRow, ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance)
        {
            AFROpeningBalance newOpeningBalance = null;
            if (currentOpeningBalance == null)
            {
                var tableName = _assetCategory.Identifier + '_' + _component.ComponentName;
                var id =DataSetHelper.GetPropertyValue<Int32>(calculatedCurrentRow, "uniqueID");
                newOpeningBalance = new AFROpeningBalance(tableName, id, _periodsRow);
            }
            else
            {
                newOpeningBalance = new AFROpeningBalance(currentOpeningBalance, _periodsRow);
            }

            //Close 1
            //Close 2
            var rv = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.RV);
            var wdv = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.WDV);
            var dailyDep =DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.DailyDepreciation);
            var residualValue = DataSetHelper.GetPropertyValue<Double>(calculatedCurrentRow, _component.ResidualValue);
            newOpeningBalance.AssignClose1Values(rv, wdv, dailyDep, residualValue);
            newOpeningBalance.AssignClose2Values(rv, wdv, dailyDep, residualValue);

            return newOpeningBalance;
        }

        /// <summary>
        /// Copies the current balance with its values and flags unchanged into the generator's
        /// period; throws when there is nothing to copy.
        /// </summary>
        public ValuationPeriodDataSet.ValuationPeriod_DataRow GenerateCopy(ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance)
        {
            if (currentOpeningBalance == null)
                throw (new ArgumentException("opening balance is null", "openingBalance"));

            var newOpeningBalance = new AFROpeningBalance(currentOpeningBalance, _periodsRow);



            return newOpeningBalance;
        }


    }
}
