/*
 * Merges several assets of one category into a single surviving asset inside one database
 * transaction. Merge first validates the financial year, the category, the ids and every valuation
 * date. It then archives the survivor, links it to each merged asset, hides and disposes the
 * merged assets, and writes the submitted values into the survivor's valuation components. Finally
 * it stamps audit values on all involved rows and archives the survivor again. Every helper works
 * on the connection Merge opened, so a throw at any step leaves the scope uncompleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetMerge.DataContext;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AuditControl;
using MyData.Components.Helper;
using MyData.Components.Services;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.ValuationPatterns.Data.Age;
using MyData.Data;
using MyData.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetMerge
{
    public class MergeHelper : IDBFactory
    {
        /// <summary>
        /// Category description used throughout: table name, identifier, valuation output
        /// components and the validators looked up by id.
        /// </summary>
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IArchiveHelper _archiveHelper;

        /// <summary>
        /// Static, so every instance shares the value last written by Merge.
        /// </summary>
        private static DateTime _currentTimestamp;
        /// <summary>
        /// Format used by IsValidMergeDate: {0} is the row's assetID and {1} the short date of the
        /// valuation date that is later than the effective date.
        /// </summary>
        public static string InvalidMergeDate = "Effective date must be greater than all merging assets valuation dates. Asset id '{0}' has  valuation date '{1}'.";

        public IDatabaseService DatabaseService { get; set; }

        /// <summary>
        /// DatabaseService is also handed to the managers and repositories each helper creates, so
        /// all of them use the same data source.
        /// </summary>
        public MergeHelper(IDatabaseService objectFactory, IAssetCategoryMetadata metaData, IArchiveHelper archiveHelper)
        {
            DatabaseService = objectFactory;
            _metadata = metaData;
            _archiveHelper = archiveHelper;
        }

        /// <summary>
        /// uniqueId is the asset that survives; uniqueIds are the assets merged into it and
        /// disposed. The steps must run in this order: checks before any write, archive before the
        /// edits, and re-archive after the timestamp update.
        /// </summary>
        public void Merge(string username, int uniqueId, DateTime effectiveDate, DateTime currentTimestamp, AssetMergeInfo assetMergeInfos, IAuditViewModel auditViewModel, params int[] uniqueIds)
        {
            var assetManager = new AssetManager(DatabaseService);
            var assetCategoryName = _metadata.Identifier;
            var assetTableName = _metadata.DataMetadata.TableName;

            _currentTimestamp = currentTimestamp;

            // For each valuation output, up to two "has change" validators are gathered. Ids with
            // no validator are skipped. The survivor row then excludes these rules when
            // UpdateValuationComponents rewrites its component fields.
            var ignoredValidatorList = new List<IValidator>();
            foreach (var componentDescriptor in _metadata.ValuationOutputs)
            {
                var rule1 = _metadata.DataMetadata.GetValidatorById(AssetCategoryMetadata.GetComponentRuleId(componentDescriptor, "-has_change_rule1"));
                if (rule1 != null)
                {
                    ignoredValidatorList.Add(rule1);
                }
                var rule2 = _metadata.DataMetadata.GetValidatorById(AssetCategoryMetadata.GetComponentRuleId(componentDescriptor, "-has_change_rule2"));
                if (rule2 != null)
                {
                    ignoredValidatorList.Add(rule2);
                }
            }

            // Every statement below uses this one connection inside the scope. Changes become
            // permanent only through Complete at the end, so an exception at any step abandons
            // them all.
            using (var transactionScope = DatabaseService.CreateTransactionScope())
            using (var connection = DatabaseService.CreateConnection())
            {
                connection.Open();

                assetManager.LoadTable(connection);

                // Checked before anything is read or written, so an out-of-year date fails without
                // touching the database.
                if (!FinancialYearHelper.Instance.WithInFinancialYear(effectiveDate))
                {
                    var message =
                        String.Format(
                            "Effective date must be within the {0} financial year.",
                            FinancialYearHelper.Instance.CurrentFinancialYear);
                    throw new ArgumentOutOfRangeException("effectiveDate", message);
                }

                if (!AssetRegisterService.IsValidAssetCategory(assetCategoryName, assetTableName, connection))
                {
                    var message = String.Format("'{0}' is not a valid asset category.", assetTableName);
                    throw new ArgumentException(message, assetTableName);
                }

                // The survivor is appended to the merged ids. For example, uniqueIds {7, 9} and
                // uniqueId 4 give {7, 9, 4}. All three are validated and audited, but only 7 and 9
                // are disposed.
                var ids = new List<int>(uniqueIds) { uniqueId };
                var internalUniqueIds = ids;

                // Rejects duplicate ids, fewer than two ids, and ids with no row in the category
                // table.
                GuardIds(internalUniqueIds, assetTableName, connection);

                // Any merging asset whose valuation date is later than the effective date stops
                // the merge here.
                IsValidMergeDate(internalUniqueIds, effectiveDate, _metadata.ValuationOutputs, connection);

                // Checked after the read-only guards but before the first write.
                if (assetMergeInfos == null || assetMergeInfos.AssetMergeInfoKeyValuePairs == null)
                {
                    var message = string.Format("Asset row information after the merge not submitted. Merge operation terminated.");
                    throw new ArgumentException(message);
                }

                // Both values are derived from currentTimestamp. The survivor is archived first at
                // Before, and again at OperationTimestamp, which also stamps the new associations.
                var beforeAndAfterTimestamp =
                    Cysalix.Data.Database.DatabaseService.SqlTimeStampMillisecondCalculator.GetBeforeAndAfterTimestamp(currentTimestamp);
                var before = beforeAndAfterTimestamp.Before;
                var timestamp = beforeAndAfterTimestamp.OperationTimestamp;

                // Only the survivor is archived; the merged assets go through disposal instead.
                var ids1 = new[] { uniqueId };
                //unarchive id
                _archiveHelper.Archive(ids1, before, true, connection).CreatePreview(null, connection)
                    .Commit(connection);

                // association
                CreateAssociationForMergeType(assetCategoryName, uniqueId, uniqueIds, timestamp, connection);

                // disposal
                DisposeAssets(username, assetCategoryName, assetTableName, uniqueIds, DateTimeHelper.ToStartofDay(effectiveDate.Date), connection);

                // update asset childs
                UpdateValuationComponents(uniqueId, effectiveDate.Date, _metadata.ValuationOutputs, assetMergeInfos, auditViewModel, ignoredValidatorList, connection);

                // update audit comment
                UpdateAuditComments(internalUniqueIds, auditViewModel, connection);

                // The category timestamp is refreshed only after all row changes in this
                // transaction are made.
                assetManager.UpdateTimestamp(assetCategoryName, connection);

                //re-archive id
                _archiveHelper.Archive(ids1, timestamp, true, connection).CreatePreview(null, connection).Commit(connection);

                // Reached only when every step above succeeded; this is the single commit point.
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Guards run in a fixed order: duplicates, then count, then existence. For example, {5, 5}
        /// fails as "5 is a duplicate." before any query is run.
        /// </summary>
        private void GuardIds(List<int> idList, string assetTableName, DbConnection dbConnection)
        {
            var firstDuplicate = EnumerableHelper.FindFirstDuplicate(idList);
            if (firstDuplicate != null)
            {
                var message = string.Format("{0} is a duplicate.", firstDuplicate);
                throw new ArgumentException(message, "idList");
            }

            var count = EnumerableHelper.Count(idList);
            // A merge needs the survivor plus at least one other asset, so a single id is refused.
            if (idList == null || count < 2)
                throw new ArgumentException("There must be at least more than 1 record to be merged.", "idList");

            using (var dbCommand = dbConnection.CreateCommand())
            {
                var inClause = GetWhereIn(idList);
                dbCommand.CommandText = string.Format("SELECT {2} FROM [{0}] WHERE {1}", assetTableName, inClause,
                                                      "uniqueID");

                using (var dataReader = dbCommand.ExecuteReader())
                {
                    // If not one id matches, a generic message is thrown instead of listing each
                    // missing id.
                    if (!dataReader.HasRows)
                    {
                        throw new ArgumentException("The provided ID(s) are invalid.");
                    }

                    var existingIdList = new List<int>();
                    while (dataReader.Read())
                    {
                        var value = dataReader["uniqueID"];
                        existingIdList.Add(Convert.ToInt32(value));
                    }

                    // Duplicates were already rejected, so equal counts mean every requested id
                    // was found.
                    if (existingIdList.Count == idList.Count)
                    {
                        return;
                    }

                    // Lists each missing id followed by a comma, then drops the last comma. For
                    // ids {3, 8, 12} with only 3 found, the message is "Unique id: 8, 12 does not
                    // exists."
                    var builder = new StringBuilder("Unique id:");
                    foreach (var id in idList)
                    {
                        if (!existingIdList.Contains(id))
                        {
                            builder.Append(string.Format(" {0},", id));
                        }
                    }
                    builder.Remove(builder.Length - 1, 1);
                    builder.Append(" does not exists.");
                    throw new ArgumentException(builder.ToString());
                }
            }
        }

        /// <summary>
        /// Builds one AssetMerge association per merged id, with the survivor as parent and the
        /// operation timestamp passed in.
        /// </summary>
        [Import(Type = typeof(IDBFactory))]
        private void CreateAssociationForMergeType(string assetCategoryName, int parentId, IEnumerable<int> mergeIds, DateTime currentTimeStamp, DbConnection connection = null)
        {
            var mergeHelper = new AssetAssociationManager(DatabaseService);
            var associationGroups = mergeIds.Select(id => new AssociationPair(currentTimeStamp)
            {
                Parent = new AssociationInfo(assetCategoryName, parentId),
                Child = new AssociationInfo(assetCategoryName, id),
                Type = AssociationType.AssetMerge
            }).ToList();
            // A circular reference is turned into a readable message built from the first reported
            // cycle and the category metadata; the original exception is kept as the inner
            // exception.
            try
            {
                mergeHelper.Associate(associationGroups, connection);
            }
            catch (CircularReferenceException ex)
            {
                var message = new CircularReferenceMessageHelper(DatabaseService);
                var format = message.GetMessage(ex.CircularReferences.FirstOrDefault(), _metadata, connection);
                throw new Exception(format, ex);
            }
        }

        /// <summary>
        /// effectiveDate arrives already moved to the start of its day by Merge, and it becomes
        /// each asset's disposal date.
        /// </summary>
        private void DisposeAssets(string username, string assetCategoryName, string assetTableName, int[] uniqueIds, DateTime effectiveDate, DbConnection connection)
        {
            var inClause = GetWhereIn(uniqueIds);
            using (var dbCommand = connection.CreateCommand())
            {
                // The merged rows are marked invisible with -1 through the uniqueID IN condition
                // before the write-off and disposal records are made.
                dbCommand.CommandText = string.Format("UPDATE [{0}] SET [{1}] = -1 WHERE {2}", assetTableName,
                                                      "invisible", inClause);
                dbCommand.ExecuteNonQuery();
            }


            var disposedAssets = uniqueIds.Select(id =>
            {
                var disposedAsset = new DisposedAsset(username, assetCategoryName, id);
                disposedAsset.Comments = "System asset merge.";
                disposedAsset.DisposalDate = effectiveDate;
                return disposedAsset;
            }).ToList();

            // When HaveWrittenOff reports true, a new WriteOffResult is used in place of calling
            // WriteOff.
            WriteOffResult writeOffResult = WriteOffAssetHelper.HaveWrittenOff(disposedAssets, connection) ? new WriteOffResult() : WriteOffAssetHelper.WriteOff(disposedAssets, connection);

            // Only the first reason of the first asset that was not written off is reported.
            if (writeOffResult.UnWrittenOffDisposedAssets.Any())
            {
                throw new Exception(writeOffResult.UnWrittenOffDisposedAssets.FirstOrDefault().Reason.FirstOrDefault().Message);
            }

            // this results all the assets disposed
            var result = AssetDisposalManager.DisposeAssets(disposedAssets, connection);

            foreach (var unWrittenOffDisposedAsset in writeOffResult.UnWrittenOffDisposedAssets)
            {
                result.Add(unWrittenOffDisposedAsset.DisposedAsset, unWrittenOffDisposedAsset.Reason);
            }
            // Every failing disposal adds one line per validation message, keyed by the asset's
            // ParentUniqueId. The exception is thrown only after the loop, so all failures appear
            // in one message.
            var hasError = false;
            var builder = new StringBuilder("");

            foreach (var keyValuePair in result)
            {
                if (!keyValuePair.Value.IsValid)
                {
                    var validationResults = keyValuePair.Value;
                    var validationResultliList = validationResults.Select(v => v.Message).ToList();

                    validationResultliList.ForEach(message => 
                                                       {
                                                           builder.AppendLine(string.Format("Can not dispose asset with unique id: {0} Reason: {1}",
                                                                                            keyValuePair.Key.ParentUniqueId,
                                                                                            message));
                                                       });
                    hasError = true;
                }
            }
            if (hasError)
            {
                throw new Exception(builder.ToString());
            }
        }

        /// <summary>
        /// Loads the survivor row with a parameterised query, applies the merged values between
        /// BeginEdit and EndEdit, and saves it. GuardIds has already shown that the row exists, so
        /// Rows[0] is present.
        /// </summary>
        [Import(Type = typeof(IDBFactory))]
        private void UpdateValuationComponents(int uniqueId, DateTime effectiveDate, IEnumerable<ValuationComponentDescriptor> valuationOutputs,
                                               AssetMergeInfo assetMergeInfos, IAuditViewModel auditViewModel, IEnumerable<IValidator> ignoredValidatorList, DbConnection connection = null)
        {
            var assetRepository = new AssetDatabaseRepository(_metadata, DatabaseService);
            var where = string.Format("[{0}] = @p1 ", "uniqueID");
            var paramaters = new Dictionary<string, object> { { "@p1", uniqueId } };
            var wherePackage = new WherePackage(where, paramaters);
            var dataTable = assetRepository.GetRows(wherePackage, connection);
            var dataRow = dataTable.Rows[0];

            // The "has change" rules gathered in Merge are set as ignored before the edit begins.
            _metadata.DataMetadata.SetIgnoredValidator(dataTable, ignoredValidatorList.ToArray());
            dataRow.BeginEdit();

            UpdateValuationComponents(dataRow, effectiveDate, valuationOutputs, assetMergeInfos);
            dataRow.EndEdit();

            // Only the first non-empty column error is reported, even when several columns failed.
            if (dataRow.HasErrors)
            {
                var errors =
                    dataRow.Table.Columns.Cast<DataColumn>().Select(dataRow.GetColumnError).Where(
                        errorMessege => !string.IsNullOrEmpty(errorMessege)).ToList();

                if (errors.Any())
                {
                    throw new Exception(errors[0]);
                }
            }
            assetRepository.Save(dataTable, false, connection);
        }

        /// <summary>
        /// Applies the audit view model's values to every involved row, the survivor and the merged
        /// assets alike, and saves them in a single call.
        /// </summary>
        [Import(Type = typeof(IDBFactory))]
        private void UpdateAuditComments(IEnumerable<int> internalUniqueIds,
                                               IAuditViewModel auditViewModel, DbConnection connection = null)
        {

            var uniqueIds = internalUniqueIds.ToList();
            var assetRepository = new AssetDatabaseRepository(_metadata, DatabaseService);
            var wherePackage = new WherePackage(string.Format("[{0}] IN ({1})", "uniqueID", string.Join<int>(",", uniqueIds.ToArray())));
            using (var dataTable = assetRepository.GetRows(wherePackage, connection))
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    dataRow.BeginEdit();
                    AuditHelper.UpdateAuditValues(dataRow, auditViewModel);
                    dataRow.EndEdit();
                }
                assetRepository.Save(dataTable, false, connection);
            }
        }
        /// <summary>
        /// Checks each involved row against each valuation output. A null valuation date passes,
        /// and so does one equal to the effective date; only a later one throws. effectiveDate
        /// keeps its time of day here, so a valuation date at midnight of that day still passes.
        /// </summary>
        [Import(Type = typeof(IDBFactory))]
        private void IsValidMergeDate(IEnumerable<int> internalUniqueIds, DateTime effectiveDate, IEnumerable<ValuationComponentDescriptor> valuationOutputs, DbConnection connection = null)
        {
            var uniqueIds = internalUniqueIds.ToList();
            var assetRepository = new AssetDatabaseRepository(_metadata, DatabaseService);
            var wherePackage = new WherePackage(string.Format("[{0}] IN ({1})", "uniqueID", string.Join<int>(",", uniqueIds.ToArray())));
            using (var dataTable = assetRepository.GetRows(wherePackage, connection))
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    foreach (ValuationComponentDescriptor componentDescriptor in valuationOutputs)
                    {
                        if (dataRow[componentDescriptor.ValuationDate] != DBNull.Value && Convert.ToDateTime(dataRow[componentDescriptor.ValuationDate]) > effectiveDate)
                        {
                            var value = dataRow["assetID"];
                            var message = string.Format(InvalidMergeDate, value, Convert.ToDateTime(dataRow[componentDescriptor.ValuationDate]).ToShortDateString());
                            throw new ArgumentOutOfRangeException("effectiveDate", message);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only components with an acquisition date are changed. For each one, every non-null
        /// submitted value is copied, except that component's construction date and acquisition
        /// type. The copy is repeated for each qualifying component.
        /// </summary>
        private void UpdateValuationComponents(DataRow row, DateTime effectiveDate, IEnumerable<ValuationComponentDescriptor> valuationOutputs, AssetMergeInfo assetMergeInfos)
        {
            foreach (var componentDescriptor in valuationOutputs)
            {
                if (!IsFieldNull(row, componentDescriptor.AcqusitionDate))
                {
                    foreach (var item in assetMergeInfos.AssetMergeInfoKeyValuePairs)
                    {
                        if (item.Value != null && item.Key != componentDescriptor.ConstructionDate && item.Key != componentDescriptor.AcqusitionType)
                        {
                            row[item.Key] = item.Value;
                        }
                    }

                    // Reads the acquisition date after the submitted values were copied, so a
                    // submitted acquisition date counts. The construction date is filled in only
                    // when the acquisition day equals the effective day, the pattern is a system
                    // pattern, and no construction date is set yet.
                    if (Convert.ToDateTime(row[componentDescriptor.AcqusitionDate]).Date == effectiveDate.Date && !IsFieldNull(row, componentDescriptor.Pattern)
                    && SystemPatterns.IsSystemPattern(row[componentDescriptor.Pattern].ToString()) && IsFieldNull(row, componentDescriptor.ConstructionDate))
                    {
                        row[componentDescriptor.ConstructionDate] = effectiveDate.Date;
                    }

                    // Always overwritten for a qualifying component, which is why the submitted
                    // acquisition type is never copied.
                    row[componentDescriptor.AcqusitionType] = AssociationType.AssetMerge.GetDescription();
                    row[componentDescriptor.ValuationDate] = effectiveDate.Date;
                }
            }
        }

        /// <summary>
        /// Treats both DBNull and a null reference as an empty field.
        /// </summary>
        private bool IsFieldNull(DataRow dataRow, string fieldName)
        {
            if (dataRow[fieldName] == DBNull.Value)
                return true;

            return dataRow[fieldName] == null ? true : false;
        }

        /// <summary>
        /// Builds the uniqueID IN condition shared by GuardIds and DisposeAssets.
        /// </summary>
        private string GetWhereIn(IEnumerable<int> uniqueIds)
        {
            return QueryGenerateHelper.WhereIn("uniqueID", uniqueIds, false, false);
        }
    }
}
