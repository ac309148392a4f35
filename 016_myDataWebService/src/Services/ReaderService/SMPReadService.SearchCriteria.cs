/*
 * Supports the SMP read service with search helpers: loading open or completed work items for an
 * asset category, optionally for one asset and limited to a count, and turning them into
 * contracts; checking requested search or output field names against a category's web schema; and
 * building asset record contracts from data rows using only fields the schema knows.
 * ValidateSearchCriteria yields a map from entry to validity, which GuardInvalidFields turns into
 * a fault listing the rejected entries. A text key built from a category and its search terms
 * identifies a workspace-specific result, and the nested types pair such keys with lists of
 * permitted asset records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Cysalix.Common.Util;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using MyData.Components;
using MyData.Util;
using MyData.MyWork;
using MyData.MyWork.Entity.XPO;

namespace myDataWebService.Services.ReaderService
{
    /// <summary>
    /// Class for SMP web service
    /// </summary>
    public partial class SMPReadService
    {
        /// <summary>
        /// Static log4net logger shared by every part of the partial class; each helper here logs
        /// skipped or rejected input through it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SMPReadService));
        #region Private Methods

        /// <summary>
        /// The Filter to get work item records
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="metadata"></param>
        /// <param name="isCompleted"></param>
        /// <returns></returns>
        private List<WorkItemRecordContract> GetFilteredWorkItems(string assetId, IXmlBasedMetadata metadata, bool isCompleted, int numberOfItems = 0)
        {
            // The unit of work stays open until the contracts are built, so the session that
            // loaded the work items is still available while each one is converted.
            using (var uow = new UnitOfWork())
            {
                // Left null when completed items are requested without an asset id, which ends the
                // method with an empty list at the null check below.
                XPCollection<WorkItem> workItems = null;

                if (isCompleted)
                {
                    if (!string.IsNullOrEmpty(assetId))
                    {
                        // Resolves the external asset id to the category table's numeric uniqueID,
                        // because the completed-items query matches WorkOrder.Asset.UniqueID
                        // rather than the text id.
                        var assetRecords = _databaseReader.GetRecordsByAssetId(metadata.TableName, new string[] { assetId });
                        if (assetRecords != null && assetRecords.Rows.Count > 0)
                        {
                            // If the uniqueID cell cannot be converted, -1 is used, which then
                            // matches no asset in the query.
                            int assetUniqueId = MDUtilities.ConvertToInt32(assetRecords.Rows[0]["uniqueID"], -1);

                            var criteria = CriteriaOperator.Parse("WorkOrder is not null AND WorkOrder.Asset is not null AND WorkOrder.Asset.AssetCategory = ? AND WorkOrder.Asset.UniqueID = ? AND CompleteDate is not null", metadata.TableName, assetUniqueId);
                            // With a positive limit the database sorts by CompleteDate newest
                            // first and returns only that many rows; otherwise every matching
                            // completed item is loaded unsorted.
                            workItems = numberOfItems <= 0 ? new XPCollection<WorkItem>(uow, criteria) : new XPCollection<WorkItem>(uow, criteria, new SortProperty("CompleteDate", DevExpress.Xpo.DB.SortingDirection.Descending)) { TopReturnedObjects = numberOfItems };
                        }
                        else
                        {
                            log.WarnFormat("AssetId: '{0}' not found in category table : {1}", assetId, metadata.TableName);
                            return new List<WorkItemRecordContract>();
                        }
                    }
                }
                else
                {
                    // Open items are matched only by category and a null CompleteDate; narrowing
                    // to one asset happens in memory further down.
                    var criteria = CriteriaOperator.Parse("WorkOrder is not null AND WorkOrder.Asset is not null AND WorkOrder.Asset.AssetCategory = ? AND CompleteDate is null ", metadata.TableName);
                    workItems = new XPCollection<WorkItem>(uow, criteria);
                }

                if (workItems == null)
                {
                    return new List<WorkItemRecordContract>();
                }

                // Completed items for one asset are already filtered and limited by the query, so
                // they are only copied. Open items for one asset are filtered by
                // AttachedAsset.AssetID, compared case-insensitively with the current culture.
                // Open items are ordered by DueDate newest first with ties broken by earliest
                // ScheduledDate, then cut to numberOfItems when it is positive. Example: five open
                // items for "A1" with numberOfItems 2 yield the two with the latest due dates.
                var filteredWorkItems = string.IsNullOrEmpty(assetId)
                    ? (isCompleted
                        ? (numberOfItems > 0
                            ? (new List<WorkItem>(workItems.OrderByDescending(i => i.CompleteDate).Take(numberOfItems)))
                            : (new List<WorkItem>(workItems.OrderByDescending(i => i.CompleteDate))))
                        : (numberOfItems > 0
                            ? (new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledDate).Take(numberOfItems)))
                            : (new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledDate)))))
                    : (isCompleted
                        ? (workItems.ToList())
                        : (numberOfItems <= 0
                        ? (new List<WorkItem>(workItems.Where(item => !string.IsNullOrEmpty(item.AttachedAsset.AssetID) &&
                                          item.AttachedAsset.AssetID.Equals(assetId,
                                                                            StringComparison.CurrentCultureIgnoreCase))
                                                                                            .OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledDate)))
                        : (new List<WorkItem>(
                            workItems.Where(item => !string.IsNullOrEmpty(item.AttachedAsset.AssetID) &&
                                          item.AttachedAsset.AssetID.Equals(assetId,
                                                                            StringComparison.CurrentCultureIgnoreCase))
                                                                                            .OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledDate).Take(numberOfItems)))));


                var workItemRecords = new List<WorkItemRecordContract>();

                // Each remaining item becomes a contract through SMPHelper, which also receives
                // the metadata and database reader.
                if (filteredWorkItems.Count > 0)
                    workItemRecords.AddRange(filteredWorkItems.Select(workItem => SMPHelper.GenerateWorkItemRecord(metadata, _databaseReader, workItem)));
                return workItemRecords;
            }
        }

        /// <summary>
        /// Returns true when there is something to reject: a null or empty collection, or any entry
        /// that is null or empty. With isIntZeroValueAllowed false, "0" also counts as empty, so
        /// ["12","0"] gives true, while with the default it gives false.
        /// </summary>
        private bool ValidateEmptyFields(IEnumerable<string> fieldsToValidate, bool isIntZeroValueAllowed = true)
        {
            if (fieldsToValidate == null || !fieldsToValidate.Any()) return true;
            foreach (var assetIdField in fieldsToValidate)
            {
                if (isIntZeroValueAllowed)
                {
                    if (string.IsNullOrEmpty(assetIdField))
                    {
                        return true;
                    }
                }
                else if (string.IsNullOrEmpty(assetIdField) || assetIdField == "0")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Throws a FaultException carrying InvalidColumnFault when any criterion is rejected;
        /// otherwise returns without effect. Criteria must be non-null, since
        /// ValidateSearchCriteria enumerates them directly.
        /// </summary>
        private void GuardInvalidFields(string categoryName, IEnumerable<SearchTermsContract> criteria, IWebSchema webSchema)
        {
            var validWorkspaceSpecificCriteriaFieldNames = ValidateSearchCriteria(categoryName, criteria, webSchema);
            var invalidWorkspaceSpecificCriteriaFaultException = new InvalidColumnFault();
            // The keys of rejected entries are warning texts rather than bare field names, so the
            // fault lists readable reasons such as "X field name does not exist in Pump".
            foreach (var searchCriteriaItem in validWorkspaceSpecificCriteriaFieldNames.Where(searchCriteriaItem => !searchCriteriaItem.Value))
            {
                invalidWorkspaceSpecificCriteriaFaultException.InvalidColumns.Add(searchCriteriaItem.Key);
            }

            if (invalidWorkspaceSpecificCriteriaFaultException.InvalidColumns != null && invalidWorkspaceSpecificCriteriaFaultException.InvalidColumns.Count > 0)
            {
                //AT-22691: The Web Service needs to detail specific workspace errors
                throw new FaultException<InvalidColumnFault>(invalidWorkspaceSpecificCriteriaFaultException, new FaultReason("Invalid Search criteria."));
            }
        }
        /// <summary>
        /// Maps each distinct valid field name to true and each distinct rejection message to
        /// false. A criterion with an empty field name or a name unknown to the web schema adds a
        /// message key, so repeated identical failures collapse into one entry and repeated valid
        /// names appear once.
        /// </summary>
        private Dictionary<string, bool> ValidateSearchCriteria(string categoryName, IEnumerable<SearchTermsContract> criteria, IWebSchema webSchema)
        {
            //Valid field columns those are checked against our metadata
            Dictionary<string, bool> validFieldColumns = new Dictionary<string, bool>();

            foreach (var cr in criteria)
            {
                if (string.IsNullOrEmpty(cr.FieldName))
                {
                    var message = string.Format("Field name having value: {0} cannot be null", cr.FieldValue);
                    log.WarnFormat(message);
                    if (validFieldColumns.ContainsKey(message) && validFieldColumns[message])
                    {
                        validFieldColumns[message] = false;
                    }
                    else if (!validFieldColumns.ContainsKey(message))
                    {
                        validFieldColumns.Add(message, false);
                    }

                    continue;
                }
                if (webSchema.GetField(cr.FieldName) == null)
                {
                    var message = string.Format("{0} field name does not exist in {1}", cr.FieldName, categoryName);
                    log.WarnFormat(message);
                    if (validFieldColumns.ContainsKey(message) && validFieldColumns[message])
                    {
                        validFieldColumns[message] = false;
                    }
                    else if (!validFieldColumns.ContainsKey(message))
                    {
                        validFieldColumns.Add(message, false);
                    }

                    continue;
                }
                if (!validFieldColumns.ContainsKey(cr.FieldName))
                {
                    validFieldColumns.Add(cr.FieldName, true);
                }
            }

            return validFieldColumns;
        }

        /// <summary>
        /// Returns an empty array when the category has no web schema. The row projection is
        /// deferred, so ToAssetRecord runs only when the caller enumerates the result.
        /// </summary>
        private IEnumerable<AssetRecordContract> CreateAssetRecords(string categoryName, IEnumerable<string> fieldNames, IEnumerable<DataRow> rows, bool isIgnoreInvalidFields = true)
        {
            IWebSchema webSchema = _metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                log.WarnFormat("Category with name '{0}' is not enabled for web service.", categoryName);
                return new AssetRecordContract[0];
            }

            // Both branches drop unknown field names and log a warning for each. The default path
            // keeps duplicates in request order, while the other path goes through a dictionary
            // and so keeps each name only once.
            var validFieldNames = isIgnoreInvalidFields
                                            ? GetValidFieldNamesIgnoreOtherwise(webSchema, fieldNames)
                                            : GetValidFieldNames(webSchema, fieldNames);
            return rows.Select(dataRow => dataRow.ToAssetRecord(categoryName, validFieldNames));
        }
        /// <summary>
        /// Keeps only the names marked true by ValidateCategoryFieldNames and copies them into a
        /// list.
        /// </summary>
        private IEnumerable<string> GetValidFieldNames(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            var validCategoryFieldNames = ValidateCategoryFieldNames(webSchema, fieldNames);
            return validCategoryFieldNames.Where(searchCriteriaItem => searchCriteriaItem.Value).Select(fieldItem => fieldItem.Key).ToList();
        }
        /// <summary>
        /// Returns an empty map for a null schema; otherwise each requested name maps to whether
        /// the schema has that field, with duplicates collapsed into one key.
        /// </summary>
        private Dictionary<string, bool> ValidateCategoryFieldNames(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            //Valid field columns those are checked against our metadata
            Dictionary<string, bool> validFieldColumns = new Dictionary<string, bool>();

            if (webSchema == null) return validFieldColumns;

            foreach (var f in fieldNames)
            {
                if (webSchema.GetField(f) == null)
                {
                    var message = $"{f} is not found in {webSchema.Identifier} web schema";
                    log.Warn(message);
                    if (validFieldColumns.ContainsKey(f) && validFieldColumns[f])
                    {
                        validFieldColumns[f] = false;
                    }
                    else if (!validFieldColumns.ContainsKey(f))
                    {
                        validFieldColumns.Add(f, false);
                    }

                    continue;
                }

                if (!validFieldColumns.ContainsKey(f))
                {
                    validFieldColumns.Add(f, true);
                }
            }
            return validFieldColumns;
        }
        /// <summary>
        /// Single pass that keeps every name the schema recognizes, in the given order and
        /// including repeats, and logs each name it skips.
        /// </summary>
        private IEnumerable<string> GetValidFieldNamesIgnoreOtherwise(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            List<string> validFieldNames = new List<string>();

            foreach (var fieldName in fieldNames)
            {
                if (webSchema.GetField(fieldName) == null)
                {
                    var message = $"{fieldName} is not found in {webSchema.Identifier} web schema";
                    log.Warn(message);
                    continue;
                }

                validFieldNames.Add(fieldName);
            }
            return validFieldNames;
        }

        /// <summary>
        /// Builds a key from the category followed by each search term's field name, operator
        /// description and value. Example: category "Pump" with one term Status, operator
        /// description "Equals", value "Open" gives "Pump_FieldName_Status_Equals_FieldValue_Open".
        /// Terms are joined without a separator and in array order, so the same terms in another
        /// order give a different key; null or empty criteria give "Pump_".
        /// </summary>
        private string CreateWorkspaceSpecificCriteriaIdentifier(string assetCategory, SearchTermsContract[] criteria)
        {
            var workspaceSpecificUniqueCriteriaIdentifier = new StringBuilder();
            workspaceSpecificUniqueCriteriaIdentifier.Append($"{assetCategory}_");
            if (criteria != null && criteria.Any())
            {
                //Include the Search criterion to make it fully unique per workspace
                foreach (var searchTerm in criteria)
                {
                    workspaceSpecificUniqueCriteriaIdentifier.Append($"FieldName_{searchTerm.FieldName }_{searchTerm.SearchOperatorContract.GetDescription()}_FieldValue_{searchTerm.FieldValue}");
                }
            }
            return workspaceSpecificUniqueCriteriaIdentifier.ToString();
        }
        #endregion

        #region WorkspaceSpecificAssetData
        public interface IWorkspaceSpecificAssetInfo
        {
            Dictionary<string, List<IWorkspaceSpecificAssetData>> WorkspaceSpecificPermittedAssetRecords { get; }
        }
        /// <summary>
        /// Holds the permitted asset data lists keyed by workspace criteria identifier.
        /// </summary>
        public class WorkspaceSpecificAssetInfo : IWorkspaceSpecificAssetInfo
        {
            public Dictionary<string, List<IWorkspaceSpecificAssetData>> WorkspaceSpecificPermittedAssetRecords { get; private set; }

            /// <summary>
            /// The property is always null when construction starts, so each instance begins with a
            /// new dictionary holding exactly one entry, the given identifier mapped to the given
            /// list. The list is stored as passed, not copied.
            /// </summary>
            public WorkspaceSpecificAssetInfo(string workspaceCriteriaIdentifier, List<IWorkspaceSpecificAssetData> permittedAssetRecords)
            {
                if (WorkspaceSpecificPermittedAssetRecords == null)
                {
                    WorkspaceSpecificPermittedAssetRecords = new Dictionary<string, List<IWorkspaceSpecificAssetData>>();
                }
                if (!WorkspaceSpecificPermittedAssetRecords.ContainsKey(workspaceCriteriaIdentifier))
                {
                    WorkspaceSpecificPermittedAssetRecords.Add(workspaceCriteriaIdentifier, permittedAssetRecords);
                }
                else
                {
                    WorkspaceSpecificPermittedAssetRecords[workspaceCriteriaIdentifier] = permittedAssetRecords;
                }
            }
        }
        public interface IWorkspaceSpecificAssetData
        {
            bool RefreshRequired { get; }
            string AssetCategoryIdentifier { get; }

            List<AssetRecordContract> PermittedAssetRecords { get; }
        }

        /// <summary>
        /// Immutable pairing of an asset category identifier with the asset record contracts
        /// permitted for it; both values are stored exactly as passed.
        /// </summary>
        public class WorkspaceSpecificAssetData : IWorkspaceSpecificAssetData
        {
            private readonly string _assetCategoryIdentifier;
            private readonly List<AssetRecordContract> _permittedAssetRecords;

            public WorkspaceSpecificAssetData(string assetCategoryIdentifier, List<AssetRecordContract> permittedAssetRecords)
            {
                _assetCategoryIdentifier = assetCategoryIdentifier;
                _permittedAssetRecords = permittedAssetRecords;
            }
            /// <summary>
            /// Nothing in this class assigns the private setter, so the value stays false for every
            /// instance.
            /// </summary>
            public bool RefreshRequired { get; private set; }

            public string AssetCategoryIdentifier
            {
                get { return _assetCategoryIdentifier; }
            }

            public List<AssetRecordContract> PermittedAssetRecords
            {
                get { return _permittedAssetRecords; }
            }
        }
        #endregion
    }
}
