using Cysalix.DataExchange.Core;
using MyData.Components.AssetDisposal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Data;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.BulkAssetIDChange.DataExchange
{
    /// <summary>
    /// 
    /// </summary>
    internal class DataContainer : Cysalix.DataExchange.Core.IDataContainer
    {
        /// <summary>
        /// Tables cannot be added dynamically; AllowCreateTable reports this same value and it is
        /// passed to the helper in the constructor.
        /// </summary>
        private const bool _allowCreateTable = false;
        private readonly BulkAssetIdChangeDataSet _data;
        private readonly Cysalix.DataExchange.Core.DataContainer _helper;
        private readonly Rules _rules;
        protected static IDatabaseService DatabaseService;

        /// <summary>
        /// Instantiates the <see cref="DataContainer"/>.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="databaseService"></param>
        public DataContainer(BulkAssetIdChangeDataSet data, IDatabaseService databaseService)
        {
            // The order below matters: columns and required flags are set up before Rules is
            // built, and AddRules runs last so every column of the table gets its rule or null.
            _data = data;
            // DatabaseService is static, so each new instance replaces the value seen by every
            // other instance.
            DatabaseService = databaseService;
            // The helper wraps the same data set under the domain name "BulkAssetIDChange" and
            // does the table lookup and validation this class passes on to it.
            _helper = new Cysalix.DataExchange.Core.DataContainer(data, _allowCreateTable, "BulkAssetIDChange");
            data.BulkAssetIDChange.ExtendedProperties["ColumnDescription"] = "Fields";
            data.BulkAssetIDChange.ExtendedProperties["DisplayName"] = "Assets to be deleted";
            SetupColumns();
            _rules = new Rules(this);
            AddRules();
        }
        /// <summary>
        /// Setups the columns.
        /// </summary>
        private void SetupColumns()
        {
            // Only these three columns become required; every other column stays in the "Optional"
            // category set by the loop below.
            string[] requiredColumn = new String[]{
                this.Data.BulkAssetIDChange.OldAssetIdColumn.ColumnName,
                this.Data.BulkAssetIDChange.NewAssetIdColumn.ColumnName,
                this.Data.BulkAssetIDChange.AssetCategoryLabelColumn.ColumnName
            };

            //By default, all the columns are optional
            foreach (IColumn column in MainTable.Columns)
            {
                // Every column is reset to optional first, so a column becomes required only
                // through SetRequired.
                column.Category = "Optional";
            }

            //Update required columns
            foreach (string columnName in requiredColumn)
            {
                // SetRequired looks the column up through MainTable, so each name here must match
                // a column name of the BulkAssetIDChange table.
                SetRequired(columnName);
            }

        }
        /// <summary>
        /// Sets the required.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        private void SetRequired(string columnName)
        {
            // Required also means not empty, so a blank cell fails even when the column is mapped.
            MainTable[columnName].IsRequired = true;
            MainTable[columnName].AllowEmpty = false;
            MainTable[columnName].Category = "Required";
        }
        /// <summary>
        /// Assign the rules to their respective data columns.
        /// </summary>
        private void AddRules()
        {
            foreach (DataColumn column in _data.BulkAssetIDChange.Columns)
            {
                // Columns without a rule get null stored here, because the Rules indexer returns
                // null for any column it does not hold.
                column.ExtendedProperties["ValidationRule"] = _rules[column];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public BulkAssetIdChangeDataSet Data
        {
            get { return _data; }
        }
        /// <summary>
        /// Gets the main table.
        /// </summary>
        /// <value>The main table.</value>
        public ITable MainTable
        {
            // The table is looked up by its data set table name through the helper, so it is
            // always the helper's wrapper, not a new table.
            get { return this[_data.BulkAssetIDChange.TableName]; }
        }
        /// <summary>
        /// Gets the name of the domain.
        /// </summary>
        /// <value>The name of the domain.</value>
        public string DomainName
        {
            get { return "BulkAssetIDChange"; }
        }
        /// <summary>
        /// Gets the table description.
        /// </summary>
        /// <value>The table description.</value>
        public string TableDescription
        {
            get { return "Disposal Tables"; }
        }
        /// <summary>
        /// Gets the tables.
        /// </summary>
        /// <value>The tables.</value>
        public IEnumerable<ITable> Tables
        {
            get { return _helper.Tables; }
        }
        /// <summary>
        /// Gets the <see cref="ITable"/> with the specified table name.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public ITable this[string tableName]
        {
            get { return _helper[tableName]; }
        }
        /// <summary>
        /// Gets a value indicating whether this <see cref="IDataContainer"/> allow dynamic creation of new <see cref="ITable"/>(s).
        /// </summary>
        /// <value><c>true</c> if allow create table; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// This would have been false for a stored <see cref="IDataContainer">DataContainer</see>.
        /// </remarks>
        public bool AllowCreateTable
        {
            get { return _allowCreateTable; }
        }
        /// <summary>
        /// Adds the new table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public ITable AddNewTable(string tableName)
        {
            return _helper.AddNewTable(tableName);
        }
        /// <summary>
        /// Removes the table.
        /// </summary>
        /// <param name="table">The table.</param>
        public void RemoveTable(ITable table)
        {
            _helper.RemoveTable(table);
        }
        /// <summary>
        /// Determines whether [contains] [the specified table].
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified table]; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsTable(ITable table)
        {
            return _helper.ContainsTable(table);
        }
        /// <summary>
        /// Validate the metadata.
        /// </summary>
        /// <returns></returns>
        public ValidationResults MetadataValidation()
        {
            return _helper.MetadataValidation();
        }
        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public ValidationResults Validate()
        {
            return _helper.Validate();
        }
        /// <summary>
        /// Occurs when [table added].
        /// </summary>
        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableAdded;
        /// <summary>
        /// Occurs when [table removed].
        /// </summary>
        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableRemoved;
        /// <summary>
        /// 
        /// </summary>
        private class Rules
        {
            /// <summary>
            /// 
            /// </summary>
            private readonly DataContainer _dataContainer;
            /// <summary>
            /// 
            /// </summary>
            private readonly Dictionary<DataColumn, RowValidationDelegate> _rules = new Dictionary<DataColumn, RowValidationDelegate>();
            /// <summary>
            /// Initializes a new instance of the <see cref="Rules"/> class.
            /// For validating bulk records (global).
            /// </summary>
            /// <param name="dataContainer">The data container.</param>
            public Rules(DataContainer dataContainer)
            {
                _dataContainer = dataContainer;
                // Each rule is keyed by its DataColumn instance, so only these three columns of
                // this data set get a delegate.
                _rules.Add(dataContainer.Data.BulkAssetIDChange.AssetCategoryLabelColumn, ValidateAssetCategoryColumn);
                _rules.Add(dataContainer.Data.BulkAssetIDChange.OldAssetIdColumn, ValidateOldAssetIdColumn);
                _rules.Add(dataContainer.Data.BulkAssetIDChange.NewAssetIdColumn, ValidateNewAssetIdColumn);
            }
            /// <summary>
            /// Gets the <see cref="RowValidationDelegate"/> with the specified data column.
            /// </summary>
            /// <value></value>
            public RowValidationDelegate this[DataColumn dataColumn]
            {
                get
                {
                    // Returns null instead of throwing for a column with no rule.
                    return _rules.ContainsKey(dataColumn) ? _rules[dataColumn] : null;
                }
            }
            /// <summary>
            /// Validates the new asset id column.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <param name="assetIdColumn">The asset id column.</param>
            /// <param name="results">The results.</param>
            private void ValidateNewAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
            {
                if (assetIdColumn.IsEmpty(row[assetIdColumn]))
                {
                    string msg = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                // The new ID is looked up in the category given on the same row, so an unknown
                // category makes AssetIdExists false and AssetAlreadyDisposed true, and the row
                // then fails with the disposed message.
                string newAssetId = GetNewAssetId(row);
                string assetCategoryLabel = GetAssetCategoryLabel(row);

                //Asset id exists
                if (AssetIdExists(newAssetId, assetCategoryLabel))
                {
                    string msg = string.Format("New asset id already exists.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                //Asset already disposed
                if (AssetAlreadyDisposed(newAssetId, assetCategoryLabel))
                {
                    string msg = string.Format("New asset id already exists with a disposed asset.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                //Already exist in the records
                if (_dataContainer.Data.BulkAssetIDChange.HasDuplicates(assetCategoryLabel, newAssetId, _dataContainer.Data.BulkAssetIDChange.NewAssetIdColumn))
                {
                    string msg = string.Format("Asset already in list.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }
            }
            /// <summary>
            /// Validates the old asset id column.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <param name="assetIdColumn">The asset id column.</param>
            /// <param name="results">The results.</param>
            private void ValidateOldAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
            {
                if (assetIdColumn.IsEmpty(row[assetIdColumn]))
                {
                    string msg = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }



                // An unknown category makes AssetIdExists return false here, so the row gets "No
                // matching asset" and the disposed check is not reached.
                string oldAssetId = GetOldAssetId(row);
                string assetCategoryLabel = GetAssetCategoryLabel(row);

                //Asset exists
                if (!AssetIdExists(oldAssetId, assetCategoryLabel))
                {
                    string msg = string.Format("No matching asset.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                //Asset already disposed
                if (AssetAlreadyDisposed(oldAssetId, assetCategoryLabel))
                {
                    string msg = string.Format("Asset already disposed.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                //Already exist in the records
                if (AssetIdAlreadyExistInList(row))
                {
                    string msg = string.Format("Asset already in list.");
                    ValidationResult result = new ValidationResult(msg, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }
            }
            /// <summary>
            /// Validates the asset category column.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <param name="categoryLabelColumn">The category label column.</param>
            /// <param name="results">The results.</param>
            private void ValidateAssetCategoryColumn(IRow row, IColumn categoryLabelColumn, ValidationResults results)
            {
                if (categoryLabelColumn.IsEmpty(row[categoryLabelColumn]))
                {
                    string msg = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(msg, row, categoryLabelColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                // Reached only when the cell is not empty; any label that GetCategory cannot
                // resolve is reported as not matching.
                string categoryLabel = row.GetValue<string>(categoryLabelColumn);

                //Label exists
                if (!CategoryLabelExists(categoryLabel))
                {
                    string msg = string.Format("No matching asset category.");
                    ValidationResult result = new ValidationResult(msg, row, categoryLabelColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }

            /// <summary>
            /// Determines whether the asset id exists in the category.
            /// </summary>
            /// <param name="assetId">The asset id.</param>
            /// <param name="categoryLabel">The category label.</param>
            /// <returns>
            /// 	<c>true</c> if the asset id exists; otherwise, <c>false</c>.
            /// </returns>
            private bool AssetIdExists(string assetId, string categoryLabel)
            {
                IAssetCategoryMetadata meta = _dataContainer.Data.GetCategory(categoryLabel);

                // An unknown category counts as no such asset.
                if (meta == null)
                    return false;

                string tableName = _dataContainer.Data.GetCategory(categoryLabel).DataMetadata.TableName;

                // A null result from the ID store means no asset has this ID in the category's
                // table.
                object assetRegisterAssetId = _dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);

                return assetRegisterAssetId != null;
            }

            /// <summary>
            /// Assets is already disposed.
            /// </summary>
            /// <param name="assetId">The asset id.</param>
            /// <param name="categoryLabel">The category label.</param>
            /// <returns>
            /// 	<c>true</c> if [is asset already disposed] [the specified asset identifier]; otherwise, <c>false</c>.
            /// </returns>
            private bool AssetAlreadyDisposed(string assetId, string categoryLabel)
            {
                IAssetCategoryMetadata meta = _dataContainer.Data.GetCategory(categoryLabel);

                // An unknown category is treated as disposed, the opposite default to
                // AssetIdExists.
                if (meta == null)
                    return true;

                string tableName = meta.DataMetadata.TableName;

                object assetRegisterAssetId = _dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);

                // The stored unique ID is cast to int, so the store must return a boxed int for
                // any asset it finds.
                return assetRegisterAssetId != null && AssetDisposalManager.IsAssetDisposed(tableName, (int)assetRegisterAssetId, null);
            }


            /// <summary>
            /// Assets already exist in list.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <returns>
            /// 	<c>true</c> if the asset appears more than once in the list; otherwise, <c>false</c>.
            /// </returns>
            private bool AssetIdAlreadyExistInList(IRow row)
            {
                var assetId = GetOldAssetId(row);
                var categoryLabel = GetAssetCategoryLabel(row);
                // Checks the whole BulkAssetIDChange table for the pair of category and old ID, so
                // every row that shares the pair is flagged, not only the later ones.
                return _dataContainer.Data.BulkAssetIDChange.HasDuplicates(categoryLabel, assetId);
            }


            /// <summary>
            /// Asset category exists.
            /// </summary>
            /// <param name="categoryLabel">The category label.</param>
            /// <returns>
            /// 	<c>true</c> if [asset category exists] [the specified category label]; otherwise, <c>false</c>.
            /// </returns>
            private bool CategoryLabelExists(string categoryLabel)
            {
                IAssetCategoryMetadata meta = _dataContainer.Data.GetCategory(categoryLabel);
                return meta != null;
            }

            /// <summary>
            /// Gets the asset id.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <returns></returns>
            private string GetOldAssetId(IRow row)
            {
                // The column is found by name in the row's owning table, so the data set column
                // name must match the imported column name.
                return row.GetValue<string>(row.Owner[_dataContainer.Data.BulkAssetIDChange.OldAssetIdColumn.ColumnName]);
            }
            /// <summary>
            /// Gets the asset id.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <returns></returns>
            private string GetNewAssetId(IRow row)
            {
                return row.GetValue<string>(row.Owner[_dataContainer.Data.BulkAssetIDChange.NewAssetIdColumn.ColumnName]);
            }
            /// <summary>
            /// Gets the category label.
            /// </summary>
            /// <param name="row">The row.</param>
            /// <returns></returns>
            private string GetAssetCategoryLabel(IRow row)
            {
                return row.GetValue<string>(row.Owner[_dataContainer.Data.BulkAssetIDChange.AssetCategoryLabelColumn.ColumnName]);
            }
        }
    }
}
