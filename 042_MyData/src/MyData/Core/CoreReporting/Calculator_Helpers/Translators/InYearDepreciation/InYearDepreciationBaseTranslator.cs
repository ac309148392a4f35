/*
 * Base for report translators: subclasses implement Translate, and those producing in-year
 * depreciation output can call AddDeprExpRows to turn a month-to-expense dictionary into one
 * report row per month, labelled with asset, component and financial details.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;
using MyData.Components.Component;
using MyData.Components.AssetRegister;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation
{
    public abstract class InYearDepreciationBaseTranslator : ITranslator
    {
        public abstract void Translate();

        /// <summary>
        /// Adds one row per dictionary entry in the dictionary's enumeration order, so an empty
        /// dictionary adds nothing. Month names come from the current culture at call time, so the
        /// report's month text follows the running thread's culture.
        /// </summary>
        protected void AddDeprExpRows(IAssetCategoryMetadata assetCategory, Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, Double> monthlyDeprExp, InYearDepreciationDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component, ComponentData componentData)
        {
            foreach (var row in monthlyDeprExp)
            {
                // MonthNames is zero-based, hence the minus one: a key with value 7 reads
                // MonthNames[6], which is July under an English culture. A key value outside 1 to
                // 13 would index outside the array.
                var financialMonth = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[((int)row.Key) - 1];

                dataSet._InYearDepreciation.AddInYearDepreciationRow(assetCategory.UIMetadata.DisplayName, component.Description,
                                                                    asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                    asset.FinancialClass,
                                                                    asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, financialMonth, row.Value,
                                                                    // Extra columns to display FAR Number, Recognition Type, FAClass and FASubClass
                                                                    componentData.FarNumber, componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass,
                                                                    // Extra columns to display Project Code, Cost Centre, Depreciation Number, AssetType,
                                                                    // AssetSubType, AssetSubClass and Job Number
                                                                    asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.AssetType, asset.AssetSubType, asset.AssetSubClass, asset.JobNumber
                                                                    );

            }
        }

    }

}
