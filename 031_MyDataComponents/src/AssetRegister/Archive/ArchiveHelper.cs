using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;


namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// Raised per archive row, letting handlers add to the row before it is stored.
    /// </summary>
    public delegate void ArchiveRowCreatedHandler(DataRow archiveRow);

    /// <summary>
    /// Stages start at 1, so a default value of zero matches no stage.
    /// </summary>
    public enum ArchiveStage
    {
        CreatingStateToArchive = 1,
        ValidationPreview,
        CreatingPreview,
        ApplyingIndexationPreview,
        CommittingPreview,
        Completed
    }

    /// <summary>
    /// Values are explicit so stored or compared numbers keep their meaning if members are
    /// reordered.
    /// </summary>
    public enum CategoryProgressStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Success = 2,
        Failed = 3
    }

    /// <summary>
    /// With metadata and a database service, performs helper functions for preparing and archiving data for the specified metadata configuration.
    /// </summary>
    public interface IArchiveHelper
    {
        /// <summary>
        /// Fixed per helper; the factory binds one category to each instance.
        /// </summary>
        IAssetCategoryMetadata Metadata { get; }
        /// <summary>
        /// Settable so a caller can swap the database service after creation.
        /// </summary>
        IDatabaseService DatabaseService { get; set; }


        DataTable CreateArchiveTable();
        bool HasArchives(int recordId);
        IEnumerable<DateTime> GetTimestamps(int recordId);

        /// <summary>
        /// Range form, used to fetch archives between two dates across all records.
        /// </summary>
        DataTable GetArchives(DateTime startDate, DateTime endDate, DbConnection dbConnection = null);

        // by timestamp (for viewing by timestamp)
        DataTable GetArchives(DateTime timeStamp, DbConnection dbConnection = null);

        /// <summary>
        /// All archive rows for a single record.
        /// </summary>
        DataTable GetArchives(int recordId, DbConnection dbConnection = null);
        DataTable GetArchive(int recordId, DateTime timestamp, DbConnection dbConnection = null);
        /// <summary>
        /// Only the most recent archive row for the record.
        /// </summary>
        DataTable GetLastArchive(int recordId, DbConnection dbConnection = null);

        /// <summary>
        /// The pair of unique id and timestamp identifies a single archive entry.
        /// </summary>
        void DeleteArchive(int uniqueId, DateTime timestamp);
        void RestoreArchive(int uniqueId, DateTime timestamp, DataRow archiveRow);

        /// <summary>
        /// Lower-case members are exposed here as they stand; callers use them through the
        /// interface.
        /// </summary>
        DataTable getArchive(WherePackage where, DbConnection dbConnection = null);

        /// <summary>
        /// Overloads choose what is archived: listed ids, the whole category, or rows already in a
        /// table. Overwrite decides whether an entry at the same timestamp is replaced.
        /// </summary>
        IStateToArchive Archive(IEnumerable<int> uniqueIds, DateTime timestamp, bool overwrite, DbConnection connection = null);
        IStateToArchive Archive(DateTime timestamp, bool overwrite, DbConnection connection = null);
        IStateToArchive Archive(DataTable data, DateTime timestamp, bool overwrite, DbConnection connection = null);

        event ArchiveRowCreatedHandler ArchiveRowCreated;
        void fireArchiveRowCreated(DataRow archiveRow);

        /// <summary>
        /// Processes the category in batches of the given size, default 200; 1,000 assets give 5
        /// batches.
        /// </summary>
        ArchiveHelper.BatchArchiveInfo ArchiveAllInBatch(DateTime timestamp, DbConnection connection, IArchiveHelper archiveHelper, int batch = 200);

        int[] getAllUniqueID(IAssetCategoryMetadata category, DbConnection connection);
    }


    /// <summary>
    /// Creates one helper per category and database service pair.
    /// </summary>
    public interface IArchiveHelperFactory
    {
        IArchiveHelper Create(IAssetCategoryMetadata metadata, IDatabaseService databaseService);
    }

    /// <summary>
    /// Subclasses are expected to be disposable so they support clean-up operations.
    /// </summary>
    public interface IArchivePreview : IDisposable
    {
        /// <summary>
        /// Rows chosen for archiving; nothing is written until Commit.
        /// </summary>
        DataTable Archives { get; }

        DateTime Timestamp { get; }

        bool Overwrite { get; }

        bool IsCommitted { get; }

        /// <summary>
        /// A null connection leaves the choice of connection to the implementation.
        /// </summary>
        void Commit(DbConnection connection = null);
    }

    public interface IAssetArchiveRepository
    {
        /// <summary>
        /// Uses data held in memory once Load has run for the category.
        /// </summary>
        DataTable GetArchiveFor(IAssetCategoryMetadata category);

        void Load(IAssetCategoryMetadata category);

        /// <summary>
        /// Removes the archived data for the specified category from the 
        /// repository in memory at which point a subsequent call to load
        /// would hit the database again
        /// </summary>
        void UnLoad(IAssetCategoryMetadata category);

        /// <summary>
        /// See <see cref="UnLoad"/>
        /// </summary>
        void UnLoadAll();
    }

    /// <summary>
    /// Provides a mechanism for updating information regarding an archiving process currently in 
    /// progress, with any progress dialog. Intended for being used with a long running background 
    /// process e.g. Archive All
    /// </summary>
    public interface ICategoryProgressPackage
    {
        /// <summary>
        /// Property representing a background thread completing a long running process e.g. Archive All
        /// </summary>
        BackgroundWorker WorkerThread { get; set; }

        /// <summary>
        /// A Category progress dialog 
        /// </summary>
        CategoryProgressDialog CategoryProgressDialog { get; set; }

        /// <summary>
        /// Sets a message in the Category progress dialog for the specified category
        /// </summary>
        /// <param name="categoryName">Name of the Category</param>
        /// <param name="message">The message to attach to the particular Category</param>
        void UpdateCategoryMessage(string categoryName, string message);

        /// <summary>
        /// Sets a message in the Category progress dialog for the specified category
        /// along with the progress state of the Category
        /// </summary>
        /// <param name="categoryName">Name of the Category</param>
        /// <param name="message">The message to attach to the particular Category</param>
        /// <param name="status">The Progress status of the Category e.g. Failed, InProgress, NotStarted etc.</param>
        void UpdateCategoryMessage(string categoryName, string message, CategoryProgressStatus status);

        /// <summary>
        /// Sets the Position of the progress bar on the Category progress dialog
        /// </summary>
        /// <param name="posistion">The new Position to set the progress bar</param>
        void UpdateProgressBarPostition(int posistion);

        /// <summary>
        /// Sets the maximum range of progress in the progress dialog e.g. The total assets to archive
        /// </summary>
        /// <param name="total">Total possible value of progress</param>
        void SetProgressBarMax(int total);

        /// <summary>
        /// Releases all resources being used by this <see cref="ICategoryProgressPackage"/>.
        /// </summary>
        void ReleaseResources();
    }
        
    /// <summary>
    /// Models the data of a set of assets at a particular time (timestamp).
    /// </summary>
    /// <remarks>
    /// The reason for this abstraction is the analysis
    /// of <see cref="DataTable"/>s to determine which assets should be archived, and then with the same state of data, perform the actual archiving process. This
    /// means that the <see cref="CreatePreview"/> method returns an <see cref="IArchivePreview"/> object, which represents the analysis as well as containing an <see cref="DataTable"/> of the assets that should
    /// be archived.
    /// 
    /// NOTES:
    ///     - All clients of this interface are expected to dispose instances once their finished.
    /// </remarks>
    public interface IStateToArchive : IDisposable
    {
        /// <summary>
        /// Snapshot taken at Timestamp, reused by CreatePreview so analysis and archiving see the
        /// same data.
        /// </summary>
        DataTable CurrentData { get; }
        DateTime Timestamp { get; }         
        /// <summary>
        /// A null delegate leaves the choice of which assets to archive to the implementation.
        /// </summary>
        IArchivePreview CreatePreview(ArchiveHelper.AssetShouldArchiveDelegate shouldArchiveDelegate = null, DbConnection connection = null);

        IAssetCategoryMetadata Metadata { get; }
        bool IncludeDisposed { get; set; }
        
    }
}
