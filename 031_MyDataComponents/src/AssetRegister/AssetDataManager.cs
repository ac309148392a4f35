using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Cysalix.Common.Util;
using DevExpress.XtraEditors;
using JetBrains.Annotations;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.ValuationPeriod;
using MyData.Data.ConcurrencyResolver;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// Specialisation of <see cref="DataManager"/> for core asset management.
    /// </summary>
    class AssetDataManager : DataManager
    {
        #region Fields

        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetDataManager));
        private readonly IAssetDeleteValidationService _assetDeleteValidationService;
        private readonly IAssetCategoryMetadata metadata;
        private readonly ArchiveHelper archiveHelper;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetDataManager"/> class.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="archiveHelper">The archive helper.</param>
        /// <param name="concurrencyResolverFactory">The concurrency resolver factory.</param>
        /// <param name="databaseService">The database service.</param>
        /// <param name="assetDeleteValidationService">The delete asset service</param>
        public AssetDataManager(IAssetCategoryMetadata metadata, AssetDatabaseRepository repository, ArchiveHelper archiveHelper, IConcurrencyResolverFactory concurrencyResolverFactory, Cysalix.Data.Database.IDatabaseService databaseService, IAssetDeleteValidationService assetDeleteValidationService)
            : base(repository, concurrencyResolverFactory, databaseService)
        {
            this.metadata = metadata;
            this.archiveHelper = archiveHelper;
            _assetDeleteValidationService = assetDeleteValidationService;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the asset database repository.
        /// </summary>
        public AssetDatabaseRepository AssetDatabaseRepository
        {
            // The constructor only accepts an AssetDatabaseRepository, so this cast holds.
            get { return (AssetDatabaseRepository)Repository; }
        }

        /// <summary>
        /// Gets the current row's asset id.
        /// </summary>
        public string CurrentRecordAssetId
        {
            get
            {
                // With no current record the id is empty rather than null.
                if (CurrentRecord == null) return string.Empty;
                return AssetDataRowHelper.GetAssetID(CurrentRecord.Row);
            }
        }

        #endregion Properties

        #region Methods

        protected override void OnCommittingNewRow(DataRow row)
        {
            // New rows default to the end of today and the start of the current financial year.
            AssetDataRowHelper.SetDefaults(row, metadata, DateTimeHelper.ToEndOfDay(DateTime.Now), FinancialYearHelper.Instance.CurrentStartDate, null);
            base.OnCommittingNewRow(row);
        }

        /// <summary>
        /// Deletes the current row.
        /// </summary>
        public override void DeleteCurrent()
        {
            if (CurrentRecord == null)
            {
                logger.Error("Can not delete. Current record is null.");
                return;
            }

            // A disposed record cannot be deleted.
            if (AssetDataRowHelper.IsInvisible(CurrentRecord.Row))
            {
                logger.Error("Can not delete. Current record is disposed.");
                return;
            }

            // ValidateDelete reads CurrentRecord.Row, so it relies on the null check above.
            var validationResult = ValidateDelete();
            if (!validationResult.IsValid)
            {
                var failedValidationText = "Failed Validation";
                // The first non-empty validation message is used, otherwise a generic text.
                var firstResultWithMessage = validationResult.FirstOrDefault(v => !string.IsNullOrEmpty(v.Message));
                if (firstResultWithMessage != null)
                    failedValidationText = firstResultWithMessage.Message;

                throw new Exception(failedValidationText);
            }

            base.DeleteCurrent();
        }

        /// <summary>
        /// Validates the deletion of the current record.
        /// </summary>
        /// <returns>The <see cref="ValidationResults"/> regarding whether or not the current record can be deleted.</returns>
        public ValidationResults ValidateDelete()
        {
            return _assetDeleteValidationService.Validate(metadata.Identifier, AssetDataRowHelper.GetUniqueID(CurrentRecord.Row));
        }

        /// <summary>
        /// Determines whether there is a difference in the modifications that requires the creation of an audit trail based on the modified valuation and its inputs.
        /// </summary>
        /// <param name="diffs">Dictionary to look through for modifications</param>
        /// <returns><c>true</c> if an audit trail is needed; otherwise, <c>false</c>.</returns>
        public bool RequireAuditTrail([CanBeNull] IDictionary<string, DataSetHelper.Diff> diffs)
        {
            // A row with errors never asks for an audit trail.
            if (CurrentRecord == null || CurrentRecord.Row.HasErrors)
            {
                return false;
            }

            // With no diffs given, they are worked out from the current row's pending
            // modifications.
            if (diffs == null)
            {
                var modifications = DataSetHelper.GetModifications(CurrentRecord.Row);
                if (modifications == null || modifications.Count == 0)
                {
                    return false;
                }

                // The diffs are keyed by column name so they can be matched against the field
                // names below.
                diffs = modifications.ToDictionary(diff => diff.Key.ColumnName, diff => diff.Value);
            }

            // A dictionary passed in empty also means no audit trail.
            if (diffs.Count == 0)
            {
                return false;
            }

            var valuations = metadata.ValuationOutputs;
            var modifiedColumnNames = diffs.Keys;

            // This is true if any user input parameter of any valuation unit was edited.
            var isValuationInputModified = valuations
                .Select(valuationComponentDescriptor => metadata.DataMetadata.GetUserInputParameters(valuationComponentDescriptor.Unit))
                .Any(unitFields => unitFields.Any(unitField => modifiedColumnNames.Contains(unitField)));

            // This is true if any persisted output field of any valuation was edited.
            var isValuationModified = valuations
                .Select(valuationComponentDescriptor => valuationComponentDescriptor.GetAllPersistentFields())
                .Any(valuationFields => valuationFields.Any(valuationField => modifiedColumnNames.Contains(valuationField)));

            // These fair-value settings always need an audit trail, whatever the category.
            var isFairValueModified = modifiedColumnNames.Contains("assetFairValueHierarchy") ||
                                      modifiedColumnNames.Contains("assetFairValueClass") ||
                                      modifiedColumnNames.Contains("assetHighestBest") ||
                                      modifiedColumnNames.Contains("assetValMethod") ||
                                      modifiedColumnNames.Contains("assetRecurrence");

            return (isValuationInputModified || isValuationModified || isFairValueModified);
        }

        /// <summary>
        /// Disposes the current record.
        /// </summary>
        /// <param name="disposalDetails">The disposed asset information.</param>
        /// <param name="connection">The connection used during disposal operation</param>
        /// <returns>The validation results of the disposal.</returns>
        public ValidationResults DisposeCurrent(DisposedAsset disposalDetails, DbConnection connection = null)
        {
            var validationResult = new ValidationResults();

            if (CurrentRecord == null)
            {
                const string message = "Can not dispose. Current record is null.";
                logger.Error(message);
                validationResult.AddResult(new ValidationResult(message, null, null, null, null));
                return validationResult;
            }
            try
            {
                
                using (TransactionScope scope = DatabaseService.CreateTransactionScope(connection))
                {
                    // The write-off runs inside the same transaction scope as the disposal.
                    // Returning here skips Complete, so the write-off done in this attempt is
                    // rolled back with the rest.
                    if (!TryWriteOff(disposalDetails, connection, out validationResult))
                        return validationResult;

                    validationResult.AddAllResults(AssetDisposalManager.DisposeAsset(disposalDetails, connection));

                    if (validationResult.IsValid)
                    {
                        // Disposal is a soft flag rather than a delete. IsInvisible then reports
                        // the row as disposed, and DeleteCurrent refuses it.
                        CurrentRecord["invisible"] = 1;
                        Repository.Save(new[] { CurrentRecord.Row }, connection: connection);
                    }
                    // Complete runs only when validation passed, so the invisible flag and the
                    // disposal manager's writes are committed together or not at all.
                    if (validationResult.IsValid)
                        scope.Complete();
                }

                // The record is dropped only after the scope has been disposed, so it stays
                // current if the commit throws.
                if (validationResult.IsValid) //clearing the current record if the record has been committed successfully
                    CurrentRecord = null;
            }
            catch (DBConcurrencyException ex)
            {
                var message = string.Format("Concurrency exception when disposing '{0}' with unique id '{1}'", Repository.Metadata.TableName, CurrentRecordUniqueId);
                logger.Debug(message, ex);

                bool disp = false;

                // The conflict is resolved in its own transaction, separate from the failed
                // disposal attempt.
                using (TransactionScope scope = DatabaseService.CreateTransactionScope(connection))
                {
                    var resolver = GetConcurrencyResolver(connection);
                    var outcome = resolver.ResolveConflict(connection);
                    if (outcome != Resolution.Discard)
                        disp = true;

                    scope.Complete();
                }

                // Unless the changes were discarded, the whole disposal runs again on a new connection. That
                // includes the write-off check and possibly the prompt.
                if (disp)
                {
                    validationResult = DisposeCurrent(disposalDetails, null);
                }
                else
                {
                    validationResult = new ValidationResults();
                    validationResult.AddResult(new ValidationResult("Disposal was aborted after a concurrency conflict.", null, null, null, null));
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Gets a value indicating whether the current record is disposed.
        /// </summary>
        public bool IsCurrentRecordDisposed
        {
            get
            {
                if (CurrentRecord == null) return false;

                return AssetDataRowHelper.IsInvisible(CurrentRecord.Row);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current record is an archive.
        /// </summary>
        public bool IsCurrentRecordAnArchive
        {
            get
            {
                if (CurrentRecord == null) return false;

                return AssetDataRowHelper.IsArchive(CurrentRecord.Row);
            }
        }

        /// <summary>
        /// Sets the current to archive.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="timestamp">The timestamp.</param>
        public void SetCurrentToArchive(int uniqueId, DateTime timestamp)
        {
            var archive = archiveHelper.GetArchive(uniqueId, timestamp);
            // An empty archive clears the current record. Otherwise the first row is taken through
            // the default view, so its sort and filter apply.
            CurrentRecord = archive.Rows.Count == 0 ? null : archive.DefaultView[0];
        }

        /// <summary>
        /// Creates an archive.
        /// </summary>
        /// <param name="connection">The connection used during archiving operation</param>
        /// <returns>The timestamp of the archive.</returns>
        public DateTime ArchiveCurrent(DbConnection connection = null)
        {
            if (CurrentRecord == null)
            {
                const string message = "Can not create archive. Current record is null.";
                logger.Error(message);
                throw new Exception(message);
            }

            // An archived row cannot be archived again.
            if (IsCurrentRecordAnArchive)
            {
                const string message = "Can not create an archive of an archived record.";
                logger.Warn(message);
                throw new Exception(message);
            }

            // The same local timestamp is passed to the archive and returned. A caller can hand it
            // to SetCurrentToArchive to open this snapshot.
            var timestamp = DateTime.Now;

            // The snapshot is written only when the preview is committed. The preview and the
            // change are both disposed after the commit.
            using (var archiveChange = archiveHelper.Archive(new[] { CurrentRecordUniqueId }, timestamp, overwrite: false, connection: connection))
            {
                using (var preview = archiveChange.CreatePreview())
                {
                    preview.Commit(connection: connection);
                }
            }

            return timestamp;
        }

        /// <summary>
        /// Gets the archives for the current record.
        /// </summary>
        public IEnumerable<DateTime> GetCurrentArchives()
        {
            if (CurrentRecord == null) return new DateTime[0];
            return archiveHelper.GetTimestamps(CurrentRecordUniqueId);
        }

        /// <summary>
        /// Determines if the current asset record has any archives.
        /// </summary>
        public bool CurrentHasArchives()
        {
            if (CurrentRecord == null) return false;
            return archiveHelper.HasArchives(CurrentRecordUniqueId);
        }

        /// <summary>
        /// Saves the key photo.
        /// </summary>
        /// <param name="keyPhoto">The key photo.</param>
        public void SaveKeyPhoto(Image keyPhoto)
        {
            // This needs a current record and saves it straight away.
            AssetDataRowHelper.SaveKeyPhoto(CurrentRecord.Row, keyPhoto);
            SaveCurrent();
        }

        /// <summary>
        /// Writes off a disposed asset for reporting.
        /// </summary>
        /// <param name="disposalDetails">The disposed asset information.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="validationResults">The validation results.</param>
        /// <returns>True if the asset is written off; otherwise false</returns>
        private bool TryWriteOff(DisposedAsset disposalDetails, DbConnection connection, out ValidationResults validationResults)
        {
            validationResults = new ValidationResults();

            // An asset already written off skips the prompt and counts as success.
            if (WriteOffAssetHelper.HasWrittenOff(disposalDetails, connection))
                return true;

            // This blocks on a modal dialog, so the method must run on the UI thread.
            var dialogResult = XtraMessageBox.Show("Current record have depreciation schedule(s), would you like to write off and proceed to dispose asset?", "Disposing Asset", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                // perform write off
                var writeOffResult = WriteOffAssetHelper.WritesOff(disposalDetails, connection);
                if (writeOffResult.UnWrittenOffDisposedAssets.Any())
                {
                    // Only the reason of the first asset that could not be written off is
                    // reported.
                    validationResults.AddAllResults(writeOffResult.UnWrittenOffDisposedAssets.FirstOrDefault().Reason);
                }

                return validationResults.IsValid;
            }

            // Declining returns false with a result noting the cancellation.
            validationResults.AddResult(new ValidationResult("Disposal was cancelled.", null, null, null, null));
            return false;

        }

        #endregion Methods
    }
}
