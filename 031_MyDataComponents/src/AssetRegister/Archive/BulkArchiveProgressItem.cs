/*
 * Wraps a bulk archive of one asset category as an item for the multiple-progress control. The
 * constructor checks its arguments, creates a progress model titled with the helper's category
 * display name, points Action at Archive and uses BulkArchiveStrategy by default. That strategy
 * can be replaced through ArchiveStrategy before Action runs. Archive opens a valuation-period
 * token and a connection, archives all rows in batches, hands the batch info to the strategy, and
 * maps the strategy's response onto the model's status, message and style.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.AssetRegister.Archive.ArchiveStrategy.Implementations;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.AssetRegister.Data;

namespace MyData.Components.AssetRegister.Archive
{
    public class BulkArchiveProgressItem : IProgressActionItem
    {
        #region Member

        private DateTime _timestamp;
        private IArchiveHelper _archiveHelper;
        /// <summary>
        /// Counts archive rows reported by the helper while Archive runs, and drives
        /// DomainModel.CurrentPosition.
        /// </summary>
        private int _arciveRowsCreated;
        private IDatabaseService databaseService;
        private IAssetCategoryMetadata category;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="archiveHelper"></param>
        /// <param name="timeStamp"></param>
        /// <param name="databaseService"></param>
        /// <param name="category"></param>
        public BulkArchiveProgressItem(IArchiveHelper archiveHelper, DateTime timeStamp, 
                                            IDatabaseService databaseService, IAssetCategoryMetadata category)
        {
            if (archiveHelper == null)
            {
                throw new ArgumentNullException("archiveHelper", "archiveHelper is null.");
            }

            if (databaseService == null)
            {
                throw new ArgumentNullException("databaseService", "databaseService is null.");
            }

            if (category == null)
            {
                throw new ArgumentNullException("category", "category is null.");
            }

            // The title comes from archiveHelper.Metadata, not from the category parameter.
            DomainModel = new MultipleProgressDomainModel(archiveHelper.Metadata.UIMetadata.DisplayName);
            Action = Archive;
            _timestamp = timeStamp;
            _archiveHelper = archiveHelper;
            this.databaseService = databaseService;
            this.category = category;
            // Built after DomainModel exists, so the strategy reports into the same progress model
            // as this item.
            ArchiveStrategy = new BulkArchiveStrategy(DomainModel);

        }

        #endregion

        #region Public Properities

        #region Implementation of IProgressActionItem

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }

        #endregion

        public IArchiveStrategy ArchiveStrategy { get; set; }
        #endregion
        #region Private Methods

        #region Event Handler

        private void archiveHelper_ArchiveRowCreated(System.Data.DataRow archiveRow)
        {
            _arciveRowsCreated++;
            DomainModel.CurrentPosition = _arciveRowsCreated;
        }
        #endregion

        #endregion

        private bool Archive()
        {

            // Subscribed before archiving starts, so rows created by ArchiveAllInBatch move the
            // progress position.
            _archiveHelper.ArchiveRowCreated += archiveHelper_ArchiveRowCreated;
            // Uses the valuation period in force at the start of the current financial year, which
            // feeds the token opened below.
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);

            DomainModel.Status = ItemStatus.InProgress;
            // Marquee style is used until the batch totals are known.
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "In progress";

            // The token and the connection are disposed when the block ends, including on the
            // early return after a failed strategy.
            using (var valuationPeriodToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, new[] { category }, null))
            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();

                // Rows are archived in batches of 200. The result carries the total and the end
                // position that seed the progress bar before the strategy runs on the same
                // connection.
                ArchiveHelper.BatchArchiveInfo archive2Info = _archiveHelper.ArchiveAllInBatch(_timestamp, connection, _archiveHelper, 200);
                DomainModel.TotalPositions = archive2Info.Total;

                DomainModel.CurrentPosition = archive2Info.End;
                //apply the indexation..
                var archiveResponse = archive2Info.Archive(ArchiveStrategy, connection);

                // A null response counts as success; only an explicit Success of false marks the
                // item failed.
                if (archiveResponse!= null && archiveResponse.Success==false )
                {
                    DomainModel.Message = "Failed";
                    DomainModel.Status = ItemStatus.Failed;
                    DomainModel.Style = ProgressStyle.None;
                    return false;
                }
                
            }
            // Reached only when the strategy did not report failure.
            DomainModel.Status = ItemStatus.Success;
            DomainModel.Message = "Completed";
            DomainModel.Style = ProgressStyle.None;

            // Unsubscribing stops later rows from the same helper from moving this item's
            // progress.
            _archiveHelper.ArchiveRowCreated -= archiveHelper_ArchiveRowCreated;
            return true;
        }
    }
}
