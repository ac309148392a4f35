/*
 * Wraps the bulk-delete data set as a data-exchange container whose main table lists assets to
 * dispose of, and passes table access and validation on to a
 * Cysalix.DataExchange.Core.DataContainer helper. The constructor labels the table, marks every
 * column optional and then four of them required. It then attaches a row rule from the nested
 * Rules class to each column's ExtendedProperties under "ValidationRule". Those rules check for
 * empty values, look values up in the data set's categories and id store, check disposal state,
 * duplicates within the list and the current financial year, and finally call an external
 * asset-delete validation service over a new database connection.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;
using Cysalix.DataExchange.Core;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;

namespace MyData.Core.BulkDelete.DataExchange
{
    internal class DataContainer : IDataContainer
    {
        /// <summary>
        /// Returned by AllowCreateTable, so callers are told that new tables cannot be created;
        /// AddNewTable still passes straight to the helper.
        /// </summary>
        private const bool ALLOW_CREATE_TABLE = false;

        private readonly BulkDeleteDataSet data;
        /// <summary>
        /// Does the real work for the IDataContainer members; it is built over the same data set
        /// with the domain name "BulkDelete".
        /// </summary>
        private readonly Cysalix.DataExchange.Core.DataContainer helper;
        private readonly Rules rules;

        /// <summary>
        /// These services are static, so each new DataContainer overwrites the ones that every
        /// instance's Rules use when validating asset ids.
        /// </summary>
        protected static MyData.Components.Services.IAssetDeleteValidationService AssetDeleteValidationService;
        protected static Cysalix.Data.Database.IDatabaseService DatabaseService;

        /// <summary>
        /// The order matters: data must be set before Rules reads Data, the helper must exist
        /// before setupColumns reaches columns through MainTable, and the rules must be built
        /// before addRules looks them up.
        /// </summary>
        public DataContainer(BulkDeleteDataSet data, Cysalix.Data.Database.IDatabaseService databaseService, MyData.Components.Services.IAssetDeleteValidationService assetDeleteValidationService)
        {
            this.data = data;
            DatabaseService = databaseService;
            AssetDeleteValidationService = assetDeleteValidationService;

            helper = new Cysalix.DataExchange.Core.DataContainer(data, false, DomainName);

            data.BulkDeleteAsset.ExtendedProperties["ColumnDescription"] = "Fields";
            data.BulkDeleteAsset.ExtendedProperties["DisplayName"] = "Assets to be deleted";

            setupColumns();
            rules = new Rules(this);
            addRules();
        }

        /// <summary>
        /// Every column is first marked Optional and only then are the four listed columns
        /// promoted; running the loops the other way round would leave all columns Optional.
        /// </summary>
        private void setupColumns()
        {
            string[] requiredColumnNames = new string[] { Data.BulkDeleteAsset.AssetIdColumn.ColumnName, Data.BulkDeleteAsset.AssetCategoryLabelColumn.ColumnName, Data.BulkDeleteAsset.DisposalDateColumn.ColumnName, Data.BulkDeleteAsset.CommentsColumn.ColumnName };

            foreach (Cysalix.DataExchange.Core.IColumn column in this.MainTable.Columns)
            {
                column.Category = "Optional";
            }

            foreach (string columnName in requiredColumnNames)
            {
                setRequired(columnName);
            }
        }

        /// <summary>
        /// Sets IsRequired, disallows empty values and moves the column to the Required category;
        /// the name must exist in MainTable.
        /// </summary>
        private void setRequired(string columnName)
        {
            MainTable[columnName].IsRequired = true;
            MainTable[columnName].AllowEmpty = false;
            MainTable[columnName].Category = "Required";
        }

        /// <summary>
        /// Columns without an entry in Rules, such as the comments column, get null stored under
        /// "ValidationRule".
        /// </summary>
        private void addRules()
        {
            foreach (DataColumn column in data.BulkDeleteAsset.Columns)
            {
                column.ExtendedProperties["ValidationRule"] = rules[column];
            }
        }

        #region Properties

        public BulkDeleteDataSet Data
        {
            get { return data; }
        }

        /// <summary>
        /// Looks up the bulk-delete asset table through the helper by its table name.
        /// </summary>
        public ITable MainTable
        {
            get { return this[data.BulkDeleteAsset.TableName]; }
        }

        #endregion

        #region IDataContainer Members

        public string DomainName
        {
            get { return "BulkDelete"; }
        }


        public string TableDescription {
            get { return "Disposal Tables"; } 
        }

        public IEnumerable<ITable> Tables
        {
            get { return helper.Tables; }
        }

        public ITable this[string tableName]
        {
            get { return helper[tableName]; } 
        }

        public bool AllowCreateTable
        {
            get { return ALLOW_CREATE_TABLE; }
        }

        public ITable AddNewTable(string tableName)
        {
            return helper.AddNewTable(tableName);
        }

        public void RemoveTable(ITable table)
        {
            helper.RemoveTable(table);
        }

        public bool ContainsTable(ITable table)
        {
            return helper.ContainsTable(table);
        }

        public ValidationResults MetadataValidation()
        {
            return helper.MetadataValidation();
        }

        #endregion

        #region IValidatable Members

        public ValidationResults Validate()
        {
            return helper.Validate();
        }

        #endregion

        #region Event

        public event EventHandler<EventArgs<ITable>> TableAdded;
        public event EventHandler<EventArgs<ITable>> TableRemoved;

        #endregion

        #region Rules

        /// <summary>
        /// Maps three data columns to row-validation methods; each method reports problems by
        /// adding ValidationResult entries tagged with the row and the column's field name, not by
        /// throwing.
        /// </summary>
        private class Rules
        {
            private readonly Dictionary<DataColumn, RowValidationDelegate> rules =
                new Dictionary<DataColumn, RowValidationDelegate>();
            private readonly DataContainer dataContainer;

            public Rules(DataContainer dataContainer)
            {
                this.dataContainer = dataContainer;

                this.rules.Add(dataContainer.Data.BulkDeleteAsset.AssetIdColumn, this.validateAssetIdColumn);
                this.rules.Add(dataContainer.Data.BulkDeleteAsset.AssetCategoryLabelColumn, this.validateAssetCategoryColumn);
                this.rules.Add(dataContainer.Data.BulkDeleteAsset.DisposalDateColumn, this.validateDisposalDate);
            }

            /// <summary>
            /// Returns null rather than throwing for a column that has no rule.
            /// </summary>
            public RowValidationDelegate this[DataColumn dataColumn]
            {
                get { return this.rules.ContainsKey(dataColumn) ? this.rules[dataColumn] : null; }
            }

            /// <summary>
            /// The checks run in a fixed order and stop at the first failure, so a row gets at most
            /// one of the built-in messages: empty, no matching asset, already disposed, already in
            /// list. Only a row that passes all four reaches the external delete validation
            /// service, and each of its messages is copied onto the asset id field.
            /// </summary>
            private void validateAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
            {
                if (assetIdColumn.IsEmpty(row[assetIdColumn]))
                {
                    string message = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);

                    results.AddResult(result);
                    return;
                }

                // Both values are read by column name from the row's owning table, so the category
                // label comes from the same row even though this rule is bound to the id column.
                string assetId = this.getAssetId(row);
                string categoryLabel = this.getAssetCategoryLabel(row);

                // An unknown category also ends up here, because assetIdExists returns false for
                // it. For example, a row whose label "X" matches no category reports "No matching
                // asset." on the id field, while the category rule separately reports "No matching
                // asset category.".
                if (!this.assetIdExists(assetId, categoryLabel))
                {
                    string message = string.Format("No matching asset.");
                    ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);

                    results.AddResult(result);
                    return;
                }

                // Reached only for an asset found in the id store, so the true results that
                // assetAlreadyDisposed gives for a missing category or id never apply at this
                // point.
                if (this.assetAlreadyDisposed(assetId, categoryLabel))
                {
                    string message = string.Format("Asset already disposed.");
                    ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);

                    results.AddResult(result);
                    return;
                }

                // Asks the table's HasDuplicates whether this category and id pair repeats in the
                // list; the message is attached to the row under test.
                if (this.assetIdAlreadyExistInList(row))
                {
                    string message = string.Format("Asset already in list.");
                    ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);

                    results.AddResult(result);
                    return;
                }

                // The existence check above ensures that the category and the unique id are both
                // found here, so the cast to int receives a value.
                string tableName = this.dataContainer.Data.GetCategory(categoryLabel).DataMetadata.TableName;
                int? uniqueId = (int?)this.dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);

                // A new connection is opened for each validated row and disposed when the service
                // returns.
                using(DbConnection connection = DatabaseService.CreateConnection())
                {
                    connection.Open();
                    var validationResults = AssetDeleteValidationService.Validate(tableName, (int)uniqueId, connection);

                    // A valid outcome adds nothing; otherwise each service message becomes a
                    // result on this row's asset id field.
                    if (validationResults.IsValid) return;

                    foreach (ValidationResult vResult in validationResults)
                    {
                        var result = new ValidationResult(vResult.Message, row, assetIdColumn.FieldName, string.Empty, null);

                        results.AddResult(result);
                    }
                }
            }

            /// <summary>
            /// Reports an empty label, or one for which Data.GetCategory finds no category; at most
            /// one result is added.
            /// </summary>
            private void validateAssetCategoryColumn(IRow row, IColumn categoryLabelColumn, ValidationResults results)
            {
                if (categoryLabelColumn.IsEmpty(row[categoryLabelColumn]))
                {
                    string message = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(message, row, categoryLabelColumn.FieldName, string.Empty, null);
                    
                    results.AddResult(result);
                    return;
                }

                string categoryLabel = row.GetValue<string>(categoryLabelColumn);

                if (!this.categoryLabelExists(categoryLabel))
                {
                    string message = string.Format("No matching asset category.");
                    ValidationResult result = new ValidationResult(message, row, categoryLabelColumn.FieldName, string.Empty, null);
                    
                    results.AddResult(result);
                }
            }

            /// <summary>
            /// Requires a non-empty date that lies within the current financial year as given by
            /// FinancialYearHelper, which is read on each call.
            /// </summary>
            private void validateDisposalDate(IRow row, IColumn disposalDateColumn, Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
            {
                object disposalDate = row.GetValue(disposalDateColumn);

                if (disposalDateColumn.IsEmpty(disposalDate))
                {
                    string message = string.Format("Can not be empty.");
                    ValidationResult result = new ValidationResult(message, row, disposalDateColumn.FieldName, string.Empty, null);

                    results.AddResult(result);
                    return;
                }

                // After the empty check the stored value is expected to be a DateTime; the cast
                // would throw for any other type.
                DateTime resultDate = (DateTime)disposalDate;
                DateTime financialYearStart =
                    Components.ValuationPeriod.FinancialYearHelper.Instance.CurrentStartDate;
                DateTime financialYearEnd =
                    Components.ValuationPeriod.FinancialYearHelper.Instance.CurrentEndDate;

                // The message embeds both boundary dates using the default DateTime formatting.
                if (!validateDisposalDate(resultDate, financialYearStart, financialYearEnd))
                {
                    string message = string.Format("Disposal date must be between '{0}' and '{1}'.",
                                                   financialYearStart, financialYearEnd);

                    results.AddResult(new ValidationResult(message, row, disposalDateColumn.FieldName, string.Empty, null));
                }
            }

            #region Helpers
            /// <summary>
            /// Resolves the category's table name and asks the id store for a unique id; a null
            /// category or a null id both give false.
            /// </summary>
            private bool assetIdExists(string assetId, string categoryLabel)
            {
				var assetCategory = this.dataContainer.Data.GetCategory(categoryLabel);
				
				if (assetCategory == null)
                {
					return false; // expects this method to accept invalid values
                }			

                string tableName = this.dataContainer.Data.GetCategory(categoryLabel).DataMetadata.TableName;
                object assetUniqueId = this.dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);

                return assetUniqueId != null;
            }

            /// <summary>
            /// Gives true for an unknown category or for an id missing from the id store, so only
            /// an asset that exists reaches AssetDisposalManager.IsAssetDisposed.
            /// </summary>
            private bool assetAlreadyDisposed(string assetId, string categoryLabel)
            {
                var assetCategory = this.dataContainer.Data.GetCategory(categoryLabel);

                if (assetCategory == null)
                {
                    return true; // expects this method to accept invalid values
                }

                string tableName = assetCategory.DataMetadata.TableName;
                object assetUniqueId = this.dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);

                if (assetUniqueId == null)
                {
                    return true; // Assume if Asset does not exist then it's disposed  
                }

                bool isDisposed = Components.AssetDisposal.AssetDisposalManager.IsAssetDisposed(tableName, (int)assetUniqueId, null);

                return isDisposed;
            }

            /// <summary>
            /// Reads the pair from the row and defers to the table's HasDuplicates; the row itself
            /// is not passed.
            /// </summary>
            private bool assetIdAlreadyExistInList(IRow row)
            {
                string assetId = this.getAssetId(row);
                string categoryLabel = this.getAssetCategoryLabel(row);

                bool result = this.dataContainer.Data.BulkDeleteAsset.HasDuplicates(categoryLabel, assetId);

                return result;
            }

            private bool categoryLabelExists(string categoryLabel)
            {
                var category = dataContainer.Data.GetCategory(categoryLabel);
                
                return (category != null);
            }

            private static bool validateDisposalDate(DateTime disposalDate, DateTime startDate, DateTime endDate)
            {
                return disposalDate.IsBetween(startDate, endDate, true, true);
            }

            /// <summary>
            /// Looks the column up on row.Owner by name, so it works for any row whose owning table
            /// uses the bulk-delete column names.
            /// </summary>
            private string getAssetId(IRow row)
            {
                string assetId = row.GetValue<string>(row.Owner[this.dataContainer.Data.BulkDeleteAsset.AssetIdColumn.ColumnName]);

                return assetId;
            }

            private string getAssetCategoryLabel(IRow row)
            {
                string categoryLabel = row.GetValue<string>(row.Owner[this.dataContainer.Data.BulkDeleteAsset.AssetCategoryLabelColumn.ColumnName]);
                return categoryLabel;
            }
            #endregion
        }

        #endregion
    }
}
