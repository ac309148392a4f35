/*
 * Builds the validation side of a bulk asset-association import: each row of the wrapped data set
 * names a parent asset and a child asset by category label and asset id. The constructor marks
 * every main-table column as required and attaches a per-column validation delegate from the
 * nested Rules class. Those delegates check emptiness, that the category and asset exist,
 * self-association and duplicates, and for the child id also look for a loop of parent links. Loop
 * detection merges the associations already stored in the database, which are read once and
 * cached, with those in the current rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using Cysalix.Common.Text;
using System.Text.RegularExpressions;

namespace MyData.Components.AssociatedAssets.DataExchange
{
    /// <summary>
    /// Table handling, metadata validation and row validation are passed to a generic helper
    /// container built over the same data set; this class adds the association rules on top.
    /// </summary>
    internal class DataContainer : IDataContainer
    {
        /// <summary>
        /// AllowCreateTable returns this constant, so callers are told no new tables may be created
        /// in this container.
        /// </summary>
        private const bool ALLOW_CREATE_TABLE = false;

        private readonly IDatabaseService _databaseService;

        private readonly AssociatedAssetsDataSet data;
        /// <summary>
        /// Built over the same data set with the domain name used by DomainName, so its table view
        /// and this class's column rules refer to the same DataColumns.
        /// </summary>
        private readonly Cysalix.DataExchange.Core.DataContainer helper;
        private readonly Rules rules;
        /// <summary>
        /// Rebuilt by buildAllRelations each time a child asset id is checked for loops, then read
        /// by Rules.IsRecursive; it stays null until the first such check.
        /// </summary>
        public string[] allRelations;
        /// <summary>
        /// Cache of relation keys read from the database; filled on the first call to
        /// RelationsInDatabase and not refreshed afterwards.
        /// </summary>
        private string[] relationsInDatabase;

        /// <summary>
        /// The order matters: setupColumns uses MainTable through the helper, and addRules reads
        /// the rules field, so Rules must exist before addRules runs.
        /// </summary>
        public DataContainer(AssociatedAssetsDataSet data, IDatabaseService databaseService)
        {
            this.data = data;
            _databaseService = databaseService;
            helper = new Cysalix.DataExchange.Core.DataContainer(data, false, "AssociatedAssets");

            setupColumns();
            rules = new Rules(this);
            addRules();
        }

        /// <summary>
        /// Loads every stored association once and turns each into a key of the form
        /// parent-key-&gt;child-key, for example "Pumps12-&gt;Valves7"; later calls return the same
        /// array without touching the database.
        /// </summary>
        public string[] RelationsInDatabase()
        {
            if (relationsInDatabase != null) return relationsInDatabase;
            var relationsInDb = new List<string>();
            using (var sa = new AssetAssociationDataSet())
            {
                sa.SubAssets.DatabaseService = _databaseService;
                sa.SubAssets.Fill(null);
                for (int i = 0; i < sa.SubAssets.Rows.Count; i++)
                {
                    // A stored key is the parent name followed directly by its unique id; keys
                    // from the import rows are built from table name plus unique id, so both
                    // sources link up only when these values are written the same way.
                    string e = sa.SubAssets.Rows[i]["parentName"].ToString() + sa.SubAssets.Rows[i]["parentUniqueID"].ToString();
                    string ae = sa.SubAssets.Rows[i]["childName"].ToString() + sa.SubAssets.Rows[i]["childUniqueID"].ToString();
                    relationsInDb.Add(e + "->" + ae);
                }
            }
            relationsInDatabase = relationsInDb.ToArray();
            return relationsInDatabase;
        }

        /// <summary>
        /// Returns an empty string on success, after storing database keys followed by keys for the
        /// current rows in allRelations; returns an error message instead if any row names an
        /// unknown category, and in that case allRelations is left unchanged.
        /// </summary>
        private string buildAllRelations()
        {
            var allRelationsList = new List<string>();
            allRelationsList.AddRange(RelationsInDatabase());

            foreach (IRow row in MainTable.Rows)
            {
                DataRow dataRow = ((Row)row).DataRow;

                var parentCategoryname = (string)dataRow[Data.MainTable.ParentCategoryLabelColumn];
                IAssetCategoryMetadata parentCategory = Data.GetCategoryByLabel(parentCategoryname);
                // One unknown category stops the whole build, so no relation from any row is added
                // on this call.
                if (parentCategory == null)
                {
                   string errorMsg = string.Format("category '{0}' not found. Unable to validate circular dependency check", parentCategoryname);
                   return errorMsg;
                }

                var parentDataMetadata = parentCategory.DataMetadata;
                var parentTableName = parentDataMetadata.TableName;
                var parentAssetId = (string)dataRow[Data.MainTable.ParentAssetIdColumn];
                var parentUniqueId = Data.IdStore.GetUniqueId(parentTableName, parentAssetId);

                var childCategoryname = (string)dataRow[Data.MainTable.ChildCategoryLabelColumn];
                IAssetCategoryMetadata childCategory = Data.GetCategoryByLabel(childCategoryname);
                if (childCategory == null)
                {
                    string errorMsg = string.Format("category '{0}' not found. Unable to validate circular dependency check", childCategoryname);
                    return errorMsg;
                }
                
                var childDataMetadata = childCategory.DataMetadata;
                var childTableName = childDataMetadata.TableName;
                var childAssetId = (string)dataRow[Data.MainTable.ChildAssetIdColumn];
                var childUniqueId = Data.IdStore.GetUniqueId(childTableName, childAssetId);

                // Rows whose parent or child id cannot be resolved to a unique id give no relation
                // key, so they take no part in the loop check.
                if (parentUniqueId != null && childUniqueId != null)
                {
                    allRelationsList.Add(parentTableName + parentUniqueId + "->" + childTableName + childUniqueId);
                }
            }

            allRelations = allRelationsList.ToArray();
            // Callers treat string.Empty as the success signal, not null.
            return string.Empty;
        }

        private void setupColumns()
        {
            foreach (IColumn column in MainTable.Columns)
            {
                setRequired(column);
            }
        }

        /// <summary>
        /// Every column gets the same treatment: required, no empty values, and grouped under the
        /// "Required" category.
        /// </summary>
        private static void setRequired(IColumn column)
        {
            column.IsRequired = true;
            column.AllowEmpty = false;
            column.Category = "Required";
        }

        /// <summary>
        /// Columns without an entry in Rules receive a null ValidationRule, because the Rules
        /// indexer returns null for them.
        /// </summary>
        private void addRules()
        {
            foreach (DataColumn column in data.MainTable.Columns)
            {
                column.ExtendedProperties["ValidationRule"] = rules[column];
            }
        }

        public AssociatedAssetsDataSet Data
        {
            get { return data; }
        }

        public ITable MainTable
        {
            // Resolved through the helper by the data set's main-table name, so it is the helper's
            // ITable wrapper, not the raw DataTable.
            get { return this[data.MainTable.TableName]; }
        }

        public string DomainName
        {
            get { return "AssociatedAssets"; }
        }

        public string TableDescription
        {
            get { return "Associated Asset Table"; }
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

        public ValidationResults Validate()
        {
            return helper.Validate();
        }

        #region Events

        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableAdded;
        public event EventHandler<Cysalix.Common.Util.EventArgs<ITable>> TableRemoved;

        #endregion

        #region Nested type: Rules

        /// <summary>
        /// Maps each of the four association columns to the method that validates it; each method
        /// appends failures to the given ValidationResults and returns nothing.
        /// </summary>
        private class Rules
        {
            private static readonly ILog logger = LogManager.GetLogger(typeof(Rules));

            private readonly DataContainer dataContainer;

            /// <summary>
            /// Keyed by the data set's DataColumn instances, so lookups succeed only for those same
            /// column objects.
            /// </summary>
            private readonly Dictionary<DataColumn, RowValidationDelegate> rules =
                new Dictionary<DataColumn, RowValidationDelegate>();

            public Rules(DataContainer dataContainer)
            {
                this.dataContainer = dataContainer;

                // Parent and child category labels share one validator, because it only needs the
                // column it is handed.
                rules.Add(dataContainer.Data.MainTable.ParentCategoryLabelColumn, validateAssetCategoryColumn);
                rules.Add(dataContainer.Data.MainTable.ParentAssetIdColumn, validateParentAssetIdColumn);
                rules.Add(dataContainer.Data.MainTable.ChildCategoryLabelColumn, validateAssetCategoryColumn);
                rules.Add(dataContainer.Data.MainTable.ChildAssetIdColumn, validateChildAssetIdColumn);
            }

            /// <summary>
            /// Returns null rather than throwing for a column with no rule.
            /// </summary>
            public RowValidationDelegate this[DataColumn dataColumn]
            {
                get
                {
                    if (rules.ContainsKey(dataColumn))
                    {
                        return rules[dataColumn];
                    }

                    return null;
                }
            }

            /// <summary>
            /// An empty label yields "Can not be empty." and stops there, so an empty cell never
            /// also reports a missing category.
            /// </summary>
            private void validateAssetCategoryColumn(IRow row, IColumn categoryLabelColumn, ValidationResults results)
            {
                if (categoryLabelColumn.IsEmpty(row[categoryLabelColumn]))
                {
                    string details = string.Format("Can not be empty.");
                    var r = new ValidationResult(details, row, categoryLabelColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }

                string categoryLabel = row.GetValue<string>(categoryLabelColumn);
                if (!categoryLabelExists(categoryLabel))
                {
                    string details = string.Format("No matching asset category.");
                    var r = new ValidationResult(details, row, categoryLabelColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                }
            }

            /// <summary>
            /// Checks run in a fixed order and stop at the first failure: empty, self-association,
            /// unknown asset, already associated. Each row therefore gets at most one message from
            /// this method for the column.
            /// </summary>
            private void validateAssetIdColumn(IRow row, IColumn assetIdColumn, IColumn parentAssetCategoryLabelColumn,
                                               ValidationResults results)
            {
                if (assetIdColumn.IsEmpty(row[assetIdColumn]))
                {
                    string details = string.Format("Can not be empty.");
                    var r = new ValidationResult(details, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }

                // Self-association reads all four columns of the row, so the same message can
                // appear under both the parent and the child id column.
                if (associateToSelf(row))
                {
                    string details = string.Format("Can not associate to self.");
                    var r = new ValidationResult(details, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }

                // The asset id is looked up in the category named by the matching label column, so
                // an id is valid only within the category on the same side of the relation.
                string assetId = getAssetId(row, assetIdColumn);
                string assetCategoryLabel = getAssetCategoryLabel(row, parentAssetCategoryLabelColumn);

                if (!assetIdExists(assetId, assetCategoryLabel))
                {
                    string details = string.Format("No matching asset.");
                    var r = new ValidationResult(details, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }

                if (alreadyAssociated(row))
                {
                    string details = string.Format("Asset are already associated.");
                    var r = new ValidationResult(details, row, assetIdColumn.FieldName, string.Empty, null);
                    results.AddResult(r);
                }
            }

            /// <summary>
            /// Pairs the parent id column with the parent category label column before the shared
            /// checks.
            /// </summary>
            private void validateParentAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
            {
                IColumn assetCategoryLabelColumn = getColumn(row, dataContainer.Data.MainTable.ParentCategoryLabelColumn);
                validateAssetIdColumn(row, assetIdColumn, assetCategoryLabelColumn, results);
            }

            /// <summary>
            /// Only the child side runs the loop check, so each row is checked for loops once,
            /// after its own id checks.
            /// </summary>
            private void validateChildAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
            {
                IColumn assetCategoryLabelColumn = getColumn(row, dataContainer.Data.MainTable.ChildCategoryLabelColumn);
                validateAssetIdColumn(row, assetIdColumn, assetCategoryLabelColumn, results);
                validateCircularDependency(row, assetIdColumn, results);
            }

            /// <summary>
            /// Rebuilds the full relation list, then walks parent links upward from this row's
            /// child key; a loop found there is reported on the child id column.
            /// </summary>
            private void validateCircularDependency(IRow row, IColumn column, ValidationResults results)
            {
                var errorMsg = dataContainer.buildAllRelations();
                // If the relation list cannot be built, the message only goes to the debug log and
                // no validation result is added for this row.
                if (errorMsg != string.Empty)
                {
                    logger.Debug(errorMsg);
                    return;
                }

                DataRow dataRow = ((Row)row).DataRow;

                var childCategoryName = (string)dataRow[dataContainer.Data.MainTable.ChildCategoryLabelColumn];
                IAssetCategoryMetadata childCategory = dataContainer.Data.GetCategoryByLabel(childCategoryName);
                if (childCategory == null)
                {
                    string details = string.Format("No matching asset category.");
                    var r = new ValidationResult(details, row, column.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }

                var childDataMetadata = childCategory.DataMetadata;
                var childTableName = childDataMetadata.TableName;
                var childAssetId = (string)dataRow[dataContainer.Data.MainTable.ChildAssetIdColumn];
                var childUniqueId = dataContainer.Data.IdStore.GetUniqueId(childTableName, childAssetId);


                // Starts each walk with a fresh, empty stack, so state from one row's check never
                // carries into the next.
                string res = IsRecursive(dataContainer.allRelations, childTableName + childUniqueId, new Stack<string>());
                if (!string.IsNullOrEmpty(res))
                {
                    // A key ends in the numeric unique id; for "Pumps12" the trailing digits are
                    // "12".
                    string findIdentifierPattern = @"\d+$";
                    var findIdentifier = Regex.Match(res, findIdentifierPattern).Value;
                    // The text before the id is the category or table part; for "Pumps12" this
                    // gives "Pumps", which is then used to find the category and the asset id for
                    // the message.
                    var findCategoryIdentifier = res.Substring(0, res.IndexOf(findIdentifier));
                    var findCategory = dataContainer.Data.GetCategoryByIdentifier(findCategoryIdentifier);
                    var assetIdentifier = dataContainer.Data.IdStore.GetAssetId(findCategoryIdentifier, int.Parse(findIdentifier));
                    var errorMessage = string.Format("This relation has circular parent {0} with asset id {1}", findCategory,
                                                     assetIdentifier);
                    var r = new ValidationResult(errorMessage, row, column.FieldName, string.Empty, null);
                    results.AddResult(r);
                    return;
                }
            }

            /// <summary>
            /// Depth-first search over parent links. Returns the first key met twice, or an empty
            /// string when no cycle is reachable. The stack is shared across sibling branches and
            /// is popped on backtrack.
            /// </summary>
            private string IsRecursive(string[] relations, string child, Stack<string> parentStack)
            {
                if (parentStack.Contains(child)) return parentStack.Pop();
                // Parents are found by exact suffix after "->": with child "Valves7",
                // "Pumps12->Valves7" matches, while "Pumps12->Valves17" does not.
                var parentRelations = relations.Where(r => r.EndsWith("->" + child)).ToArray();
                if (parentRelations.Length == 0) return string.Empty;
                foreach (var r in parentRelations)
                {
                    var index = r.IndexOf("->");
                    // The current key is pushed before descending, so a later visit to it is seen
                    // as already on the path.
                    parentStack.Push(child);
                    var parent = r.Substring(0, index);
                    string tempResult = IsRecursive(relations, parent, parentStack);
                    if (!string.IsNullOrEmpty(tempResult)) return tempResult;
                    // Popping after a branch that found nothing removes this key, so a sibling
                    // branch does not count it as visited.
                    parentStack.Pop();
                }
                return string.Empty;
            }

            private bool categoryLabelExists(string categoryLabel)
            {
                var metadata = dataContainer.Data.GetCategoryByLabel(categoryLabel);
                return !(metadata == null);
            }

            private bool assetIdExists(string assetId, string categoryLabel)
            {
                // An unknown category makes every asset id in it count as missing, instead of
                // failing on the metadata lookup below.
                var category = dataContainer.Data.GetCategoryByLabel(categoryLabel);
                if(category == null)
                {
                    return false; 
                }
                string tableName = dataContainer.Data.GetCategoryByLabel(categoryLabel).DataMetadata.TableName;
                // An id exists only if the id store maps it to a unique id in the category's
                // table.
                object uniqueId = dataContainer.Data.IdStore.GetUniqueId(tableName, assetId);
                return !(uniqueId == null);
            }

            private bool associateToSelf(IRow row)
            {
                IColumn associateFrom = getColumn(row, dataContainer.Data.MainTable.ParentCategoryLabelColumn);
                IColumn associateFromId = getColumn(row, dataContainer.Data.MainTable.ParentAssetIdColumn);
                IColumn associateTo = getColumn(row, dataContainer.Data.MainTable.ChildCategoryLabelColumn);
                IColumn associateToId = getColumn(row, dataContainer.Data.MainTable.ChildAssetIdColumn);

                string parentCategoryName = getAssetCategoryLabel(row, associateFrom);
                string parentAssetId = getAssetId(row, associateFromId);
                string childCategoryName = getAssetCategoryLabel(row, associateTo);
                string childAssetId = getAssetCategoryLabel(row, associateToId);

                // Only a match on both category and asset id counts as self-association; the same
                // id in two different categories is allowed.
                return StringHelper.IsEqual(parentCategoryName, childCategoryName) && StringHelper.IsEqual(parentAssetId, childAssetId);
            }

            private bool alreadyAssociated(IRow row)
            {
                IColumn associateFrom = getColumn(row, dataContainer.Data.MainTable.ParentCategoryLabelColumn);
                IColumn associateFromId = getColumn(row, dataContainer.Data.MainTable.ParentAssetIdColumn);
                IColumn associateTo = getColumn(row, dataContainer.Data.MainTable.ChildCategoryLabelColumn);
                IColumn associateToId = getColumn(row, dataContainer.Data.MainTable.ChildAssetIdColumn);

                string parentCategoryName = getAssetCategoryLabel(row, associateFrom);
                string parentAssetId = getAssetId(row, associateFromId);
                string childCategoryName = getAssetCategoryLabel(row, associateTo);
                string childAssetId = getAssetCategoryLabel(row, associateToId);

                // The duplicate test is delegated to the main table, using the same four values
                // read from the row.
                return dataContainer.Data.MainTable.AlreadyExists(parentCategoryName, parentAssetId, childCategoryName, childAssetId);
            }


            private static string getAssetId(IRow row, IColumn assetIdColumn)
            {
                return row.GetValue<string>(assetIdColumn);
            }

            private static string getAssetCategoryLabel(IRow row, IColumn assetCategoryLabelColumn)
            {
                return row.GetValue<string>(assetCategoryLabelColumn);
            }

            /// <summary>
            /// Converts a data-set column into the row's own IColumn by column name, so the lookup
            /// depends on names matching between the two views.
            /// </summary>
            private static IColumn getColumn(IRow row, DataColumn column)
            {
                return row.Owner[column.ColumnName];
            }
        }

        #endregion
    }
}
