/*
 * Defines the import container for MDList data, keyed on a "uniqueID" column, which marks asset
 * and parent-label columns as required and hands out keys for new rows. At construction it sets
 * column flags and categories, then builds a nested Rules object that attaches row validators to
 * the key column, to each contact column and, when present, to the valuation-matrix column. The
 * validators check the key against the database, check contact names through the contact locator,
 * and check valuation codes through the pattern manager. Each failure is added to the shared
 * ValidationResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using MyData.Components.AssetRegister.DataExchange;
using MyData.Components.Component;
using MyData.Components.Contact;
using MyData.Metadata;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Data;

namespace MyData.Components.MDList.DataExchange
{
    public class DataContainer : XmlFormDataContainer
    {
        // FIELDS
        private readonly Rules rules;
        private int newKey = -1;

        public DataContainer(IMetadata metadata, DataProvider dataProvider, bool populateWithData, IDatabaseService objectFactory)
            : base(metadata, "uniqueID", dataProvider, populateWithData, objectFactory)
        {
            // Required columns get both IsRequired and no empty values, so a blank assetID or
            // parentLabel fails validation.
            setRequiredColumns("assetID");

            setRequiredColumns("parentLabel");
            // Only the category is set for uniqueID, not IsRequired or AllowEmpty, so an empty key
            // stays allowed and stands for a new record.
            this[this.TableName]["uniqueID"].Category = "Required";

            // ADO.NET lets a column's DataType change only before it holds data, so the switch to
            // string is limited to an empty table; text keys are then parsed in checkUniqueId.
            if (MainTable.Rows.Count == 0)
            {
                MainTable.Columns["uniqueID"].DataType = typeof (string);
            }
            // Rules is built last, after the key column's type is settled, because it reads
            // MainTable columns to attach validators.
            rules = new Rules(this, metadata.DataMetadata, IDatabaseService);
        }

        // ------------
        private void setRequiredColumns(string columnName)
        {
            // Three separate flags are written through the same column accessor; all must be set
            // for a column to be fully required.
            this[TableName][columnName].IsRequired = true;
            this[TableName][columnName].AllowEmpty = false;

            this[TableName][columnName].Category = "Required";
        }

        // -------------
        protected override void setColumnCategories()
        {
            // Internal fields are skipped, so they keep whatever category they had.
            foreach (IFieldItem field in this.Metadata.DataMetadata.Fields.Where(field => !field.IsInternal))
            {
                this[TableName][field.RefName].Category = "Optional";
            }
        }

        //---------------
        public override object GetNextKey()
        {
            // Post-decrement yields -1, then -2, -3, and so on per container, so generated keys
            // stay negative and never repeat within one instance.
            return newKey--;
        }

        // -------------
        // CLASS: Rules
        // -------------
        private class Rules
        {
            // FIELDS
            private static readonly ILog logger = LogManager.GetLogger(typeof(AssetRegister.DataExchange.AssetParentForm.AssetDataContainer));
            private readonly DataContainer dataContainer;
            private readonly IDatabaseService IDatabaseService;
            /// <summary>
            /// Ids found here count as existing without a database query.
            /// </summary>
            private readonly HashSet<int> cache = new HashSet<int>();
            // ------------
            public Rules(DataContainer dataContainer, IDataMetadata dataMetadata, IDatabaseService IDatabaseService)
            {
                this.dataContainer = dataContainer;
                this.IDatabaseService = IDatabaseService;

                DataColumn keyColumn = dataContainer.MainTable.Columns["uniqueID"];
                // The key rule is attached unconditionally, so MainTable must have a "uniqueID"
                // column.
                addRule(keyColumn, checkUniqueId);


                // Contact rules are registered before the early return below, so they apply
                // whether or not a valuation column exists.
                foreach (var field in dataContainer.ContactFields)
                {
                    DataColumn contactColumn = dataContainer.MainTable.Columns[field.Key];
                    addRule(contactColumn, checkContact);
                }

                // The valuation-matrix column is optional; any rule added after this return would
                // be skipped for tables that lack it.
                if (!dataContainer.MainTable.Columns.Contains("predictedValuationMatrix"))
                    return;

                DataColumn valuationPatternColumn = dataContainer.MainTable.Columns["predictedValuationMatrix"];
                addRule(valuationPatternColumn, CheckValuationPattern);
            }

            // ------------
            private void addRule(DataColumn column, RowValidationDelegate validator)
            {
                // The validator is kept in the column's extended properties under
                // "ValidationRule", replacing any validator already stored there.
                column.ExtendedProperties["ValidationRule"] = validator;
            }

            // ------------
            private void checkUniqueId(IRow row, IColumn keyColumn, ValidationResults results)
            {
                object value = row[keyColumn];
                // An empty key means a new record, so no checks run.
                if (keyColumn.IsEmpty(value)) return;

                int id;
                // A key such as "abc" fails parsing; the early return leaves one message per row
                // instead of follow-up database errors.
                if (!int.TryParse(value.ToString(), out id))
                {
                    string message = string.Format("{0} must be a number. Set to empty for new record.", keyColumn.DisplayName);
                    var result = new ValidationResult(message, row, keyColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                // Existence is checked before updatability, so a missing id gets the "does not
                // exist" message rather than the Capital Works one.
                if (!checkKeyExists(id))
                {
                    string message = string.Format("Record with value '{0}' does not exist. Set to empty for new record.", id);
                    var result = new ValidationResult(message, row, keyColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    return;
                }

                if (!checkUpdatble(id))
                {
                    string message = string.Format("Record with Treatment ID : '{0}' already applied to Capital Works.", id);
                    var result = new ValidationResult(message, row, keyColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                    
                }
            }           
            // ------------
            private void checkContact(IRow row, IColumn contactColumn, ValidationResults results)
            {
                var value = row[contactColumn];
                if (contactColumn.IsEmpty(value)) return;

                // Contacts are matched by name through the locator singleton; a null result means
                // no contact with that name was found.
                var contactRecord = MyDataContactLocator.Instance.FindRecordByContactName(value.ToString());
                if (contactRecord == null) {
                    string message = string.Format("Contact '{0}' does not exist.", value);
                    var result = new ValidationResult(message, row, contactColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }

            //---------
            private bool checkKeyExists(int id)
            {
                // A cache hit returns true before any connection is opened.
                if (cache.Contains(id)) return true;

                using (var connection = IDatabaseService.CreateConnection()) {
                    connection.Open();
                    using (var command = connection.CreateCommand()) {
                        try {
                            command.CommandText = string.Format("SELECT {0} FROM {1} WHERE {0} = {2}", "uniqueID", dataContainer.MainTable.TableName, id);
                            // ExecuteScalar returns null when no row matches, which yields false.
                            var result = command.ExecuteScalar();
                            if (result == null)
                                return false;
                            return true;
                        }
                        catch (Exception) {
                            // Any query error is treated as a missing record, so the caller
                            // reports "does not exist".
                            return false;
                        }
                    }
                }
            }

            //---------
            private bool checkUpdatble(int id)
            {
                //Always updatable except treatments table
                if ("Treatments" != dataContainer.MainTable.TableName) return true;

                // Only the Treatments table reaches this query; the row counts as updatable only
                // if triggeredByCapWorks is '0' or null.
                using (var connection = IDatabaseService.CreateConnection()) {
                    connection.Open();
                    using (var command = connection.CreateCommand()) {
                        try {
                            command.CommandText = string.Format("SELECT {0} FROM {1} WHERE {0} = {2} AND (triggeredByCapWorks = '0' OR triggeredByCapWorks is null)", "uniqueID", dataContainer.MainTable.TableName, id);
                            var result = command.ExecuteScalar();
                            if (result == null)
                                return false;
                            return true;
                        }
                        catch (Exception) {
                            // A failed query is treated as not updatable, so the Capital Works
                            // message is reported.
                            return false;
                        }
                    }
                }
            }

            // ------------
            private static void CheckValuationPattern(IRow row, IColumn valuationPatternColumn, ValidationResults results)
            {
                // The raw cell value is passed as is, so null and empty string lead to different
                // outcomes in checkPatternCode.
                if (!checkPatternCode(row[valuationPatternColumn]))
                {
                    var result = new ValidationResult("Invalid valuation matrix code.", row, valuationPatternColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }
            
            // ------------
            // STATIC METHODS
            private static bool checkPatternCode(object patternCode)
            {
                // A null value passes without a lookup.
                if (patternCode == null)
                    return true;

                IValuationPattern valuationPattern = null;
                // An empty string is only logged and leaves valuationPattern null, so it fails and
                // the row gets "Invalid valuation matrix code".
                if (string.IsNullOrEmpty(patternCode.ToString()))
                {
                    string message = string.Format("Valuation matrix is empty");
                    logger.Debug(message);
                }
                else
                {
                    // A non-empty code is valid only if the pattern manager returns a pattern for
                    // it.
                    valuationPattern = ValuationPatternManager.Manager.GetValuationPattern(patternCode.ToString());
                }                
                return (valuationPattern != null);
            }
        }
    }
}
