namespace MyData.Components
{
    using System.Data;
    using MyData.Data;

    /// <summary>
    /// interface for DataManagers that load data via
    /// DatabaseRepository
    /// </summary>
    public interface IDataManager
    {
        #region abstraction setting

        /// <summary>
        /// gets the repository instance
        /// </summary>
        DatabaseRepository Repository { get; }

        #endregion abstraction setting

        #region row management functions

        /// <summary>
        /// gets the current record
        /// </summary>
        DataRowView CurrentRecord { get; }

        /// <summary>
        /// gets the current records unique id
        /// </summary>
        int CurrentRecordUniqueId { get; }

        /// <summary>
        /// approach for displaying data by its unique Id
        /// </summary>
        /// <param name="uniqueId">the uniqueId of the record to display</param>
        void SetCurrentTo(int uniqueId);

        /// <summary>
        /// new record
        /// </summary>
        /// <param name="sourceRow">if provided will use as
        /// template for new record by copying cell values from matching column names
        /// </param>
        /// <returns>returns new data row view populated with data if sourceRow was specified</returns>
        DataRowView AddNewAndSetToCurrent(DataRow sourceRow = null);

        /// <summary>
        /// save the current record made
        /// </summary>
        /// <param name="concurrencyCheck">if true will enforce optimistic concurrency on the record 
        /// (if that record contains an ObjectVersion column and the object supports change tracking a-la IChangeTracked)</param>
        void SaveCurrent(bool concurrencyCheck = true);

        /// <summary>
        /// Delete the current record
        /// </summary>
        void DeleteCurrent();

        #endregion row management functions
    }
}
