/*
 * Repairs timestamps of invisible (disposed) asset rows and their sub-asset links, then can remove
 * selected child archive rows. Execute first sets up the valuation-period and financial-year
 * singletons. For four fixed categories, rows stamped at or after their period's close 2 get a new
 * live _Timestamp, and their associations and child archive rows are moved to match. A second pass
 * over all categories runs only when another patch's ExecutedPatch record is older than two
 * minutes; it backs up matching child archive rows before deleting them. Any exception is logged
 * and makes Execute return false.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Cysalix.Common.Util;
using DevExpress.Xpo;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Patch;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.Data;
using Cysalix.Data.Database;
using DataMetadata = MyData.Metadata.DataMetadata;
using FinancialYearHelper = MyData.Components.ValuationPeriod.FinancialYearHelper;
using IFinancialYearHelper = MyData.Components.ValuationPeriod.IFinancialYearHelper;
using ValuationPeriodManager = MyData.Components.ValuationPeriod.ValuationPeriodManager;

namespace MyData.Admin.AutoPatches.Patches
{
    internal class UpdateSplitAssociationDateFix : MyData.Components.Patch.Patch
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UpdateSplitAssociationDateFix));
        /// <summary>
        /// Only these four category identifiers get the timestamp repair; an identifier the asset
        /// register service does not resolve is skipped without logging.
        /// </summary>
        private static readonly string[] _assetTablesNeedtoBeFixed = { "Buildings", "Bridges", "Drains", "GPT" };

        /// <summary>
        /// Added to the repaired live timestamp to give the stamp written to archive rows and
        /// associationDate, so those land 6 ms after the live row.
        /// </summary>
        private const int DiffrenceMiliSeconds = 6;

        private readonly IDatabaseService _databaseService;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly ArchiveHelperFactory _archiveHelperFactory;

        public override Guid ID
        {
            get { return new Guid("D1DDFCF7-8A86-4609-A045-5BC25BB9EE0B"); }
        }

        public override string Description
        {
            get { return "Update Split Association Date and TimeStamp in Archived table."; }
        }

        /// <summary>
        /// Key of another patch's ExecutedPatch record. Whether that record exists, and its
        /// timestamp, decide if the cleanup pass runs and which financial year bounds it.
        /// </summary>
        private Guid migrateSplitAssetPatchId = new Guid("207F07C2-966A-4733-9841-2BDCF5316EC0");

        /// <summary>
        /// The services are kept for Execute, which hands them to the shared singletons and uses
        /// them for every category lookup and table load.
        /// </summary>
        internal UpdateSplitAssociationDateFix(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _assetRegisterService = assetRegisterService;
            _archiveHelperFactory = new ArchiveHelperFactory();
            
        }

        public override bool Execute(DbConnection connection)
        {
            try
            {
                // Set up before any other step because the financial-year and period lookups below
                // read FinancialYearHelper.Instance and ValuationPeriodManager.Instance.
                ValuationPeriodManager.Instance.Initialise(_assetRegisterService, null);
                FinancialYearHelper.Instance = new FinancialYearHelper(_databaseService);

                // Stays at DateTime.MinValue when no record is found. That is harmless, because
                // the cleanup pass that reads it only runs when a record was found.
                var FYStartDateForRunningPatch = new DateTime();

                using (var disposalManager = new AssetDisposalManager(_databaseService))
                {
                    bool isPatchRunningForFirstTime;
                    // The unit of work borrows the patch's connection only for the ExecutedPatch
                    // lookup and is disposed before any rows are changed.
                    using (var unitOfWork = new UnitOfWork())
                    {
                        unitOfWork.Connection = connection;

                        var tolearableTimePeriodToRunPatch = new TimeSpan(0, 2, 0);
                        var patchObj = unitOfWork.GetObjectByKey<ExecutedPatch>(migrateSplitAssetPatchId);

                        if(patchObj == null)
                        {
                            // No record means the cleanup pass is skipped entirely, whatever the
                            // variable's name suggests.
                            isPatchRunningForFirstTime = false;
                        }
                        else
                        { 
                            // A record stamped 90 seconds ago gives false, while one stamped 3
                            // minutes ago gives true.
                            isPatchRunningForFirstTime = (DateTime.Now - patchObj.TimeStamp) > tolearableTimePeriodToRunPatch;
                            // Financial-year start of that record's timestamp; the cleanup pass
                            // leaves alone any parent disposed after this date.
                            FYStartDateForRunningPatch = FinancialYearHelper.Instance.GetFinancialYearStartDate(patchObj.TimeStamp);
                        }
                    }
                    
                    foreach (var assetType in _assetTablesNeedtoBeFixed)
                    {
                        // A category the register does not know comes back null, and its table is
                        // skipped.
                        var category = _assetRegisterService.GetAssetCategoryByIdentifier(assetType);

                        if (category != null)
                        {
                            // Loads this category's disposal data into the manager, and the
                            // GetDisposedAssetRecord calls below read from it.
                            disposalManager.LoadData(new[] {category.Identifier}, connection);

                            var disposedAssetRows = GetDiposedRows(category, connection);
                            foreach (DataRow row in disposedAssetRows.Rows)
                            {
                                var untyId = DataSetHelper.GetPropertyValue<int>(row, "uniqueID");
                                var disposedAssetRecord = disposalManager.GetDisposedAssetRecord(assetType, untyId);

                                // Invisible rows that have no disposal record are logged and
                                // skipped without changing anything.
                                if (disposedAssetRecord == null)
                                {
                                    Logger.Error(string.Format(
                                        "Asset Category : {0}, Asset ID : {1} is invisible but does not exist in DisposedAssets table.",
                                        category.Identifier, untyId));
                                    continue;
                                }


                                // Only disposals that WithInFinancialYear rejects are repaired;
                                // the others keep their timestamps.
                                var disposedWithInAssetRegisterLifetime = FinancialYearHelper.Instance.WithInFinancialYear(disposedAssetRecord.DisposalDate);
                                // The parent category's archive helper is also the one used later
                                // to read the children's archive rows.
                                var helper = _archiveHelperFactory.Create(category, _databaseService);

                                if (!disposedWithInAssetRegisterLifetime)
                                {
                                    // The live row's current _Timestamp, compared below against
                                    // the close-2 stamp of the disposal's period.
                                    var pastTimeStamp = DataSetHelper.GetPropertyValue<DateTime>(row, "_Timestamp");

                                    var diposedDateFYStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(disposedAssetRecord.DisposalDate);
                                    // The period is looked up by the financial-year start of the
                                    // disposal date; when no period is found, the asset is logged
                                    // and left unchanged.
                                    var period = ValuationPeriodManager.Instance.GetValuationPeriod(diposedDateFYStartDate, null);

                                    if (period == null)
                                    {
                                        Logger.Error(String.Format("Category {0} with ID {1} did not dispose within valid financial year.", category, untyId));   
                                    }
                                    else
                                    {
                                        var pastTimeStampIsInDifferentFYToDisposedDate =
                                            DisposedDateandAssetRecordTimeStampinDifferentFY(pastTimeStamp, period);

                                        // Rows stamped before close 2 are left as they are.
                                        if (pastTimeStampIsInDifferentFYToDisposedDate)
                                        {
                                            // The new stamp is based on close 2 when the disposal
                                            // record says it fell between close 1 and close 2, and
                                            // on close 1 otherwise.
                                            var updatedTimeStamp = GetUpdatedTimeStamp(period,
                                                                                       disposedAssetRecord.
                                                                                           DisposedBetweenC1andC2);

                                            // The live row is written first, then its associations
                                            // and child archives at the stamp 6 ms later.
                                            UpdateAssetRowTimeStamp(category, untyId, updatedTimeStamp, connection);

                                            var archivedTimeStamp = updatedTimeStamp.AddMilliseconds(DiffrenceMiliSeconds);

                                            UpdateArchivedRowsAndSubAsset(category, untyId, helper, archivedTimeStamp, connection);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This pass covers every category, not only the four above. It reuses the same
                    // disposal manager and loads each category's data before reading from it.
                    if (isPatchRunningForFirstTime)
                    {
                        foreach (var category in _assetRegisterService.GetAllAssetCategories())
                        {
                            disposalManager.LoadData(new[] { category.Identifier }, connection);

                            var disposedAssetRows = GetDiposedRows(category, connection);

                            foreach (DataRow row in disposedAssetRows.Rows)
                            {
                                var uniqeID = DataSetHelper.GetPropertyValue<int>(row, "uniqueID");
                                var disposedAssetRecord = disposalManager.GetDisposedAssetRecord(category.Identifier, uniqeID);

                                var helper = _archiveHelperFactory.Create(category, _databaseService);

                                if (disposedAssetRecord == null)
                                {
                                    Logger.Error(string.Format(
                                        "Asset Category : {0}, Asset ID : {1} is invisible but does not exist in DisposedAssets table.",
                                        category.Identifier, uniqeID));
                                }
                                else
                                {
                                    // Passes the financial-year start of the other patch's run;
                                    // disposals after that date return early inside the method.
                                    DeleteIncorrectlyAddedOpeningBalanceRow(uniqeID, helper, disposedAssetRecord.DisposalDate, FYStartDateForRunningPatch, connection);
                                }
                            }
                        }
                    }
                    // Reached only if nothing threw; errors for single rows are logged but do not
                    // change this result.
                    return true;
                }
            }
            catch (Exception exc)
            {
                // Any exception ends processing at the point where it was thrown, and the patch
                // reports failure.
                Logger.Error("Unable to fix split association date problem.", exc);
                return false;
            }
        }

        /// <summary>
        /// Removes child archive rows that share a timestamp with one of the parent's archive rows,
        /// when that timestamp is neither close 1 nor close 2 of its year. Only parents disposed on
        /// or before patchRunFYStartDate are processed. Children are found through the parent's
        /// sub-asset associations.
        /// </summary>
        private void DeleteIncorrectlyAddedOpeningBalanceRow(int parentId, IArchiveHelper archiveHelper, DateTime parentDisposalDate, DateTime patchRunFYStartDate, DbConnection connection)
        {
            var categoryIdentifier = archiveHelper.Metadata.Identifier;

            // Strictly later disposals return at once; a disposal exactly on the start date is
            // still processed.
            if (parentDisposalDate > patchRunFYStartDate)
            {
                return;
            }

            var archives = archiveHelper.GetArchives(parentId, connection);

            foreach (DataRow rowParentAssetArchive in archives.Rows)
            {
                var parentAssetArchiveTimeStamp = DataSetHelper.GetPropertyValue<DateTime>(rowParentAssetArchive, "_Timestamp");

                // Parent archive rows stamped exactly at close 1 or close 2 are kept, and so are
                // their children's matching rows.
                if (!isCloseOneOrCloseTwo(parentAssetArchiveTimeStamp))
                {
                    var dataset = new AssetAssociationDataSet();

                    var SubAsset = dataset.SubAssets;

                    var helper = new CysalixDataTableHelper(SubAsset, _databaseService);

                    // Quotes in the identifier are doubled before it goes into the literal, and
                    // the integer id is inlined. The same association query runs again for each
                    // qualifying archive row of the parent.
                    var where = string.Format(" [{0}] ='{1}' and [{2}] = {3} ", "parentName", (categoryIdentifier ?? string.Empty).Replace("'", "''"), "parentUniqueID", parentId);

                    helper.FillDataTable(new WherePackage(where), connection);


                    foreach (DataRow subAssetRow in SubAsset.Rows)
                    {
                        var childId = DataSetHelper.GetPropertyValue<int>(subAssetRow, "childUniqueID");
                        // The child's archive is read at the parent archive's exact timestamp
                        // through the parent category's helper, so only child rows with that same
                        // stamp come back.
                        var archivedChildsubAssetRows =
                            archiveHelper.GetArchive(childId, parentAssetArchiveTimeStamp, null);

                        removeIncorrectArchive(archivedChildsubAssetRows, categoryIdentifier, connection);
                    }

                }
            }
        }

        /// <summary>
        /// Each row is first copied into a per-category backup table, named from the identifier
        /// plus _UpdateSplitAssociationDateFix, and then deleted from the archive table. Rows are
        /// matched by uniqueID and by the exact _TimeStamp, which is passed as a parameter.
        /// </summary>
        private void removeIncorrectArchive(DataTable archivedChildAssets, string categoryIdentifier, DbConnection connection)
        {
            var backupTable = categoryIdentifier + "_UpdateSplitAssociationDateFix";

            // For SQL Server's Tables schema collection the third restriction is the table name,
            // so this asks whether the backup table already exists.
            var restrictions = new string[4];
            restrictions[2] = backupTable;
            var tableExisted = connection.GetSchema("Tables", restrictions).Rows.Count != 0;

            foreach (DataRow incorrectArchiveRow in archivedChildAssets.Rows)
            {
                var archivedChildUniqueId = DataSetHelper.GetPropertyValue<int>(incorrectArchiveRow, "uniqueID");
                var archivedChildTimeStamp = DataSetHelper.GetPropertyValue<DateTime>(incorrectArchiveRow, "_Timestamp");

                var createBackupTableQuery = new StringBuilder();
                createBackupTableQuery.Append("SELECT * INTO ");
                createBackupTableQuery.Append(backupTable);
                createBackupTableQuery.Append(" FROM ");
                createBackupTableQuery.Append(archivedChildAssets.TableName);
                createBackupTableQuery.Append(" WHERE [");
                createBackupTableQuery.Append("uniqueID");
                createBackupTableQuery.Append("] = ");
                // uniqueID is an int and is appended as text, while the timestamp goes through a
                // parameter so that its exact value is matched.
                createBackupTableQuery.Append(archivedChildUniqueId);
                createBackupTableQuery.Append(" AND [");
                createBackupTableQuery.Append("_TimeStamp");
                createBackupTableQuery.Append("] = @parentArchivedTimeStamp");


                var insertIntoBackupTableQuery = new StringBuilder();

                insertIntoBackupTableQuery.Append("INSERT INTO ");
                insertIntoBackupTableQuery.Append(backupTable);
                insertIntoBackupTableQuery.Append(" SELECT * FROM ");
                insertIntoBackupTableQuery.Append(archivedChildAssets.TableName);
                insertIntoBackupTableQuery.Append(" WHERE [");
                insertIntoBackupTableQuery.Append("uniqueID");
                insertIntoBackupTableQuery.Append("] = ");
                insertIntoBackupTableQuery.Append(archivedChildUniqueId);
                insertIntoBackupTableQuery.Append(" AND [");
                insertIntoBackupTableQuery.Append("_TimeStamp");
                insertIntoBackupTableQuery.Append("] = @parentArchivedTimeStamp");


                var deleteFromArchiveTableQuery = new StringBuilder();
                deleteFromArchiveTableQuery.Append("DELETE FROM ");
                deleteFromArchiveTableQuery.Append(archivedChildAssets.TableName);
                deleteFromArchiveTableQuery.Append(" WHERE [");
                deleteFromArchiveTableQuery.Append("uniqueID");
                deleteFromArchiveTableQuery.Append("] = ");
                deleteFromArchiveTableQuery.Append(archivedChildUniqueId);
                deleteFromArchiveTableQuery.Append(" AND [");
                deleteFromArchiveTableQuery.Append("_TimeStamp");
                deleteFromArchiveTableQuery.Append("] = @parentArchivedTimeStamp");

                using (var command = connection.CreateCommand())
                {
                    // INSERT is used when the backup table exists; otherwise SELECT INTO creates
                    // it with the archive table's columns.
                    if (tableExisted)
                    {
                        command.CommandText = insertIntoBackupTableQuery.ToString();
                    }
                    else
                    {
                         command.CommandText = createBackupTableQuery.ToString();
                         
                    }

                    var param = command.CreateParameter();
                    param.ParameterName = "@parentArchivedTimeStamp";
                    param.Value = archivedChildTimeStamp;
                    command.Parameters.Add(param);
                    command.ExecuteNonQuery();
                }

                // The delete runs after the copy and uses the same uniqueID and timestamp; if the
                // copy throws, the delete is never reached.
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = deleteFromArchiveTableQuery.ToString();

                    var param = command.CreateParameter();
                    param.ParameterName = "@parentArchivedTimeStamp";
                    param.Value = archivedChildTimeStamp;
                    command.Parameters.Add(param);

                    command.ExecuteNonQuery();
                }

            }
        }
        /// <summary>
        /// Uses exact equality against the pre- and post-revaluation stamps of the timestamp's own
        /// financial year, so a stamp one millisecond off counts as neither.
        /// </summary>
        private bool isCloseOneOrCloseTwo(DateTime timeStamp)
        {
            var year = FinancialYearHelper.Instance.GetFinancialYear(timeStamp);
            var close1 = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(year);
            var close2 = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(year);

            if ((close1 == timeStamp) || (close2 == timeStamp))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads the live row by uniqueID with persistent columns only, sets _Timestamp, and writes
        /// the row back over the given connection.
        /// </summary>
        private void UpdateAssetRowTimeStamp(IAssetCategoryMetadata category, int parentId, DateTime updatedTimeStamp, DbConnection connection)
        {
            var assetDataTable = category.DataMetadata.ToDataTable();
            var helper = new CysalixDataTableHelper(assetDataTable, DataMetadata.IsPersistantColumn, _databaseService);
            var where = new WherePackage(string.Format(" [{0}] = {1}", "uniqueID", parentId));
            helper.FillDataTable(where, connection);

            foreach (DataRow row in helper.DataTable.Rows)
            {
                DataSetHelper.SetPropertyValue(row, "_Timestamp", updatedTimeStamp);
            }
            helper.UpdateDataTable(connection, false);

        }

        /// <summary>
        /// If the chosen close stamp falls on day D, the result is day D-1 with its time set by
        /// ToEndOfDay983Milliseconds.
        /// </summary>
        private DateTime GetUpdatedTimeStamp(ValuationPeriodDataSet.ValuationPeriodsRow period, bool isDisposedBetweenC1andC2)
        {
            if (isDisposedBetweenC1andC2)
            {
                var timeStamp = period.close2Timestamp;
                return timeStamp.AddDays(-1).ToEndOfDay983Milliseconds();
            }
            var c1TimeStamp = period.close1Timestamp;
            return c1TimeStamp.AddDays(-1).ToEndOfDay983Milliseconds();
        }

        /// <summary>
        /// The old associationDate is read before it is overwritten, because it is the timestamp
        /// used to find the child's archive rows. Then both associationDate and those archive rows'
        /// _Timestamp are set to updatedTimeStamp. Each child's archive table is saved inside the
        /// loop, and the association table is saved once at the end.
        /// </summary>
        private void UpdateArchivedRowsAndSubAsset(IAssetCategoryMetadata category, int parentId, IArchiveHelper archiveHelper, DateTime updatedTimeStamp, DbConnection connection)
        {
            var dataset = new AssetAssociationDataSet();

            var SubAsset = dataset.SubAssets;

            var helper = new CysalixDataTableHelper(SubAsset, _databaseService);

            var where = string.Format(" [{0}] ='{1}' and [{2}] = {3} ", "parentName", (category.Identifier ?? string.Empty).Replace("'", "''"), "parentUniqueID", parentId);

            helper.FillDataTable(new WherePackage(where), connection);

            foreach (DataRow item in SubAsset.Rows)
            {
                var childId = DataSetHelper.GetPropertyValue<int>(item, "childUniqueID");
                var timeStamp = DataSetHelper.GetPropertyValue<DateTime>(item, "associationDate");
                DataSetHelper.SetPropertyValue(item, "associationDate", updatedTimeStamp);

                var archivedChildSubAssetRows = archiveHelper.GetArchive(childId, timeStamp, null);

                foreach (DataRow archiveRow in archivedChildSubAssetRows.Rows)
                {
                    DataSetHelper.SetPropertyValue(archiveRow, "_Timestamp", updatedTimeStamp);
                }

                var archiveHelper2 = new CysalixDataTableHelper(archivedChildSubAssetRows,
                                                                ArchiveHelper.archiveColumnChooser, _databaseService);

                archiveHelper2.UpdateDataTable(null, true);
            }
            helper.UpdateDataTable(null, true);
        }

        /// <summary>
        /// Returns true when the live stamp is at or after the period's close-2 stamp; an equal
        /// stamp counts as true.
        /// </summary>
        private bool DisposedDateandAssetRecordTimeStampinDifferentFY(DateTime assetDisposedTimeStamp, ValuationPeriodDataSet.ValuationPeriodsRow period)
        {
            return assetDisposedTimeStamp >= period.GetClose2Timestamp();
        }

        /// <summary>
        /// Returns every row of the category's table with invisible = 1, using persistent columns
        /// only; an empty table leaves nothing to do for that category.
        /// </summary>
        private DataTable GetDiposedRows(IAssetCategoryMetadata category, DbConnection connection)
        {
            var assetDataTable = category.DataMetadata.ToDataTable();
            var helper = new CysalixDataTableHelper(assetDataTable, DataMetadata.IsPersistantColumn, _databaseService);

            var where = new WherePackage(string.Format(" [{0}] = 1", "invisible"));

            helper.FillDataTable(where, connection);

            return helper.DataTable;
        }
    }
}
