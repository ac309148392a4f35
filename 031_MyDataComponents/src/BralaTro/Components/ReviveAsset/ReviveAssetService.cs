/*
 * Restores a disposed asset on one connection inside one transaction scope. First it reads the
 * asset's disposal record and reverses the disposal through AssetDisposalManager. Only if that
 * succeeds does it load the asset row, mark it visible, archive it and commit a preview, write
 * audit values, save the row, and revert any write-off. The scope is completed whatever the revive
 * result, and the method returns that result.
 */
using System;
using System.Data;
using System.Transactions;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.AssetDisposal;
using MyData.Components.AuditControl;
using MyData.Metadata;
using log4net;

namespace MyData.Components.ReviveAsset
{
    public class ReviveAssetService : IReviveAssetService
    {
        /// <summary>
        /// Not checked for null in the constructor, unlike the other two dependencies.
        /// </summary>
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly IAuditViewModel _auditViewModel;
        private readonly IDatabaseService _databaseService;

        public static string AuditViewModelNullMessage = "Audit view-model Information can not be null.";
        public static string DatabaseServiceNullMessage = "Database service can not be null.";

        private static readonly ILog Log = LogManager.GetLogger(typeof(ReviveAssetService));

        /// <summary>
        /// initializes the <see cref="ReviveAssetService"/> class.
        /// </summary>
        /// <param name="assetCategoryMetadata">the asset category metadata.</param>
        /// <param name="auditViewModel">the audit viewmodel.</param>
        /// <param name="databaseService">the data service.</param>
        public ReviveAssetService(IAssetCategoryMetadata assetCategoryMetadata, IAuditViewModel auditViewModel, IDatabaseService databaseService)
        {
            if (auditViewModel == null)
            {
                throw new ArgumentException(AuditViewModelNullMessage, "auditViewModel");
            }

            if (databaseService == null)
            {
                throw new ArgumentException(DatabaseServiceNullMessage, "databaseService");
            }

            _assetCategoryMetadata = assetCategoryMetadata;
            _auditViewModel = auditViewModel;
            _databaseService = databaseService;
        }

        /// <summary>
        /// Revives the asset.
        /// </summary>
        public bool ReviveAsset()
        {
            // The connection is opened first, and the scope is then created around it, so every
            // step below shares this one connection.
            using (var mdConnection = _databaseService.CreateConnection())
            {
                mdConnection.Open();
                using (var transactionScope = _databaseService.CreateTransactionScope(mdConnection))
                {
                    // retrieve the information about the disposed record before revive the disposed record
                    var dam = new AssetDisposalManager(_databaseService);
                    // Disposal data for this single category is loaded on the shared connection
                    // before the disposed record is looked up.
                    dam.LoadData(new[] { _assetCategoryMetadata.Identifier }, mdConnection);
                    // Read before the revive call, because the write-off check at the end needs
                    // this record.
                    var disposedAssetRecord = dam.GetDisposedAssetRecord(
                        _assetCategoryMetadata.Identifier, 
                        _auditViewModel.AssetUniqueId);

                    // Revive the disposed asset record
                    bool success = dam.ReviveDisposedAsset(
                        _assetCategoryMetadata.Identifier,
                        _auditViewModel.AssetUniqueId,
                        mdConnection);

                    // If success, revive the main asset record
                    if (success)
                    {
                        // get the DataTable
                        using (var assetDataTable = _assetCategoryMetadata.DataMetadata.ToDataTable())
                        using (var helper = new CysalixDataTableHelper(assetDataTable, DataMetadata.IsPersistantColumn, _databaseService))
                        {
                            // fill table using UniqueID
                            // if we have more than one record with the same id then there must be something wrong
                            helper.FillDataTable(
                                new WherePackage(String.Format("[{0}] = {1}",
                                    "uniqueID",
                                    _auditViewModel.AssetUniqueId)), mdConnection);

                            // mark as visible
                            foreach (DataRow assetRow in helper.DataTable.Rows)
                            {
                                // BeginEdit and EndEdit wrap each change, so the row's value is
                                // committed as one edit before archiving.
                                assetRow.BeginEdit();
                                assetRow.SetField("invisible", false);
                                assetRow.EndEdit();
                            }

                            // archive existing Row
                            var archiveHelper = new ArchiveHelper(_assetCategoryMetadata, _databaseService);
                            // The archive gets the rows after the visibility change but before the
                            // audit values. It is stamped with the current SQL-side time and runs
                            // on the shared connection.
                            using (var previewArchiveHelper =
                                archiveHelper.Archive(
                                    helper.DataTable,
                                    Cysalix.Data.Database.DatabaseService.SqlTimeStampMillisecondCalculator.GetDateTimeNowInSQL(),
                                    false,
                                    mdConnection))
                            {
                                // Generate Preview
                                using (var preview = previewArchiveHelper.CreatePreview(null, mdConnection))
                                {
                                    // The preview is committed inside the same transaction, so it
                                    // is rolled back if a later step throws.
                                    preview.Commit(mdConnection);
                                }
                            }

                            // update audit info
                            foreach (DataRow assetRow in helper.DataTable.Rows)
                            {
                                assetRow.BeginEdit();
                                // Audit values are applied after the archive, so the archived copy
                                // does not carry this revive's audit values.
                                AuditHelper.UpdateAuditValues(assetRow, _auditViewModel);
                                assetRow.EndEdit();
                            }

                            // Saves the visibility and audit changes to the database.
                            helper.UpdateDataTable(mdConnection, true);

                            // if the asset has been written off then to revert the WriteOff
                            if (WriteOffAssetHelper.HasWrittenOff(disposedAssetRecord, mdConnection))
                            {
                                WriteOffAssetHelper.RevertWriteOff(disposedAssetRecord, mdConnection);
                            }
                        }
                    }

                    // Completed even when success is false, so whatever the disposal manager wrote
                    // is committed either way.
                    transactionScope.Complete();
                    return success;
                }
            }
        }
    }
}
