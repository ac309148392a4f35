/*
 * Runs the close archive for one asset category as a progress item. The constructor sets
 * Close2Archive as the Action and builds a strategy that shares this item's DomainModel, so the
 * strategy reports into the same progress row. When the Action runs, it loads disposal data for
 * the category on the caller's connection, shows a marquee, archives the category's rows in
 * batches through the strategy, and ends the model as Failed or Success. The connection is
 * supplied by the caller and is neither opened nor disposed here.
 */
namespace MyData.Components.AssetRegister.Archive
{
    using System;
    
    using System.Data.Common;

    using Cysalix.Controls.ProgressControl.Multiple;
    using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
    using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

    using MyData.Components.AssetDisposal;
    using MyData.Components.AssetRegister.Data.Metadata;
    using MyData.Components.ValuationPeriod.Close2.Indexation;

    using Cysalix.Data.Database;
    using ArchiveStrategy.Implementations;

    public class Close2BulkArchiveProcessItem : IProgressActionItem
    {

        private readonly IArchiveHelper _archiveHelper;
        private readonly IAssetDisposalManager _disposalManager;
        private readonly DateTime _timestamp;
        /// <summary>
        /// Owned by the caller; both the disposal load and the batch archive run on this one
        /// connection.
        /// </summary>
        private readonly DbConnection _connection;

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        public Close2BulkArchiveProcessItem(IArchiveHelper archiveHelper, IAssetDisposalManager disposalManager, 
                                            IndexationDataSet indexationDataSet, IDatabaseService databaseService, 
                                            int currentFinancialYear, DateTime timeStamp,
                                            DbConnection connection)
        {
			this._archiveHelper = archiveHelper;
			this._disposalManager = disposalManager;
			this._timestamp = timeStamp;
            this._connection = connection;
            

            this.DomainModel = new MultipleProgressDomainModel(archiveHelper.Metadata.UIMetadata.DisplayName);
			this.Action = Close2Archive;

            // The strategy receives the same disposal manager that Close2Archive loads before
            // archiving, plus this DomainModel instance.
            this.ArchiveStrategy = new Close2BulkArchiveStrategy(DomainModel, indexationDataSet, currentFinancialYear, disposalManager,databaseService);

        }
        
        public ArchiveStratergy.Interface.IArchiveStrategy ArchiveStrategy { get; set; }

        public bool Close2Archive()
        {
            var metadata = _archiveHelper.Metadata;
            // Only this category's identifier is loaded, and this happens before the batch archive
            // that uses the strategy holding this manager.
            _disposalManager.LoadData(new[] { metadata.Identifier }, _connection);

            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "Message";

            ArchiveHelper.BatchArchiveInfo batchArchiveInfo = _archiveHelper.ArchiveAllInBatch(_timestamp, _connection, _archiveHelper, 200);
            var strategyResponse = batchArchiveInfo.Archive(this.ArchiveStrategy, this._connection);

            // A null response counts as success; only a response with Success false reports
            // failure.
            if (strategyResponse != null && !strategyResponse.Success)
            {
                DomainModel.Message = "Failed";
                DomainModel.Status = ItemStatus.Failed;
                // Both outcomes switch back from Marquee to ProgressBar, ending the indeterminate
                // display.
                DomainModel.Style = ProgressStyle.ProgressBar;
                return false;
            }

            DomainModel.Status = ItemStatus.Success;
            DomainModel.Message = "Completed";
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
        }
    }
}
