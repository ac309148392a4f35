/*
 * Reads, saves and deletes impairment headers and their per-component data rows through two
 * in-memory DataTables. The tables are built from XML schema documents and linked in one DataSet
 * by a cascading foreign key. Each operation first clears these shared tables, opens its own
 * connection, fills them through MDDataTableHelper with a where clause, and then either maps the
 * rows to ImpairmentRecord objects or writes the changed rows back. Reads filter headers by
 * category and data rows by date ranges. Save and remove run inside a transaction scope and update
 * the two tables in a set order. Because the tables are instance fields reused by every call,
 * concurrent calls on one instance would share the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetImpair.DataModel;
using MyData.Data;
using MyData.Resource;
using log4net;
namespace MyData.Components.AssetImpair
{
    public class ImpairmentManager : IImpairmentManager
    {
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Owns both tables so that the foreign key and parent relation added in CreateReferences
        /// can span them.
        /// </summary>
        private DataSet _inMemoryDataSet;
        /// <summary>
        /// Header table, one row per impairment. SaveImpairment and RemoveImpairment call Rows.Find
        /// with the record ID, and Find needs a primary key, so the schema document must make
        /// uniqueID that key.
        /// </summary>
        private DataTable _impairmentDataTable;
        /// <summary>
        /// Component data table. Each row points to its header through impairmentID, and Rows.Find
        /// is called on it with ImpairmentDataID.
        /// </summary>
        private DataTable _impairmentDataDataTable;
        private static readonly ILog _log = LogManager.GetLogger(typeof(ImpairmentManager));
        /// <summary>
        /// Both services are checked for null with ArgumentException rather than
        /// ArgumentNullException. The XML resource service is used only to build the tables here
        /// and is not kept.
        /// </summary>
        public ImpairmentManager(IDatabaseService databaseService, IXmlResourceService xmlResourceService)
        {
            if (databaseService == null)
            {
                throw new ArgumentException("Database service can not be null.", "databaseService");
            }
            if (xmlResourceService == null)
            {
                throw new ArgumentException("XML Resource service can not be null.", "xmlResourceService");
            }

            _databaseService = databaseService;
            CreateDataTables(xmlResourceService);
        }

        /// <summary>
        /// Both tables must exist before CreateReferences adds them to the DataSet and links their
        /// columns.
        /// </summary>
        private void CreateDataTables(IXmlResourceService xmlResourceService)
        {
            _inMemoryDataSet = new DataSet();

            _impairmentDataTable =
                MDDataTableHelper.CreateDataTable(xmlResourceService.GetDocument(XmlType.Database,
                                                                                 "System.Impairments.xml"));
            _impairmentDataDataTable =
               MDDataTableHelper.CreateDataTable(xmlResourceService.GetDocument(XmlType.Database,
                                                                                "System.ImpairmentsData.xml"));

            CreateReferences(_inMemoryDataSet, _impairmentDataTable, _impairmentDataDataTable);
        }

        /// <summary>
        /// Disposal happens only in this finalizer, so the tables and DataSet stay alive until the
        /// garbage collector runs it.
        /// </summary>
        ~ImpairmentManager()
        {
            if (_impairmentDataTable != null) _impairmentDataTable.Dispose();
            if (_impairmentDataDataTable != null) _impairmentDataDataTable.Dispose();
            if (_inMemoryDataSet != null) _inMemoryDataSet.Dispose();
        }

        /// <summary>
        /// Reads every record of the category in the four ranges and then keeps only one asset's
        /// records in memory, so the database query does not filter by asset. For example, ten
        /// headers in the category, two of them for assetUniqueID 7, gives two records.
        /// </summary>
        public IImpairmentRecord[] GetImpairmentRecord(string categoryIdentifier,
                                                       int assetUniqueID,
                                                       DateTime impairmentStartDate,
                                                       DateTime impairmentEndDate,
                                                       DateTime impairmentCreatedStartDate,
                                                       DateTime impairmentCreatedEndDate,
                                                       bool inclusiveRevaluationPhaseData = false)
        {
            var impairmentRecordList = GetAllImpairmentRecords(categoryIdentifier, impairmentStartDate, impairmentEndDate, impairmentCreatedStartDate, impairmentCreatedEndDate, inclusiveRevaluationPhaseData);
            return impairmentRecordList.Where((item) => { return item.AssetUniqueID == assetUniqueID; }).ToArray();
        }

        /// <summary>
        /// Both ranges apply together: a data row must fall in the impairmentDate range and in the
        /// _operationalTimestamp range. The flag only decides whether the upper bounds are
        /// inclusive.
        /// </summary>
        public IImpairmentRecord[] GetAllImpairmentRecords(string categoryIdentifier, DateTime impairmentStartDate, DateTime impairmentEndDate, DateTime impairmentCreatedStartDate, DateTime impairmentCreatedEndDate, bool inclusiveRevaluationPhaseData = false)
        {
            var whereClause = "";
            // With the flag set, a row whose impairmentDate equals impairmentEndDate is kept (<=).
            // Without it, the same row is dropped (<), which makes the range half-open.
            if (inclusiveRevaluationPhaseData == true)
                whereClause = string.Format(
                    "({0} >= @impairmentStartDate and {0} <= @impairmentEndDate and {1} >= @impairmentCreatedStartDate and {1} <= @impairmentCreatedEndDate )",
                    "impairmentDate", "_operationalTimestamp");
            else
                whereClause = string.Format(
                    "({0} >= @impairmentStartDate and {0} < @impairmentEndDate and {1} >= @impairmentCreatedStartDate and {1} < @impairmentCreatedEndDate )",
                    "impairmentDate", "_operationalTimestamp");

            // The keys must match the @ placeholders in whereClause exactly, because they are
            // bound as named parameters.
            var wherePackageParams = new Dictionary<string, object>()
                                         {
                                             {"@impairmentStartDate", impairmentStartDate},
                                             {"@impairmentEndDate", impairmentEndDate},
                                             {"@impairmentCreatedStartDate", impairmentCreatedStartDate},
                                             {"@impairmentCreatedEndDate", impairmentCreatedEndDate}
                                         };


            // The clause filters only data rows. Headers are still selected by category alone in
            // GetImpairmentRecords.
            return GetImpairmentRecords(categoryIdentifier, whereClause, wherePackageParams);
        }

        /// <summary>
        /// This will retrieve only the impairment records that was created for the stated impairment date range.
        /// 
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <param name="impairmentStartDate"></param>
        /// <param name="impairmentEndDate"></param>
        /// <param name="inclusiveRevaluationPhaseData"></param>
        /// <returns></returns>
        public IImpairmentRecord[] GetAllImpairmentRecordsByImpairmentDate(string categoryIdentifier, DateTime impairmentStartDate, DateTime impairmentEndDate, bool inclusiveRevaluationPhaseData = false)
        {
            var whereClause = "";
            // Same bound rule as GetAllImpairmentRecords, applied to impairmentDate only.
            if (inclusiveRevaluationPhaseData == true)
                whereClause = string.Format(
                    "({0} >= @impairmentStartDate and {0} <= @impairmentEndDate )",
                    "impairmentDate");
            else
                whereClause = string.Format(
                    "({0} >= @impairmentStartDate and {0} < @impairmentEndDate )",
                    "impairmentDate");


            var wherePackageParams = new Dictionary<string, object>()
                                         {
                                             {"@impairmentStartDate", impairmentStartDate},
                                             {"@impairmentEndDate", impairmentEndDate}
                                         };

            return GetImpairmentRecords(categoryIdentifier, whereClause, wherePackageParams);
        }

        /// <summary>
        /// This will retrieve only the impairment records that was created for the stated impairment timestamp range.
        /// 
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <param name="impairmentCreatedStartDate"></param>
        /// <param name="impairmentCreatedEndDate"></param>
        /// <param name="inclusiveRevaluationPhaseData"></param>
        /// <returns></returns>
        public IImpairmentRecord[] GetAllImpairmentRecordsByTimeStamp(string categoryIdentifier, DateTime impairmentCreatedStartDate, DateTime impairmentCreatedEndDate, bool inclusiveRevaluationPhaseData = false)
        {
            var whereClause = "";
            // Only placeholder {1} appears in the format, so "impairmentDate" goes unused and the
            // clause tests _operationalTimestamp alone.
            if (inclusiveRevaluationPhaseData == true)
                whereClause = string.Format(
                    "({1} >= @impairmentCreatedStartDate and {1} <= @impairmentCreatedEndDate )",
                    "impairmentDate", "_operationalTimestamp");
            else
                whereClause = string.Format(
                    "({1} >= @impairmentCreatedStartDate and {1} < @impairmentCreatedEndDate )",
                    "impairmentDate", "_operationalTimestamp");


            var wherePackageParams = new Dictionary<string, object>()
                                         {
                                             {"@impairmentCreatedStartDate", impairmentCreatedStartDate},
                                             {"@impairmentCreatedEndDate", impairmentCreatedEndDate}
                                         };

            return GetImpairmentRecords(categoryIdentifier, whereClause, wherePackageParams);
        }
        /// <summary>
        /// Inserts or updates one header and upserts its data rows in one transaction. It returns
        /// false for a null record, for duplicate headers, or when no header row is available, and
        /// true after the scope completes.
        /// </summary>
        public bool SaveImpairment(IImpairmentRecord impairmentRecord)
        {
            if (impairmentRecord == null) return false;

            // The scope is created before the connection is opened, so the open happens under the
            // ambient transaction that Complete later commits.
            using (TransactionScope _transactionScope = _databaseService.CreateTransactionScope())
            {
                using (DbConnection _connection = _databaseService.CreateConnection())
                {
                    _connection.Open();
                    // Removes rows left by earlier calls, so the row count tested below reflects
                    // only this fill.
                    ClearDataTables();

                    using (var impHelper = new MDDataTableHelper(_impairmentDataTable, _databaseService))
                    {
                        using (var impDataHelper = new MDDataTableHelper(_impairmentDataDataTable, _databaseService))
                        {
                            // Loads at most the header whose uniqueID equals ImpairmentRecordID.
                            // An ID with no stored row, such as 0 for a record not yet saved,
                            // loads nothing and takes the insert branch.
                            impHelper.FillDataTable(new WherePackage(string.Format("({0} = '{1}')", "uniqueID", impairmentRecord.ImpairmentRecordID)),
                                                    _connection);

                            DataRow impRow;
                            // Zero rows means insert, one row means update, and more than one
                            // means the key is not unique, so the save is refused. On the insert
                            // path uniqueID is not assigned here.
                            if (_impairmentDataTable.Rows.Count == 0) //New row
                            {
                                impRow = _impairmentDataTable.NewRow();
                                impRow["assetUniqueID"] = impairmentRecord.AssetUniqueID;
                                impRow["categoryIdentifierName"] = impairmentRecord.CategoryIdentifier;
                                impRow["_operationalTimestamp"] = impairmentRecord.ImpairmentCreatedTimeStamp;

                                _impairmentDataTable.Rows.Add(impRow);
                            }
                            else if (_impairmentDataTable.Rows.Count == 1) //Existing row
                            {
                                // The header is looked up by primary key, and its columns are then
                                // written through its index in the collection.
                                impRow = _impairmentDataTable.Rows.Find(impairmentRecord.ImpairmentRecordID);
                                var index = _impairmentDataTable.Rows.IndexOf(impRow);
                                _impairmentDataTable.Rows[index]["assetUniqueID"] = impairmentRecord.AssetUniqueID;
                                _impairmentDataTable.Rows[index]["categoryIdentifierName"] = impairmentRecord.CategoryIdentifier;
                                _impairmentDataTable.Rows[index]["_operationalTimestamp"] = impairmentRecord.ImpairmentCreatedTimeStamp;
                            }
                            else //query exception
                            {
                                _log.Debug(string.Format("There are multiple data records exists for uniqueID: {0} in [Impairments] table", impairmentRecord.ImpairmentRecordID));
                                // Returning before Complete leaves the transaction scope
                                // uncompleted, so its disposal rolls back.
                                return false;
                            }

                            // Without a header there is nothing to parent the data rows to, so the
                            // save reports false.
                            if (impRow == null)
                            {
                                _log.Debug(
                                    string.Format(
                                        "No records added/updated for uniqueID: {0} in [Impairments] table.",
                                        impairmentRecord.ImpairmentRecordID));
                                return false;
                            }

                            //filter by impairmentID
                            var whereClause = string.Format(
                                "({0}= '{1}')","impairmentID",impairmentRecord.ImpairmentRecordID);

                            // Loads the data rows already stored for this header, so Rows.Find
                            // below can tell updates from inserts.
                            impDataHelper.FillDataTable(new WherePackage(whereClause), _connection);

                            // Each item is matched by ImpairmentDataID. An ID with no loaded row
                            // becomes a new row. Stored rows that are missing from the array are
                            // neither changed nor deleted.
                            foreach (var imp in impairmentRecord.AssociatedImpairmentData)
                            {
                                var impDataRow = _impairmentDataDataTable.Rows.Find(imp.ImpairmentDataID);
                                if (impDataRow == null) //new row
                                {
                                    DataRow newImpairmentDataRow = _impairmentDataDataTable.NewRow();

                                    // Setting the parent through the relation links the new row to
                                    // this header. The cascade update rule carries any later
                                    // change of the header's uniqueID to its linked rows.
                                    newImpairmentDataRow.SetParentRow(impRow);
                                    newImpairmentDataRow["componentName"] = imp.ComponentName;
                                    newImpairmentDataRow["impairmentDate"] = imp.ImpairmentDate;

                                    newImpairmentDataRow["beforeWDV"] = imp.BeforeWDV;
                                    newImpairmentDataRow["afterWDV"] = imp.AfterWDV;
                                    // Every data row takes the header's
                                    // ImpairmentCreatedTimeStamp. The item's own
                                    // ImpairmentDataCreatedTimeStamp is not written.
                                    newImpairmentDataRow["_operationalTimestamp"] =
                                        impairmentRecord.ImpairmentCreatedTimeStamp;

                                    _impairmentDataDataTable.Rows.Add(newImpairmentDataRow);
                                }
                                else //existing row
                                {
                                    var index = _impairmentDataDataTable.Rows.IndexOf(impDataRow);
                                    _impairmentDataDataTable.Rows[index].SetParentRow(impRow);
                                    // impairmentID is also written directly, in addition to the
                                    // link set by SetParentRow.
                                    _impairmentDataDataTable.Rows[index]["impairmentID"] = impairmentRecord.ImpairmentRecordID;
                                    _impairmentDataDataTable.Rows[index]["componentName"] = imp.ComponentName;
                                    _impairmentDataDataTable.Rows[index]["impairmentDate"] = imp.ImpairmentDate;
                                    _impairmentDataDataTable.Rows[index]["beforeWDV"] = imp.BeforeWDV;
                                    _impairmentDataDataTable.Rows[index]["afterWDV"] = imp.AfterWDV;
                                    _impairmentDataDataTable.Rows[index]["_operationalTimestamp"] = impairmentRecord.ImpairmentCreatedTimeStamp;
                                }
                            }
                            // The header is written before the data rows, so a newly inserted
                            // header reaches the database before the rows that refer to it.
                            impHelper.UpdateDataTable(_connection, true);
                            impDataHelper.UpdateDataTable(_connection, true);
                        }
                    }
                    // Reached only when no step returned early or threw. Otherwise the scope is
                    // disposed without Complete and nothing is committed.
                    _transactionScope.Complete();
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes one header and its stored data rows in one transaction. An ID of zero or less
        /// throws. An ID with no stored header deletes nothing and still completes without error.
        /// </summary>
        public void RemoveImpairment(int impairmentUniqueId)
        {
            if (impairmentUniqueId <= 0)
            {
                throw new ArgumentException("Impairment ID is not specified", "impairmentUniqueId");
            }

            // Unlike SaveImpairment, the tables are cleared before the transaction scope is
            // created, so leftover rows from earlier calls are not deleted here.
            ClearDataTables();
            using (TransactionScope _transactionScope = _databaseService.CreateTransactionScope())
            {
                using (DbConnection _connection = _databaseService.CreateConnection())
                {
                    _connection.Open();

                    using (var impHelper = new MDDataTableHelper(_impairmentDataTable, _databaseService))
                    {
                        using (var impDataHelper = new MDDataTableHelper(_impairmentDataDataTable, _databaseService))
                        {
                            impHelper.FillDataTable(
                                new WherePackage(string.Format("({0} = '{1}')", "uniqueID",impairmentUniqueId)),
                                _connection);

                            // The data rows have to be loaded so that the cascading delete has
                            // rows to mark as deleted.
                            impDataHelper.FillDataTable(new WherePackage(string.Format("({0}= '{1}')", "impairmentID", impairmentUniqueId)), _connection);

                            var impRow = _impairmentDataTable.Rows.Find(impairmentUniqueId);
                            if (impRow != null)
                            {
                                // Deleting the header also deletes its loaded data rows, because
                                // the foreign key cascades. The data-row update then removes them
                                // from the database.
                                impRow.Delete();
                            }
                            // The data rows are written before the header, the reverse of the save
                            // order, so child deletes are sent before the header delete.
                            impDataHelper.UpdateDataTable(_connection, true);
                            impHelper.UpdateDataTable(_connection, true);
                        }
                    }

                    _transactionScope.Complete();
                }
            }    
        }

        /// <summary>
        /// Selects headers by category only, with null sent as an empty string. For each header it
        /// runs a second query for its data rows, combining the caller's clause with impairmentID.
        /// A header with no data rows in range is still returned, with an empty
        /// AssociatedImpairmentData. For example, three headers where only one has in-range data
        /// give three records, and two of them have empty arrays.
        /// </summary>
        private IImpairmentRecord[] GetImpairmentRecords(string categoryIdentifier, string whereClause, Dictionary<string, object> wherePackageParams)
        {
            var allRecords = new List<IImpairmentRecord>();
            ClearDataTables();

            using (DbConnection _connection = _databaseService.CreateConnection())
            {
                _connection.Open();
                using (var impHelper = new MDDataTableHelper(_impairmentDataTable, _databaseService))
                {
                    using (var impDataHelper = new MDDataTableHelper(_impairmentDataDataTable, _databaseService))
                    {
                        impHelper.FillDataTable(
                            new WherePackage(string.Format("({0} = @categoryIdentifier)", "categoryIdentifierName"),
                                             new Dictionary<string, object>()
                                                 {
                                                     {"@categoryIdentifier", categoryIdentifier ?? string.Empty}
                                                 }),
                            _connection);

                        //results
                        if (impHelper.DataTable != null && impHelper.DataTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in impHelper.DataTable.Rows)
                            {
                                var impairmentId = DataSetHelper.GetPropertyValue<int>(row, "uniqueID");
                                // Clearing before each fill makes each record get only its own
                                // data rows and not those of earlier headers.
                                impDataHelper.DataTable.Clear();
                                
                                // The caller's clause comes first, and its @ parameters are bound
                                // from wherePackageParams. Only impairmentID is formatted into the
                                // text.
                                var whereClause2 = string.Format(" {0} and ({1} = '{2}')", whereClause, "impairmentID", impairmentId);
                                impDataHelper.FillDataTable(new WherePackage(whereClause2, wherePackageParams), _connection);

                                allRecords.Add(new ImpairmentRecord()
                                                   {
                                                       ImpairmentRecordID = impairmentId,
                                                       ImpairmentCreatedTimeStamp = DataSetHelper.GetPropertyValue<DateTime>(row, "_operationalTimestamp"),
                                                       AssetUniqueID = DataSetHelper.GetPropertyValue<int>(row, "assetUniqueID"),
                                                       CategoryIdentifier = DataSetHelper.GetPropertyValue<string>(row, "categoryIdentifierName"),

                                                       AssociatedImpairmentData =
                                                           impDataHelper.DataTable.AsEnumerable()
                                                            .Select((DataRow row2) => (IImpairmentData)new ImpairmentRecord.ImpairmentData()
                                                            {
                                                                // ImpairmentDataCreatedTimeStamp is not read, so it
                                                                // keeps its default DateTime value in the returned
                                                                // items.
                                                                ImpairmentDataID = DataSetHelper.GetPropertyValue<int>(row2, "uniqueID"),
                                                                ComponentName = DataSetHelper.GetPropertyValue<string>(row2, "componentName"),
                                                                BeforeWDV = DataSetHelper.GetPropertyValue<double>(row2, "beforeWDV"),
                                                                AfterWDV = DataSetHelper.GetPropertyValue<double>(row2, "afterWDV"),
                                                                ImpairmentDate = DataSetHelper.GetPropertyValue<DateTime>(row2, "impairmentDate")
                                                            }).ToArray()
                                                   });
                            }
                        }
                    }
                }
            }
            // The result follows the row order of the header fill and is empty when the category
            // has no headers.
            return allRecords.ToArray();
        }


        /// <summary>
        /// Adds both tables to the DataSet and links header uniqueID to data impairmentID. Deleting
        /// or re-keying a header then cascades to its loaded data rows. AcceptRejectRule.None keeps
        /// AcceptChanges or RejectChanges on a header from spreading to its children.
        /// </summary>
        private void CreateReferences(DataSet inMemoryDataSet, DataTable impairmentDataTable,
                                      DataTable impairmentDataDataTable)
        {
            inMemoryDataSet.Tables.Add(impairmentDataTable);
            inMemoryDataSet.Tables.Add(impairmentDataDataTable);

            // With constraints enforced, a data row whose impairmentID has no matching header is
            // rejected at the point it is added or changed.
            inMemoryDataSet.EnforceConstraints = true;
            inMemoryDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            inMemoryDataSet.Prefix = "";
            inMemoryDataSet.DataSetName = "inMemoryDataSet";

            var foreignKeyReference = new ForeignKeyConstraint("FK_Impairment_uniqueID_ImpairmentData_impairmentID",
                                                          impairmentDataTable.Columns["uniqueID"],
                                                          impairmentDataDataTable.Columns["impairmentID"]);

            foreignKeyReference.DeleteRule = Rule.Cascade;
            foreignKeyReference.UpdateRule = Rule.Cascade;
            foreignKeyReference.AcceptRejectRule = AcceptRejectRule.None;

            impairmentDataDataTable.Constraints.Add(foreignKeyReference);
            // This relation is what SetParentRow in SaveImpairment resolves. That call needs
            // exactly one relation between the two tables.
            impairmentDataDataTable.ParentRelations.Add(impairmentDataTable.Columns["uniqueID"],
                                                   impairmentDataDataTable.Columns["impairmentID"]);
        }

        /// <summary>
        /// Data rows are cleared before headers, so no data row is left pointing at a removed
        /// header. When the header table is already empty, nothing is cleared, even if data rows
        /// remain.
        /// </summary>
        private void ClearDataTables()
        {
            if (_impairmentDataTable != null && _impairmentDataTable.Rows.Count > 0)
            {
                if (_impairmentDataDataTable != null && _impairmentDataDataTable.Rows.Count > 0)
                {
                    _impairmentDataDataTable.Rows.Clear();
                }
                _impairmentDataTable.Rows.Clear();
            }
        }
    }

}
