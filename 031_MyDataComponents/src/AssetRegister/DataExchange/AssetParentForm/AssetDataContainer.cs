/*
 * Decides which asset rows of one category take part in a form data exchange and sets up
 * per-column validation for them. The constructor reads every asset's assetID and invisible flag
 * once into a dictionary, and ShouldExchange uses that dictionary to skip hidden assets and record
 * them in a list that GetIgnoredRows hands back. A nested Rules object stores validator delegates
 * in DataColumn.ExtendedProperties under "ValidationRule" for the assetID column and for each
 * valuation pattern column. GetNextKey either hands out placeholder keys for new rows or returns
 * DBNull, depending on the generation flag given at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange;
using Cysalix.Controls.DataExchange.DataContainer;
using Cysalix.Data;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.DataExchange.AssetParentForm
{
    public class AssetDataContainer : XmlFormDataContainer, IAssetDataContainer
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetDataContainer));
        /// <summary>
        /// Maps assetID to its invisible flag, loaded once when the container is built.
        /// </summary>
        private readonly Dictionary<object, bool> isInvisibleDictionary;
        private readonly Rules rules;
        /// <summary>
        /// Static, so every container instance shares it. Rules writes it and the validation
        /// messages read it.
        /// </summary>
        private static string _valuationComponentName = string.Empty;
        private readonly bool isAssetIdGenerationOn;
        /// <summary>
        /// Stays null until the first ShouldExchange call, so GetIgnoredRows returns null before
        /// any row is checked.
        /// </summary>
        private List<IRow> ignoredRows;

        /// <summary>
        /// Next placeholder number. It starts at -1 and only counts down, so placeholder keys stay
        /// negative.
        /// </summary>
        private int count = -1;

        public AssetDataContainer(IAssetCategoryMetadata metadata, AssetParentFormDataProvider dataProvider, bool populateData, IDatabaseService objectFactory, bool isAssetIdGenerationOn) : base(metadata, "assetID", dataProvider, populateData, objectFactory)
        {
            // The dictionary is built before Rules is created, and both are ready before any row
            // is checked or validated.
            isInvisibleDictionary = initInvisibleDictionary(metadata.DataMetadata.TableName);
            var valuationComponentDescriptors = metadata.ValuationOutputs;

            rules = new Rules(this, valuationComponentDescriptors);
            this.isAssetIdGenerationOn = isAssetIdGenerationOn;
        }

        protected override void setColumnCategories()
        {
            // Each field that is not internal gets the tag of its tab as its column category. A
            // field listed under several tabs ends up with the last tag visited.
            var tags = Metadata.DataMetadata.GetAllTabTags();
            foreach (var tag in tags)
            {
                var tabFields = Metadata.DataMetadata.GetTabFieldItem(tag);
                foreach (var fieldItem in tabFields.Where(fieldItem => !fieldItem.IsInternal))
                    this[TableName][fieldItem.RefName].Category = tag;
            }
        }

        /// <summary>
        /// This method creates a local dictionary of asset id and invisible to improve the performance of ShouldExchange method.
        /// This will avoid unnecessary calls to database as this method gets called for each asset and ShouldExchange will get called each time rather
        /// than only getting hit when the asset is visible.
        /// </summary>
        private Dictionary<object, bool> initInvisibleDictionary(string assetCategoryTableName)
        {
            var dictionary = new Dictionary<object, bool>();
            // The table holds only the two columns to read, so the helper fills just assetID and
            // invisible for the category table.
            var table = new DataTable(assetCategoryTableName);
            table.Columns.AddRange(new[]
                {
                    new DataColumn("assetID"),
                    new DataColumn("invisible", typeof (bool)),
                });

            using (var helper = CysalixDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(table, IDatabaseService))
                helper.FillDataTable();

            foreach (DataRow dataRow in table.Rows)
            {
                var isInvisible = false;
                var isInvisibleValue = dataRow["invisible"];
                // A null or DBNull flag counts as visible (false).
                if (isInvisibleValue != null && isInvisibleValue != DBNull.Value)
                    isInvisible = (bool)isInvisibleValue;
                // Add throws if the fetched rows hold the same assetID twice.
                dictionary.Add(dataRow["assetID"], isInvisible);
            }
            table.Dispose();
            return dictionary;
        }

        public List<IRow> GetIgnoredRows()
        {
            return ignoredRows;
        }

        public string GetKeyColumn()
        {
            return "assetID";
        }

        public override bool ShouldExchange(IRow row)
        {
            // The list is never cleared here, so ignored rows pile up across every call on this
            // instance.
            if (ignoredRows == null)
                ignoredRows = new List<IRow>();

            // Invisible rows are recorded and excluded before the base check runs. All other rows
            // go on to the base decision.
            if (isRowInvisible(row))
            {
                ignoredRows.Add(row);
                return false;
            }

            return base.ShouldExchange(row);
        }

        private bool isRowInvisible(IRow row)
        {
            var column = row.Owner["assetID"];
            var key = row.GetValue(column);
            // Rows with an empty key, or a key not found in the database snapshot (such as newly
            // added rows), are treated as visible.
            if (column.IsEmpty(key) || !isInvisibleDictionary.ContainsKey(key)) return false;

            return isInvisibleDictionary[key];
        }

        public override object GetNextKey()
        {
            if (isAssetIdGenerationOn)
            {
                // Example: the first call gives "-1 - To Be Generated" followed by the padding
                // spaces, and the second gives "-2 - ...". IsGeneratedKey recognises these keys by
                // the padded marker text.
                string nextId = string.Format("{0} - {1}", count, "To Be Generated      ");
                count--;
                return nextId;
            }
            return DBNull.Value;
        }

        internal static bool IsGeneratedKey(string key)
        {
            // Matches only when the marker includes its trailing spaces, exactly as GetNextKey
            // writes it.
            return key.Contains("To Be Generated      ");
        }

        private class Rules
        {
            private readonly AssetDataContainer _dataContainer;
            private static string assetIDColumnName = "assetID";

            public Rules(AssetDataContainer dataContainer, IEnumerable<ValuationComponentDescriptor> outputs)
            {
                _dataContainer = dataContainer;
                foreach (var valuationComponentDescriptor in outputs)
                {
                    // A pattern column is given a rule only if the main table has a column with
                    // that name. Descriptors whose pattern is absent are skipped.
                    if (!dataContainer.MainTable.Columns.Contains(valuationComponentDescriptor.Pattern)) continue;

                    // Each matching descriptor overwrites the shared name, so once the loop ends
                    // it holds the name from the last matching descriptor.
                    _valuationComponentName = !string.IsNullOrEmpty(valuationComponentDescriptor.ComponentName) ? valuationComponentDescriptor.ComponentName : string.Empty;
                    var patternColumn = dataContainer.MainTable.Columns[valuationComponentDescriptor.Pattern];
                    addRule(patternColumn, checkValuationPattern);

                }

                var assetIdColumn = dataContainer.MainTable.Columns[assetIDColumnName];
                // The assetID column always gets the id validator, whatever the valuation outputs
                // are.
                addRule(assetIdColumn, assetIdValidator);
            }

            private void addRule(DataColumn column, RowValidationDelegate validator)
            {
                // The validator is stored as a delegate in the column's extended properties under
                // "ValidationRule". A second call on the same column replaces the earlier
                // delegate.
                column.ExtendedProperties["ValidationRule"] = validator;
            }

            private void checkValuationPattern(IRow row, IColumn valuationPatternColumn, ValidationResults results)
            {
                if (!checkPatternCode(row[valuationPatternColumn]))
                {
                    // The message names the component only when the shared component name is not
                    // empty.
                    var message = !string.IsNullOrEmpty(_valuationComponentName) ? string.Format("Invalid valuation matrix code for component: {0}", _valuationComponentName) : string.Format("Invalid valuation matrix code.");
                    var result = new ValidationResult(message, row, valuationPatternColumn.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }

            private void assetIdValidator(IRow row, IColumn column, ValidationResults results)
            {
                // An empty or whitespace assetID is an error only when id generation is off. When
                // it is on, keys come from GetNextKey.
                if (!_dataContainer.isAssetIdGenerationOn && string.IsNullOrWhiteSpace((string)row[column]))
                {
                    var message = "assetID cannot be empty";
                    var result = new ValidationResult(message, row, column.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }

            private static bool checkPatternCode(object patternCode)
            {
                // A null cell passes. An empty string, and DBNull (whose ToString is empty), is
                // logged and then fails, because no pattern is looked up.
                if (patternCode == null)
                    return true;

                IValuationPattern valuationPattern = null;
                if (string.IsNullOrEmpty(patternCode.ToString()))
                {
                    var message = !string.IsNullOrEmpty(_valuationComponentName) ? string.Format("Valuation matrix is empty for component: {0}", _valuationComponentName) : string.Format("Valuation matrix is empty");
                    logger.Debug(message);
                }
                else
                {
                    valuationPattern = ValuationPatternManager.Manager.GetValuationPattern(patternCode.ToString());
                }

                // Any non-empty code is valid only if ValuationPatternManager finds a pattern for
                // it.
                return (valuationPattern != null);
            }
        }
    }
}
