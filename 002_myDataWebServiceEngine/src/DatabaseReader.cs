/*
 * Reads rows of a named category through a metadata wrapper and turns client search input into
 * WherePackage filters made of condition text plus named parameter values. Each public method
 * validates its arguments, looks up the wrapper through the metadata service, and either passes a
 * filter or column list to the wrapper's GetData or throws NoCategoryFound when no wrapper exists.
 * The private builders quote field names in brackets and pass values as parameters. The two combo
 * box methods read item lists from the shared ComboBoxItemCollectionManager and refresh each
 * collection before copying it. The class keeps no state of its own beyond the two injected
 * services.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using log4net;
using myDataWebService.Data;
using myDataWebService.Data.Exceptions;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;

namespace myDataWebService.Engine
{
    public class DatabaseReader : IDatabaseReader
    {
        /// <summary>
        /// One static logger is shared by every instance, so the static guardTableNameParam can
        /// write to it too.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DatabaseReader));
        /// <summary>
        /// The constructor does not null-check either service, so a null value only fails on first
        /// use.
        /// </summary>
        private readonly IMetadataService _metadataService;
        private readonly IDatabaseService _databaseService;

        public DatabaseReader(IMetadataService metadataService, IDatabaseService databaseService)
        {
            _metadataService = metadataService;
            _databaseService = databaseService;
        }

        public DataTable GetRecords(string tableName, int[] internalIds)
        {
            // internalIds must be non-null, because its Length is read here before the table name
            // or anything else is checked.
            log.DebugFormat("Fetch {0} records.", internalIds.Length);
            if (!guardTableNameParam(tableName)) throw new InvalidTableNameException(
                    "Table name can not be empty.");
            var md = _metadataService.GetWrapper(tableName);
            if (md != null)
            {
                // The ids go to the wrapper as given, with no check here for an empty array.
                return md.GetDataWithoutCalculation(_databaseService, internalIds);
            }
            // Every public reader ends this way: a missing wrapper is logged as a warning and
            // reported as NoCategoryFound with the requested name.
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public DataTable GetRecordsByAssetId(string tableName, string[] assetIds)
        {
            // Unlike GetRecords, this log line tolerates a null array, so the null check below can
            // report it properly.
            log.DebugFormat("Fetch {0} records.", assetIds == null ? 0 : assetIds.Length);
            if (!guardTableNameParam(tableName)) throw new InvalidTableNameException(
                    "Table name can not be empty.");
            // A null or empty id list is rejected as InvalidColumnException before the metadata
            // lookup happens.
            if (assetIds == null || (assetIds != null && assetIds.Count() <= 0))
            {
                var message = "There are no asset ids specified to perform required operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var md = _metadataService.GetWrapper(tableName);
            // The assetID IN-style condition text is built before the wrapper check, so an unknown
            // category only wastes this string.
            var queryCriteria = QueryGenerateHelper.WhereIn("assetID", assetIds, true, false);
            if (md != null)
            {
                // The package carries only condition text and no parameter dictionary, so the ids
                // are embedded in the text by WhereIn.
                return md.GetData(_databaseService, new WherePackage(queryCriteria));
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public DataTable GetAllRecords(string tableName, string[] columnsToRetrieve)
        {
            log.Debug("Fetching all records.");
            if (!guardTableNameParam(tableName)) throw new InvalidTableNameException(
                    "Table name can not be empty.");
            var md = _metadataService.GetWrapper(tableName);
            if (md != null)
            {
                // columnsToRetrieve is passed unchanged, so a null array here behaves exactly like
                // the one-argument overload below.
                return md.GetData(_databaseService, columnsToRetrieve);
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public DataTable GetAllRecords(string tableName)
        {
            log.Debug("Fetching all records.");
            if (!guardTableNameParam(tableName)) throw new InvalidTableNameException(
                    "Table name can not be empty.");
            var md = _metadataService.GetWrapper(tableName);
            if (md != null)
            {
                // A bare null literal would be ambiguous between the string[], WherePackage and
                // FieldValuePairContract overloads of GetData, so the cast picks the column-list
                // overload.
                return md.GetData(_databaseService, (string[])null);
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public DataTable Search(string tableName, SearchTermsContract[] criteria)
        {
            log.DebugFormat("Performing search with given criteria.");

            string message;
            if (!guardTableNameParam(tableName))
            {
                message = "There is no table name specified to search against";
                log.WarnFormat(message);
                throw new InvalidTableNameException(message);
            }
            // A missing or empty criteria array is reported as InvalidColumnException, which is
            // distinct from the table-name error raised above.
            if (criteria == null || (criteria != null && criteria.Count() <= 0))
            {
                message = "There are no criteria specified to perform search operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var md = _metadataService.GetWrapper(tableName);

            // The Count test is already guaranteed by the check above, so in practice only a
            // missing wrapper leads to NoCategoryFound.
            if (md != null && criteria.Count() > 0)
            {
                // The criteria become parameterised conditions joined with AND; see
                // criteriaQueryBuilder for how each operator maps to SQL.
                var criteriaQuery = criteriaQueryBuilder(criteria);
                return md.GetData(_databaseService, criteriaQuery);
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        /// <summary>
        /// Searching information from service using keywords on
        /// set of passed in fields for category specified.
        /// </summary>
        /// <param name="tableName">A <c>string</c> value indicating category name.</param>
        /// <param name="searchFields">A collection of <c>string</c> values indicating table column names.</param>
        /// <param name="keywords">A collection of <c>string</c>keywords.</param>
        /// <returns>A <c>DataTable</c> instance.</returns>
        public DataTable SearchByKeywordsInFields(string tableName, IEnumerable<string> searchFields, IEnumerable<string> keywords)
        {
            log.DebugFormat("Performing search with LIKE keyword.");
            string message;
            if (!guardTableNameParam(tableName))
            {
                message = "There is no table name specified to search against";
                log.WarnFormat(message);
                throw new InvalidTableNameException(message);
            }
            string errorMessage;
            var md = _metadataService.GetWrapper(tableName);
            // Both the wrapper and the web schema must exist. The schema is needed to filter the
            // requested field names, and if either is missing the category is treated as not
            // found.
            var webSchema = _metadataService.GetWebSchema(tableName);
            if (md != null && webSchema != null)
            {
                // With no keywords, the method returns an empty table named after the category
                // without querying. This runs after the category check, so an unknown name still
                // throws.
                if (keywords == null || keywords.Count() == 0)
                {
                    return new DataTable(tableName);
                }
                // searchFields must be non-null because it is enumerated here. Names that are
                // unknown to the schema are dropped with a warning, and if none remain the filter
                // becomes 1=0 and no rows come back.
                var validFieldNames = getValidFieldNames(webSchema, searchFields);
                var keywordQuery = keywordFilterBuilder(validFieldNames, keywords);
                return md.GetData(_databaseService, keywordQuery);
            }
            errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        /// <summary>
        /// Geting information from service using exact criteria.
        /// By calling this method user can query agains datastore library.
        /// </summary>
        /// <param name="criteria">A <c>FieldValuePairContract</c> instances. Collection can be null.</param>
        /// <returns>A <c>DataTable</c> instance.</returns>
        public DataTable Search(string tableName, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("Performing search with exact criteria.");

            string message;
            if (!guardTableNameParam(tableName))
            {
                message = "There is no table name specified to search against";
                log.WarnFormat(message);
                throw new InvalidTableNameException(message);
            }
            if (criteria == null || (criteria != null && criteria.Count() <= 0))
            {
                message = "There are no criteria specified to perform search operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var md = _metadataService.GetWrapper(tableName);
            if (md != null)
            {
                // The cast selects the GetData overload that takes field/value pairs, so exact
                // matching is left to the wrapper rather than to a WherePackage built here.
                return md.GetData(_databaseService, (IEnumerable<FieldValuePairContract>)criteria);
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        /// <summary>
        /// Search data using like keyword on each field/column provided.
        /// </summary>
        /// <param name="tableName">A <c>string</c> value indicating category name.</param>
        /// <param name="criteria">A collection of <c>FieldValuePairContract</c> instances.</param>
        /// <returns>A <c>DataTable</c> instance.</returns>
        public DataTable SearchLike(string tableName, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("Performing search with LIKE keyword.");

            string message;
            if (!guardTableNameParam(tableName))
            {
                message = "There is no table name specified to search against";
                log.WarnFormat(message);
                throw new InvalidTableNameException(message);
            }
            if (criteria == null || (criteria != null && criteria.Count() <= 0))
            {
                message = "There are no criteria specified to perform search operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var md = _metadataService.GetWrapper(tableName);

            if (md != null)
            {
                // Criteria with null or empty values are skipped by the builder. If all of them
                // are empty, the filter is 1=1 and every row of the category is returned.
                var criteriaQuery = criteriaLikeQueryBuilder(criteria);
                return md.GetData(_databaseService, criteriaQuery);
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public DataTable GetRecordsByAssetIdWithFilter(string tableName, string[] assetIds, FieldValuePairContract[] filter)
        {
            // assetIds must be non-null, because its Length is read before any check. It is also
            // used unchecked in the in-memory filter below.
            log.DebugFormat("Fetch {0} records.", assetIds.Length);
            if (!guardTableNameParam(tableName)) throw new InvalidTableNameException(
                    "Table name can not be empty.");
            if (filter == null || (filter != null && filter.Count() <= 0))
            {
                var message = "There are no fields specified to perform required operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var md = _metadataService.GetWrapper(tableName);
            if (md != null)
            {
                // The LIKE filter runs in the database first, and the asset id restriction is
                // applied afterwards to the rows that come back.
                var criteriaQuery = criteriaLikeQueryBuilder(filter);

                var table = md.GetData(_databaseService, criteriaQuery);

                var queryCriteria = QueryGenerateHelper.WhereIn("assetID", assetIds, true, false);
                // DataTable.Select evaluates the WhereIn text as a DataColumn expression on the
                // fetched rows, not as SQL, so the text must stay valid in that expression syntax
                // too.
                var rows = table.Select(queryCriteria);
                var result = new DataTable();
                // CopyToDataTable throws on an empty row sequence, so when nothing matches, a new
                // DataTable with no columns is returned instead.
                if (rows.Any())
                {
                    result = rows.CopyToDataTable();
                }
                return result;
            }
            var errorMessage = string.Format("No category found with name '{0}'", tableName);
            log.WarnFormat(errorMessage);
            throw new NoCategoryFound(errorMessage);
        }

        public Dictionary<string, List<ComboBoxRowItem>> GetComboBoxItems(string assetCategory, IEnumerable<string> fieldNames)
        {
            // This overload needs the category to have a web schema. The other overload works from
            // a form and combo box name alone.
            if (!guardTableNameParam(assetCategory))
                throw new InvalidTableNameException(
                    "Table name can not be empty.");
            if (fieldNames == null || (fieldNames != null && fieldNames.Count() <= 0))
            {
                var message = "There are no fields specified to perform required operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var result = new Dictionary<string, List<ComboBoxRowItem>>();
            var webSchema = _metadataService.GetWebSchema(assetCategory);
            if (webSchema != null)
            {
                // Every requested field gets a dictionary entry; unknown fields and fields that
                // are not combo boxes map to an empty list. A repeated field name makes
                // Dictionary.Add throw ArgumentException.
                foreach (var fieldName in fieldNames)
                {
                    var collection = new List<ComboBoxRowItem>();
                    if (webSchema.FieldNames.Contains(fieldName))
                    {
                        var webSchemaField = webSchema.Fields.FirstOrDefault(fs => fs.FieldName == fieldName);
                        if (webSchemaField != null && webSchemaField.IsComboBox)
                        {
                            // The combo box collection identifier comes from the wrapper's
                            // category metadata, cast to IMetadata. The wrapper is looked up again
                            // for each field and is not null-checked here.
                            var comboBoxCollectionIdentifier = ((MyData.Components.Component.IMetadata)_metadataService.GetWrapper(assetCategory).GetAssetCategoryMetadata).DataMetadata.GetFieldItem(fieldName).ComboBoxCollectionIdentifier;
                            var comboBoxItemCollection =
                                ComboBoxItemCollectionManager.CollectionManager.
                                    GetItemsCollection(comboBoxCollectionIdentifier);
                            // Items are refreshed before reading so the copy reflects the
                            // collection's current state, and ToList gives the caller its own
                            // list.
                            comboBoxItemCollection.RefreshItems();
                            collection = comboBoxItemCollection.Items.ToList();
                        }
                    }
                    result.Add(fieldName, collection);
                }
            }
            else
            {
                var errorMessage = string.Format("No category found with name '{0}'", assetCategory);
                log.WarnFormat(errorMessage);
                throw new NoCategoryFound(errorMessage);
            }

            return result;
        }

        public Dictionary<string, List<ComboBoxRowItem>> GetComboBoxItems(string parentFormName, string comboBoxName)
        {
            // Both names are required. A null or empty value for either one is reported as
            // InvalidColumnException.
            if (string.IsNullOrEmpty(parentFormName) || string.IsNullOrEmpty(comboBoxName))
            {
                var message = "There are no fields specified to perform required operation.";
                log.WarnFormat(message);
                throw new InvalidColumnException(message);
            }
            var result = new Dictionary<string, List<ComboBoxRowItem>>();

            // The identifier is built directly from the two names with no schema or metadata
            // lookup, and the result always holds a single entry keyed by comboBoxName.
            var comboBoxCollectionIdentifier = new ComboBoxCollectionIdentifier(parentFormName, comboBoxName);

            var comboBoxItemCollection = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(comboBoxCollectionIdentifier);
            comboBoxItemCollection.RefreshItems();
            var collection = comboBoxItemCollection.Items.ToList();
            result.Add(comboBoxName, collection);
            return result;
        }

        private static bool guardTableNameParam(string tableName)
        {
            // Only null and empty strings are rejected; a whitespace-only name passes and reaches
            // the metadata lookup.
            if (string.IsNullOrEmpty(tableName))
            {
                log.Warn("Table name can not be empty.");
                return false;
            }
            return true;
        }

        private WherePackage keywordFilterBuilder(IEnumerable<string> searchColumns, IEnumerable<string> keywords)
        {
            if (searchColumns == null || keywords == null)
            {
                // The 1=0 condition matches no rows, so missing columns or keywords give an empty
                // result instead of the whole table.
                return new WherePackage("1=0 ");
            }
            // This is a lazy query over keywords, so every Count and ElementAt call below
            // enumerates it again from the start.
            var notEmptyKeywords =
                keywords.
                Where(keyword => !string.IsNullOrEmpty(keyword));
            var numOfEmptyKeywords = keywords.Count() - notEmptyKeywords.Count();
            if (numOfEmptyKeywords > 0)
            {
                log.WarnFormat("There was '{0}' empty keywords.", numOfEmptyKeywords);
            }
            // If every keyword was null or empty, the search matches nothing rather than
            // everything.
            if (notEmptyKeywords.Count() == 0)
            {
                return new WherePackage("1=0 ");
            }
            if (searchColumns.Count() == 0)
            {
                return new WherePackage("1=0 ");
            }
            var sb = new StringBuilder();
            var searchPackage = new Dictionary<string, object>();
            for (var keywordsIndex = 0; keywordsIndex < notEmptyKeywords.Count(); keywordsIndex++)
            {
                if (keywordsIndex != 0)
                {
                    sb.Append(" AND ");
                }
                // The parentheses keep each keyword's OR group together when groups are joined
                // with AND. A single keyword needs no grouping.
                if (notEmptyKeywords.Count() > 1)
                {
                    sb.Append("(");
                }
                for (var columnIndex = 0; columnIndex < searchColumns.Count(); columnIndex++)
                {
                    if (columnIndex != 0)
                    {
                        sb.Append(" OR ");
                    }
                    // Keys are the raw column name plus the keyword index. A column listed twice
                    // yields the same key, and Dictionary.Add then throws ArgumentException.
                    var key = "@" + searchColumns.ElementAt(columnIndex) + keywordsIndex.ToString();
                    // The keyword is wrapped in % on both sides, so it matches anywhere inside the
                    // column value.
                    searchPackage.Add(key, "%" + notEmptyKeywords.ElementAt(keywordsIndex) + "%");
                    var condition = string.Format("[{0}] LIKE {1}", searchColumns.ElementAt(columnIndex), key);
                    sb.Append(condition);
                }
                if (notEmptyKeywords.Count() > 1)
                {
                    sb.Append(")");
                }
            }
            var result = new WherePackage(sb.ToString(), searchPackage);
            return result;
        }

        /// <summary>
        /// Maps each SearchTermsContract to one condition and joins the conditions with AND.
        /// GreaterThan and LessThan are inclusive (&gt;= and &lt;=), and Equals or NotEquals with a
        /// null value become IS NULL or IS NOT NULL with no parameter added.
        /// </summary>
        private WherePackage criteriaQueryBuilder(SearchTermsContract[] criteria)
        {
            var sb = new StringBuilder();
            if (criteria == null)
            {
                // A null array yields 1=1, which matches every row.
                return new WherePackage("1=1 ");
            }
            var searchPackage = new Dictionary<string, object>();
            for (var criteriaIndex = 0; criteriaIndex < criteria.Count(); criteriaIndex++)
            {
                // The index suffix keeps keys distinct when one field is used twice, for example
                // Price with GreaterThan and LessThan gives @Price0 and @Price1.
                var key = parameterKey(criteria[criteriaIndex].FieldName, criteriaIndex);
                if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhLike)
                {
                    // String concatenation treats a null FieldValue as empty, so a null LIKE value
                    // becomes %% and matches any non-null text.
                    searchPackage.Add(key, "%" + criteria[criteriaIndex].FieldValue + "%");
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhEquals)
                {
                    if (criteria[criteriaIndex].FieldValue != null)
                    {
                        searchPackage.Add(key, criteria[criteriaIndex].FieldValue);
                    }
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearchGreaterThan)
                {
                    searchPackage.Add(key, criteria[criteriaIndex].FieldValue);
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearchLessThan)
                {
                    searchPackage.Add(key, criteria[criteriaIndex].FieldValue);
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhNotEquals)
                {
                    if (criteria[criteriaIndex].FieldValue != null)
                    {
                        searchPackage.Add(key, criteria[criteriaIndex].FieldValue);
                    }
                }
                // AND is added only once some condition text exists, so the first condition has no
                // leading operator.
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(" AND ");
                }

                // Each condition is wrapped in parentheses only when the array holds more than one
                // criterion, giving, for example, ([Price] >= @Price0) AND ([Price] <= @Price1).
                if (criteria.Count() > 1)
                {
                    sb.Append("(");
                }
                // Closing brackets in the name are doubled so the name stays inside its bracket
                // quoting.
                var fieldName = escapeFieldName(criteria[criteriaIndex].FieldName);
                var q = string.Empty;
                if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhLike)
                {
                    q = string.Format("[{0}] LIKE {1}", fieldName, key);
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhEquals)
                {
                    // A null value needs IS NULL here, because = NULL never matches in SQL. No
                    // parameter was added for this case above.
                    if (criteria[criteriaIndex].FieldValue == null)
                    {
                        q = string.Format("[{0}] IS NULL", fieldName);
                    }
                    else
                    {
                        q = string.Format("[{0}] = {1}", fieldName, key);
                    }
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearchGreaterThan)
                {
                    q = string.Format("[{0}] >= {1}", fieldName, key);
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearchLessThan)
                {
                    q = string.Format("[{0}] <= {1}", fieldName, key);
                }
                else if (criteria[criteriaIndex].SearchOperatorContract == SearchOperatorsContract.SearhNotEquals)
                {
                    if (criteria[criteriaIndex].FieldValue == null)
                    {
                        q = string.Format("[{0}] IS NOT NULL", fieldName);
                    }
                    else
                    {
                        q = string.Format("[{0}] <> {1}", fieldName, key);
                    }
                }
                sb.Append(q);
                if (criteria.Count() > 1)
                {
                    sb.Append(")");
                }
            }
            // Falls back to 1=1, matching every row, when no condition text was produced at all.
            if (sb.Length == 0)
            {
                return new WherePackage("1=1 ");
            }
            var result = new WherePackage(sb.ToString(), searchPackage);
            return result;
        }

        private WherePackage criteriaLikeQueryBuilder(FieldValuePairContract[] criteria)
        {
            var sb = new StringBuilder();
            if (criteria == null)
            {
                return new WherePackage("1=1 ");
            }
            var searchPackage = new Dictionary<string, object>();
            for (var criteriaIndex = 0; criteriaIndex < criteria.Count(); criteriaIndex++)
            {
                // Null values, and values whose ToString is empty, are skipped and add no
                // condition. The loop index still advances, so the remaining keys keep their
                // original positions.
                if (criteria[criteriaIndex].FieldValue == null
                    || criteria[criteriaIndex].FieldValue.ToString() == string.Empty)
                {
                    continue;
                }

                var key = parameterKey(criteria[criteriaIndex].FieldName, criteriaIndex);

                // FieldValue is concatenated through its ToString text, so non-string values are
                // matched as text patterns.
                searchPackage.Add(key, "%" + criteria[criteriaIndex].FieldValue + "%");

                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(" AND ");
                }

                // Grouping depends on the total number of criteria, including skipped ones. Two
                // criteria with one of them empty still produce a single parenthesised condition.
                if (criteria.Count() > 1)
                {
                    sb.Append("(");
                }

                var q = string.Format("[{0}] LIKE {1}", escapeFieldName(criteria[criteriaIndex].FieldName), key);

                sb.Append(q);

                if (criteria.Count() > 1)
                {
                    sb.Append(")");
                }
            }

            // When every value was empty, no condition is produced and the filter matches every
            // row.
            if (sb.Length == 0)
            {
                return new WherePackage("1=1 ");
            }

            var result = new WherePackage(sb.ToString(), searchPackage);
            return result;
        }

        private static string escapeFieldName(string fieldName)
        {
            // Doubling ] keeps a name such as a]b inside one bracketed identifier, giving [a]]b].
            // A null name stays null.
            return fieldName == null ? null : fieldName.Replace("]", "]]");
        }

        private static string parameterKey(string fieldName, int index)
        {
            // Only letters, digits and underscores are kept. Asset Name with index 3 becomes
            // @AssetName3, and a null name gives @3, so the index alone keeps keys unique.
            var safeName = fieldName == null
                ? string.Empty
                : new string(fieldName.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
            return "@" + safeName + index.ToString();
        }

        /// <summary>
        /// Keeps the requested names that the web schema knows, in their original order. Unknown
        /// names are logged with the schema identifier and dropped, and duplicates are kept as
        /// given.
        /// </summary>
        private static IEnumerable<string> getValidFieldNames(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            var res = new List<string>();
            foreach (var t in fieldNames)
            {
                if (webSchema.GetField(t) == null)
                {
                    var message = string.Format("{0} is not found in {1} web schema",
                        t,
                        webSchema.Identifier);
                    log.Warn(message);
                    continue;
                }
                res.Add(t);
            }
            return res;
        }
    }
}
