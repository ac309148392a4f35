/*
 * Runs the first close step for one asset category as an item of a multiple-progress list; the
 * constructor points Action at Close1Archive, and the progress control calls it. Close1Archive
 * opens one connection and loads the category's disposals into the disposal manager. It then hands
 * the batches to the nested strategy, which commits each batch's preview and moves the bar. Last,
 * it checks opening balances and records the category in the shared missing list. DomainModel
 * carries every status, style and message change that the progress control shows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// The start of the revaluation (close 1) for one asset category: its assets are archived at
    /// the pre-revaluation adjustment timestamp, all but those disposed of by then, in batches;
    /// then, if any of its assets needs an opening balance for the financial year ending at the
    /// end date given and has none, the category is added to the missing list (which the close
    /// shows in <see cref="MissingOpeningBalance"/> when done).
    /// </summary>
    public class Close1BulkArchiveProcessItem : IProgressActionItem
    {
        private readonly IArchiveHelper _archiveHelper;
        private readonly IAssetDisposalManager _disposalManager;
        /// <summary>
        /// Shared with the items of other categories. It may be null, and then no missing category
        /// is recorded.
        /// </summary>
        private readonly List<IAssetCategoryMetadata> _missingOpeningBalanceCategories;
        private readonly DateTime _timestamp;
        private readonly DateTime _financialYearEndDate;
        private readonly IDatabaseService _databaseService;

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        public Close1BulkArchiveProcessItem(IArchiveHelper archiveHelper, IAssetDisposalManager disposalManager,
                                            List<IAssetCategoryMetadata> missingOpeningBalanceCategories,
                                            DateTime timestamp, DateTime financialYearEndDate, IDatabaseService databaseService)
        {
            if (archiveHelper == null) throw new ArgumentNullException("archiveHelper");
            if (disposalManager == null) throw new ArgumentNullException("disposalManager");
            if (databaseService == null) throw new ArgumentNullException("databaseService");

            _archiveHelper = archiveHelper;
            _disposalManager = disposalManager;
            _missingOpeningBalanceCategories = missingOpeningBalanceCategories;
            _timestamp = timestamp;
            _financialYearEndDate = financialYearEndDate;
            _databaseService = databaseService;

            // The row in the progress list is labelled with the category's display name.
            DomainModel = new MultipleProgressDomainModel(archiveHelper.Metadata.UIMetadata.DisplayName);
            Action = Close1Archive;
        }

        public bool Close1Archive()
        {
            var metadata = _archiveHelper.Metadata;
            DomainModel.Status = ItemStatus.InProgress;
            // The bar runs as a marquee until the batches are built, because TotalPositions is
            // only known after that.
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "Creating archives...";

            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();
                // Disposals must be loaded before archiving, because the strategy asks the
                // disposal manager for each asset row whether the asset was disposed of by the
                // timestamp.
                _disposalManager.LoadData(new[] { metadata.Identifier }, connection);

                ArchiveHelper.BatchArchiveInfo batches = _archiveHelper.ArchiveAllInBatch(_timestamp, connection, _archiveHelper, 200);
                // From here the strategy sets CurrentPosition to each batch's end, so the bar
                // moves from 0 up to Total.
                DomainModel.TotalPositions = batches.Total;
                var response = batches.Archive(new Close1Strategy(this), connection);
                // A null response counts as success. A failure returns at once, which skips the
                // opening balance check and the cache clear below.
                if (response != null && !response.Success)
                {
                    DomainModel.Message = "Failed";
                    DomainModel.Status = ItemStatus.Failed;
                    DomainModel.Style = ProgressStyle.ProgressBar;
                    return false;
                }

                DomainModel.Message = "Checking opening balances...";
                // Find runs on the same open connection. The category is added only when the list
                // was given, and only once even if it is checked again.
                if (MissingOpeningBalance.Find(metadata, _financialYearEndDate, _disposalManager, _databaseService, connection).Count > 0
                    && _missingOpeningBalanceCategories != null && !_missingOpeningBalanceCategories.Contains(metadata))
                {
                    _missingOpeningBalanceCategories.Add(metadata);
                }
            }
            // Runs after the connection is closed and drops the disposals loaded above.
            _disposalManager.ClearCache();

            DomainModel.Status = ItemStatus.Success;
            DomainModel.Message = "Completed";
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }

        /// <summary>
        /// A batch's archives, all but the assets disposed of by the close's timestamp, committed.
        /// </summary>
        private class Close1Strategy : IArchiveStrategy
        {
            /// <summary>
            /// The owning item, through which the strategy reaches its disposal manager and
            /// DomainModel.
            /// </summary>
            private readonly Close1BulkArchiveProcessItem _item;

            public Close1Strategy(Close1BulkArchiveProcessItem item)
            {
                _item = item;
            }

            public ArchiveStrategyResponse Archive(IStateToArchive currState, IArchiveHelper archiveHelper, int total, int batchEnd, DbConnection connection)
            {
                var disposalManager = _item._disposalManager;
                // The delegate decides, row by row, which assets go into the preview. The preview
                // is committed on the shared connection and then disposed.
                using (IArchivePreview preview = currState.CreatePreview(
                    (metadata, row, timestamp) => CloseValuationPeriodDataHelper.AssetShouldArchiveDelegate(disposalManager, metadata, row, timestamp), connection))
                {
                    preview.Commit(connection);
                }
                // batchEnd is the position reached so far, so the bar shows the assets done out of
                // TotalPositions.
                _item.DomainModel.CurrentPosition = batchEnd;
                // Always reports success.
                return new ArchiveStrategyResponse { Success = true };
            }
        }
    }
}
