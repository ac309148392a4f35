/*
 * Fills in missing acquisition archive rows for assets that were made by splitting a parent asset.
 * Execute reads each split record from SubAssets and checks that the parent and child share a
 * category and that the parent has a disposal record. It then decides from the parent's valuation
 * period whether the child's timestamp must be moved back before the period's first close. There
 * are two paths. Where the child already has an acquisition archive, its newest archive row is
 * re-timed. Where it has none, a new archive row is built from the parent's latest archive row.
 * Both paths write back through the connection given to Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Text;
using log4net;
using Cysalix.Common.Util;
using Cysalix.Data;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Patch;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Data;

namespace MyData.Admin.AutoPatches.Patches
{
    public class CreateMissingAcquisitionRowsforSplits : SqlPatch
    {
        /// <summary>
        /// This is the ammount of time added to the acqusition timestamp
        /// If its too small we can not guarantee the crawler ran before our changes
        /// </summary>
        private const int MILLISECONDS_DIFFERENCE_FOR_CHILD = 6;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (CreateMissingAcquisitionRowsforSplits));
        private readonly IDatabaseService _databaseService;
        private readonly ICysalixDataTableHelperCreator _cysalixDataTableHelperCreator;
        private readonly IAssetRegisterService _assetRegisterService;

        /// <summary>
        /// Pairs the archive rows found for a child with whether they count as its acquisition
        /// archive. HasValidAcquisitionArchiveInfo returns it, and Execute picks its branch from
        /// it.
        /// </summary>
        internal class ChildAcquisitionArchive
        {
            public bool HasValidAcquisitionArchive { get; set; }
            public DataTable ChildAcquisitionDataTable { get; set; }
        }

        #region Constructors

        public override Guid ID
        {
            get
            {
                // Specified new Guid
                return new Guid("38A63C0E-0F9E-4E9E-813F-49A5A5D7CC1E");
            }
        }

        public override string Description
        {
            get { return "Creating missing acquisition rows for split records"; }
        }

        public CreateMissingAcquisitionRowsforSplits(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _cysalixDataTableHelperCreator = CysalixDataTableHelper.DefaultCreator.Instance;
            _assetRegisterService = assetRegisterService;
        }


        /// <summary>
        /// Creates the missing acquisition archive rows for split records
        /// </summary>
        /// <param name="connection">the connection the changes are written through</param>
        public override bool Execute(DbConnection connection)
        {
            // The shared static ValuationPeriodManager is replaced and initialised on this
            // connection, because GetValuationPeriod further down reads from it.
            ValuationPeriodManager.Instance = new ValuationPeriodManager(_databaseService);
            ValuationPeriodManager.Instance.Initialise(_assetRegisterService,connection);
            // The financial year helper is rebuilt only while its current start date is still
            // DateTime.MinValue, so an already populated instance is reused.
            if (FinancialYearHelper.Instance.CurrentStartDate == DateTime.MinValue)
            {
                FinancialYearHelper.Instance = new FinancialYearHelper(_databaseService);
            }
            #region
            // The disposal manager is loaded once before the loop, and each split row then queries
            // it by category and parent ID.
            var dataTable = GetSplitAssets();
            var assetDisposalManager = new AssetDisposalManager(_databaseService);
            assetDisposalManager.LoadAll();
            #endregion
            // Any exception in the loop, including the category mismatch below, stops the whole
            // pass and makes Execute return false. Rows written for earlier splits are not undone
            // here.
            try
            {
                foreach (DataRow splitRow in dataTable.Rows)
                {

                    if (splitRow["childUniqueID"] == DBNull.Value || splitRow["childUniqueID"] == null) continue;

                    #region
                    int childUniqueId = Convert.ToInt32(splitRow["childUniqueID"]);
                    int parentUniqueId = Convert.ToInt32(splitRow["parentUniqueID"]);
                    IAssetCategoryMetadata childAssetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(splitRow["childName"].ToString());
                    IAssetCategoryMetadata parentAssetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(splitRow["parentName"].ToString());

                    // This compares the two metadata objects by reference, so both names must
                    // resolve to the same category object.
                    if(childAssetCategory != parentAssetCategory)throw new Exception("Parent asset category does not match with child asset category.");

                    // The split parent must be disposed, because its disposal date becomes the
                    // child's acquisition and valuation date. Parents without a disposal record
                    // are logged and skipped.
                    var parentAssetDisposedData = assetDisposalManager.GetDisposedAssetRecord(parentAssetCategory.Identifier, parentUniqueId);
                    if (parentAssetDisposedData == null)
                    {
                        Logger.Error("Parent ID : " + parentUniqueId + " doesn't have a valid disposed record in Category : " + parentAssetCategory.Identifier);
                        continue;
                    }
                    var parentDisposedDate = parentAssetDisposedData.DisposalDate;
                    var parentDisposedBetweenC1andC2 = parentAssetDisposedData.DisposedBetweenC1andC2;

                    // This is fetched for every row but used only when a new archive row must be
                    // built. It may be null.
                    DataRow parentArchicedRow = GetLatestArchiveRow(parentAssetCategory, parentUniqueId);
                    DataTable childAssetDataTable = GetCurrentAssetRow(childAssetCategory, childUniqueId);

                    if (childAssetDataTable.Rows.Count==0)
                    {
                        Logger.Error("Child ID : " + childUniqueId + " doesn't have a valid Asset Row in Category : " + childAssetCategory.Identifier);
                        continue;
                    }


                    DataTable parentAssetDataTable = GetCurrentAssetRow(parentAssetCategory, parentUniqueId);
                    if (parentAssetDataTable.Rows.Count == 0)
                    {
                        Logger.Error("Parent ID : " + parentUniqueId + " doesn't have a valid Asset Row in Category : " + parentAssetCategory.Identifier);
                        continue;
                    }
                    DataRow parentAssetRow = parentAssetDataTable.Rows[0];
                    // By default the child's archive timestamp follows the timestamp of the
                    // parent's current row.
                    DateTime fromTimestampValue = parentAssetRow.GetPropertyValue<DateTime>(ColumnNames.DB_TIMESTAMP);
                    var isValidTo = true;
                    DateTime valuationPeriodLastDayMidNight983Ms = DateTime.MinValue;
                     // The period is found from the start of the financial year that holds the
                     // disposal date.
                     var currentValuationPeriod= ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.GetFinancialYearStartDate(parentDisposedDate),null);
                    // isValidTo turns false only when all of these hold: the period exists and is
                    // closed, the disposal is not flagged as between C1 and C2, and the parent
                    // timestamp lies outside startDate to close1Timestamp, both ends included. The
                    // anchor then becomes the end of the day before close1Timestamp. For example,
                    // a close at 10:00 on some day gives an anchor late on the previous day.
                    if(currentValuationPeriod!=null && currentValuationPeriod.closed &&
                        !parentDisposedBetweenC1andC2  && 
                        !(DateTimeHelper.IsBetween(fromTimestampValue,currentValuationPeriod.startDate,currentValuationPeriod.close1Timestamp ,true, true)))
                            {
                                valuationPeriodLastDayMidNight983Ms =
                                    DateTimeHelper.ToEndOfDay983Milliseconds(currentValuationPeriod.close1Timestamp.AddDays(-1));
                                isValidTo = false;
                            }

                    var childAcquisitionTable = HasValidAcquisitionArchiveInfo(parentAssetRow, childAssetCategory, childUniqueId);
                    // When an acquisition archive exists and isValidTo is true, neither branch
                    // runs and the child is left unchanged.
                    if (childAcquisitionTable.HasValidAcquisitionArchive && !isValidTo)
                    {

                        #region When there is an acquisition archive in place

                        // The anchor plus 6 ms; for example, an anchor at 23:59:59.983 gives
                        // 23:59:59.989.
                        var acquisitionRowTimestamp = valuationPeriodLastDayMidNight983Ms.AddMilliseconds(MILLISECONDS_DIFFERENCE_FOR_CHILD);
                        var archivedChildData = childAcquisitionTable.ChildAcquisitionDataTable;
                        archivedChildData.DefaultView.Sort = ""+ColumnNames.DB_TIMESTAMP+" desc";
                        
                        
                        
                        // The sorted view only gives the newest timestamp. The matching row is
                        // then found in the original table, because the rows of the sorted copy
                        // are detached from the table that gets written back.
                        var timeStampValue = archivedChildData.DefaultView.ToTable().Rows[0].GetPropertyValue<DateTime>(ColumnNames.DB_TIMESTAMP);
                        var rowWithTimeStamp =
                            childAcquisitionTable.ChildAcquisitionDataTable.Rows.Cast<DataRow>().FirstOrDefault(rowItem => rowItem.GetPropertyValue<DateTime>(ColumnNames.DB_TIMESTAMP) == timeStampValue);
                        // Only the newest archive row is re-timed. Older rows keep their
                        // timestamps.
                        rowWithTimeStamp[ColumnNames.DB_TIMESTAMP] = acquisitionRowTimestamp;

                        AssetDataRowHelper.EvaluateTo(rowWithTimeStamp, childAssetCategory, acquisitionRowTimestamp,connection);

                        // The whole child archive table is written back with the archive column
                        // chooser. The changed row is the only edit made to it here.
                        using (var dataHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(
                                childAcquisitionTable.ChildAcquisitionDataTable,
                                ArchiveHelper.archiveColumnChooser, _databaseService))
                        {
                            dataHelper.UpdateDataTable(connection);
                        }

                        #endregion
                    }
                    else if (!childAcquisitionTable.HasValidAcquisitionArchive)
                    {
                        #region When we have to create things from the bottom

                        DataRow childAssetRow = childAssetDataTable.Rows[0];
                        // With no closed-period conflict, the child row follows its parent's
                        // timestamp by 6 ms; otherwise it follows the end-of-day anchor by 6 ms.
                        var acquisitionRowTimestamp = isValidTo
                                                          ? fromTimestampValue.AddMilliseconds(MILLISECONDS_DIFFERENCE_FOR_CHILD)
                                                          : valuationPeriodLastDayMidNight983Ms.AddMilliseconds(MILLISECONDS_DIFFERENCE_FOR_CHILD);
                        // The new row is copied from the parent's latest archive row, so without
                        // one there is nothing to build from.
                        if (parentArchicedRow == null)
                        {
                            Logger.Error("Parent ID : " + parentUniqueId + " doesn't have an archive row in Category : " + parentAssetCategory.Identifier);
                            continue;
                        }
                        CreateArchiveRow(childAssetCategory, childAssetRow, parentArchicedRow, acquisitionRowTimestamp, parentDisposedDate,connection);

                        #endregion  
                    }
                    #endregion
                }
                return true;
            }
            catch (Exception e)
            {
                // Log
                Logger.Error("Failed to create missing acquisition rows for split records.", e);

                return false;
            }

        }

        /// <summary>
        /// Builds one new archive row for the child by copying the parent's latest archive row. The
        /// ItemArray copy works because both tables come from ArchiveHelper for the same category,
        /// so their columns line up. Identity columns are then replaced with the child's. For each
        /// valuation output, the acquisition type becomes "Asset Split", and any acquisition or
        /// valuation date the parent had set becomes the parent's disposal date. The row is added
        /// to the child's existing archive table, re-evaluated at the new timestamp, and written.
        /// </summary>
        private void CreateArchiveRow(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentChildRow, DataRow parentArchiveRow, DateTime acquisitionRowTimeStamp, DateTime parentDisposedDate, DbConnection connection)
        {
            DataTable childDataTable;
            var uniqueId = currentChildRow.GetPropertyValue<Int32>(ColumnNames.Unique.DB_UNIQUE_ID);
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);

            // The child's existing archives are loaded so the new row joins a table with the
            // archive schema, and the data helper sees only that row as added.
            childDataTable = archiveHelper.GetArchives(uniqueId, connection);

            DataRow childArchiveRow = childDataTable.NewRow();
            childArchiveRow.ItemArray = parentArchiveRow.ItemArray;
            childArchiveRow[ColumnNames.Unique.DB_UNIQUE_ID] = currentChildRow[ColumnNames.Unique.DB_UNIQUE_ID];
            childArchiveRow[ColumnNames.ASSET_ID] = currentChildRow[ColumnNames.ASSET_ID];
            childArchiveRow[ColumnNames.ASSET_NAME] = currentChildRow[ColumnNames.ASSET_NAME];
            foreach (var valuationComponentDescriptor in assetCategoryMetadata.ValuationOutputs)
            {
                childArchiveRow[valuationComponentDescriptor.AcqusitionType] = "Asset Split";
                // A date is moved only where the parent's value reads as something other than
                // DateTime.MinValue, so dates the parent never had stay as copied.
                if (parentArchiveRow.GetPropertyValue<DateTime>(valuationComponentDescriptor.AcqusitionDate) != DateTime.MinValue)
                {
                    childArchiveRow[valuationComponentDescriptor.AcqusitionDate] = parentDisposedDate;
                }
                if (parentArchiveRow.GetPropertyValue<DateTime>(valuationComponentDescriptor.ValuationDate) != DateTime.MinValue)
                {
                    childArchiveRow[valuationComponentDescriptor.ValuationDate] = parentDisposedDate;
                    
                }
            }
            childArchiveRow[ColumnNames.DB_TIMESTAMP] = acquisitionRowTimeStamp;
            childDataTable.Rows.Add(childArchiveRow);
            AssetDataRowHelper.EvaluateTo(childArchiveRow, assetCategoryMetadata, acquisitionRowTimeStamp, connection);
            
            using (var dataHelper = _cysalixDataTableHelperCreator.CreateDataTableHelper(
                                childDataTable,
                                ArchiveHelper.archiveColumnChooser, _databaseService))
            {
                dataHelper.UpdateDataTable(connection);
            }
        }


        /// <summary>
        /// Reads every SubAssets row with type 1. It uses its own connection from the database
        /// service, not the one Execute was given.
        /// </summary>
        private DataTable GetSplitAssets()
        {
            var subassetsDataTable = new DataTable("SubAssets");
            using (var connection = _databaseService.CreateConnection())
            {
                using (var selectCommand = connection.CreateCommand())
                {
                    using (var adapter = _databaseService.CreateDataAdapter())
                    {
                        
                        selectCommand.CommandText = string.Format(@"SELECT * FROM [{0}] WHERE type = 1",
                            "SubAssets");

                        adapter.SelectCommand = selectCommand;
                        adapter.Fill(subassetsDataTable);
                    }
                }
                return subassetsDataTable;
            }
        }


        /// <summary>
        /// There are two attributes to Valuation Component Descriptor 
        /// This validates that the valuation component is valid by checking
        /// the aquisitoin date, if that's valid then the Aquisition Archive is valid
        /// even if Aquisition Type is Null and Valuation Date is Null
        /// </summary>
        /// <returns> Is Valid Aquisition Round Trip</returns>
        private ChildAcquisitionArchive HasValidAcquisitionArchiveInfo(DataRow original, IAssetCategoryMetadata assetCategoryMetadata, int uniqueId)
        {
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);

            var whereClause = new StringBuilder();
            // The clause starts as the unique-ID filter plus an open group. Each component whose
            // acquisition date is set on the parent's current row adds "(acquisition = valuation)
            // AND". With two such components the end result is " ([id] = @p1) AND ( (A1 = V1) AND
            // (A2 = V2) )".
            whereClause.Append(string.Format(" ([{0}] = @p1) AND (",  ColumnNames.Unique.DB_UNIQUE_ID));

            bool previousClause = false;
            
            foreach (
                var valuationComponentDescriptor in
                    assetCategoryMetadata.ValuationOutputs.Where(
                        item => !IsEmptyValuationComponent(original, item)))
            {
                previousClause = true;
                whereClause.Append(string.Format(" ({0} = {1}) AND", valuationComponentDescriptor.AcqusitionDate,
                                                 valuationComponentDescriptor.ValuationDate));
            }
            var whereClauseString = whereClause.ToString();
            // No component was added, so the dangling "AND (" is cut and only the unique-ID filter
            // is left.
            if (whereClauseString.TrimEnd().EndsWith("AND ("))
            {
                whereClauseString = whereClauseString.Remove(whereClauseString.LastIndexOf("AND (", StringComparison.CurrentCultureIgnoreCase));
            }
            else if (whereClauseString.TrimEnd().EndsWith("AND"))
            {
                // The trailing AND is dropped and the open group is closed.
                whereClauseString = whereClauseString.Remove(whereClauseString.LastIndexOf("AND", StringComparison.CurrentCultureIgnoreCase));
                whereClauseString = string.Format("{0})", whereClauseString);
            }
            
            var values = new Dictionary<string, object>
                            {
                                {"@p1", uniqueId}
                            };
            var wherePackage = new WherePackage(whereClauseString, values);
            var dataTable = archiveHelper.getArchive(wherePackage);

            var childAcquisition = new ChildAcquisitionArchive
                                       {
                                           ChildAcquisitionDataTable = dataTable,
                                           HasValidAcquisitionArchive = previousClause && dataTable.Rows.Count > 0
                                       };
            dataTable.Dispose();
            return childAcquisition;
        }

        /// <summary>
        /// A component counts as empty when the acquisition date column on the given row holds
        /// DBNull or null.
        /// </summary>
        private bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
        {
            if (original[valuationComponentDescriptor.AcqusitionDate] == DBNull.Value)
            {
                return true;
            }
            return (original[valuationComponentDescriptor.AcqusitionDate] == null);
        }

        /// <summary>
        /// Loads all archive rows for the ID, newest timestamp first, and returns the first one or
        /// null if there are none. The row returned belongs to the sorted copy, not to the table
        /// first loaded.
        /// </summary>
        private DataRow GetLatestArchiveRow(IAssetCategoryMetadata assetCategoryMetadata, int uniqueId)
        {
            #region GetParentArchiveAsset
            var archiveHelper = new ArchiveHelper(assetCategoryMetadata, _databaseService);

            var whereClauseFormat = string.Format("[{0}] = @p1", ColumnNames.Unique.DB_UNIQUE_ID);
            var values = new Dictionary<string, object>
                            {
                                {"@p1", uniqueId}
                            };
            var wherePackage = new WherePackage(whereClauseFormat, values);
            var dataTable = archiveHelper.getArchive(wherePackage);

            #region Configure a DataView object to sort the copied table

            DataView dv = dataTable.DefaultView;
            dv.Sort = ColumnNames.DB_TIMESTAMP+" desc";
            dataTable = dv.ToTable();
            #endregion
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0];
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Returns the asset's current rows, read through a DatabaseRepository for the category's
        /// data metadata. Callers treat an empty table as a missing asset and use only the first
        /// row.
        /// </summary>
        private DataTable GetCurrentAssetRow(IAssetCategoryMetadata assetCategory, int uniqueId)
        {
            var databaseRepository = new DatabaseRepository(assetCategory.DataMetadata, _databaseService);
                
            var whereClauseFormat = string.Format("[{0}] = @p1 ", ColumnNames.Unique.DB_UNIQUE_ID);
            var values = new Dictionary<string, object>
                             {
                                 {"@p1", uniqueId}
                             };
            var wherePackage = new WherePackage(whereClauseFormat, values);
            return databaseRepository.GetRows(wherePackage);
        }
        #endregion
    }
       
}
