/*
 * Archives without any indexation step. It builds an archive preview from the state to archive on
 * the given connection, commits it and always reports success. Progress goes to the shared
 * progress model by counting the helper's ArchiveRowCreated events.
 */
using System.Data;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AssetRegister.Archive.ArchiveStrategy.Implementations
{
    /// <summary>
    /// Given the data an strategy, it will have a common logic for archieve and revaluation or close
    /// </summary>
    public class BulkArchiveStrategy : IArchiveStrategy
    {
        #region Fields
        private readonly MultipleProgressDomainModel _domainModel;
        private int archiveRowCreated;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="domainModel"></param>
        public BulkArchiveStrategy(MultipleProgressDomainModel domainModel)
        {
            _domainModel = domainModel;
            archiveRowCreated = 0;
        }
        #endregion

        #region Implementation of IArchiveStrategy

        public ArchiveStrategyResponse Archive(IStateToArchive currState, IArchiveHelper archiveHelper,  int total, int batchEnd,  DbConnection connection)
        {
            var response = new ArchiveStrategyResponse();

            // The counter restarts on each call, so CurrentPosition reflects only the rows created
            // in this run.
            archiveRowCreated = 0;
            archiveHelper.ArchiveRowCreated += archiveHelper_ArchiveRowCreated;

            _domainModel.Message = "Creating archives...";

            IArchivePreview archivePreview = currState.CreatePreview(null, connection);
            // The preview is committed on the caller's connection before it is disposed, so its
            // rows are written before it is released.
            archivePreview.Commit(connection);
            archivePreview.Dispose();

            response.Success = true;
            return response;
        } 
        

        #endregion

        /// <summary>
        /// Each created archive row advances the counter; for example, the third row sets
        /// CurrentPosition to 3.
        /// </summary>
        private void archiveHelper_ArchiveRowCreated(DataRow archiverow)
        {
            archiveRowCreated++;
            _domainModel.CurrentPosition = archiveRowCreated;
        }
    }
}
