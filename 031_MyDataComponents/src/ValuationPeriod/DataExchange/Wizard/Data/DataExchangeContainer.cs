/*
 * Holds the closing balances read from a workbook for one category and financial year, one table
 * per valuation component. The data exchange framework reaches them through a DataContainer built
 * over the same tables. The constructor adds the tables and wraps them in that container. It then
 * marks every column required and non-empty and attaches a validation rule: asset IDs are checked
 * against the given ID dictionary, and every other column is checked for negative values.
 * Validate, MetadataValidation and all table lookups are handed on to the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.DataExchange.Core;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetRegister;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.Data
{
    /// <summary>
    /// The closing balances to import for one category and financial year: a table for each of
    /// the category's valuation components (named by its description), a row an asset with its
    /// asset ID and the component's replacement value, written down value, daily depreciation,
    /// residual value, capital expenditure and work in progress. An asset ID the category does
    /// not hold, or a value left empty or negative, is an integrity error.
    /// </summary>
    internal class DataExchangeContainer : DataSet, IDataContainer
    {
        /// <summary>
        /// Only the keys are used here, to accept an asset ID; a null dictionary becomes an empty
        /// one, so every non-empty ID then fails.
        /// </summary>
        private readonly IDictionary<string, int> _idDictionary;
        private readonly Cysalix.DataExchange.Core.DataContainer _helper;

        public DataExchangeContainer(int financialYear, AssetCategory assetCategory, ClosingFinancialYearBalanceType balanceType,
                                     IDictionary<string, int> idDictionary)
            : base("ClosingBalances")
        {
            FinancialYear = financialYear;
            AssetCategory = assetCategory.Name;
            BlanceType = balanceType;
            _idDictionary = idDictionary ?? new Dictionary<string, int>();
            // Tables are named by component description, so two components with the same
            // description make Tables.Add throw.
            foreach (var component in assetCategory.Metadata.ValuationOutputs)
                Tables.Add(new PeriodDataDataTable(component));
            // Created after the tables exist, since the loop below looks up each table and column
            // in it by name.
            _helper = new Cysalix.DataExchange.Core.DataContainer(this, false, "ClosingBalances");
            foreach (PeriodDataDataTable table in Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    var containerColumn = _helper[table.TableName][column.ColumnName];
                    containerColumn.IsRequired = true;
                    containerColumn.AllowEmpty = false;
                    // The first branch is cast so the conditional has a delegate type; the two
                    // method groups alone would not compile.
                    column.ExtendedProperties[Column.VALIDATION_RULE] = column == table.AssetIDColumn
                        ? (RowValidationDelegate)validateAssetId
                        : validateValue;
                }
            }
        }

        public int FinancialYear { get; private set; }

        /// <summary>
        /// The name (identifier) of the category.
        /// </summary>
        public string AssetCategory { get; private set; }

        public ClosingFinancialYearBalanceType BlanceType { get; private set; }

        public string DomainName
        {
            get { return _helper.DomainName; }
        }

        public string TableDescription
        {
            get { return "Closing balances"; }
        }

        IEnumerable<ITable> IDataContainer.Tables
        {
            get { return _helper.Tables; }
        }

        /// <summary>
        /// Lookups go to the wrapper's tables, which are the ITable views of this set's tables.
        /// </summary>
        public ITable this[string tableName]
        {
            get { return _helper[tableName]; }
        }

        public bool AllowCreateTable
        {
            get { return false; }
        }

        public ITable AddNewTable(string tableName)
        {
            return _helper.AddNewTable(tableName);
        }

        public void RemoveTable(ITable table)
        {
            _helper.RemoveTable(table);
        }

        public bool ContainsTable(ITable table)
        {
            return _helper.ContainsTable(table);
        }

        public ValidationResults MetadataValidation()
        {
            return _helper.MetadataValidation();
        }

        public ValidationResults Validate()
        {
            return _helper.Validate();
        }

        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableAdded;
        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableRemoved;

        private void validateAssetId(IRow row, IColumn column, ValidationResults results)
        {
            // Convert.ToString turns null and DBNull into an empty string, and an empty ID raises
            // nothing in this rule.
            var assetId = Convert.ToString(row[column]);
            if (!string.IsNullOrEmpty(assetId) && !_idDictionary.ContainsKey(assetId))
                results.AddResult(new ValidationResult("No matching asset.", row, column.FieldName, string.Empty, null));
        }

        private static void validateValue(IRow row, IColumn column, ValidationResults results)
        {
            var value = row[column];
            // Only values already held as double are tested: -0.01 is reported, 0 passes, and a
            // value of any other type raises nothing here.
            if (value is double && (double)value < 0)
                results.AddResult(new ValidationResult("Can not be negative.", row, column.FieldName, string.Empty, null));
        }

        public class PeriodDataDataTable : DataTable
        {
            public PeriodDataDataTable(ValuationComponentDescriptor component)
                : base(component.Description)
            {
                Component = component;
                // AssetID is text so that it can be looked up in the ID dictionary; every balance
                // column is a double.
                AssetIDColumn = Columns.Add("AssetID", typeof(string));
                RVColumn = Columns.Add("RV", typeof(double));
                WDVColumn = Columns.Add("WDV", typeof(double));
                DDColumn = Columns.Add("DailyDep", typeof(double));
                ResidaulValueColumn = Columns.Add("ResidualValue", typeof(double));
                CapExpColumn = Columns.Add("CapitalExp", typeof(double));
                WIPColumn = Columns.Add("WIP", typeof(double));
            }

            public ValuationComponentDescriptor Component { get; private set; }

            public DataColumn AssetIDColumn { get; private set; }
            public DataColumn RVColumn { get; private set; }
            public DataColumn WDVColumn { get; private set; }
            public DataColumn DDColumn { get; private set; }
            public DataColumn ResidaulValueColumn { get; private set; }
            public DataColumn CapExpColumn { get; private set; }
            public DataColumn WIPColumn { get; private set; }
        }
    }
}
