/*
 * Declares a disposable helper that loads one DataTable from the database, optionally filtered or
 * paged, and writes its changes back in batches of UpdateBatchSize. Writes can cover the whole
 * table, a set of rows or a single row; concurrency checking defaults to on, and row updating and
 * updated events are exposed around those writes.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using log4net;

using Cysalix.Common;

using Cysalix.Data.Entity.Validation;

namespace Cysalix.Data.Database
{
    public interface ICysalixDataTableHelper : IDisposable
    {
        DataColumnSelectorDelegate DataColumnSelector { get; }

		DataTable DataTable { get; }
        int UpdateBatchSize { get; set; }

        bool ContinueOnUpdateError { get; set; }

        event RowUpdatingEventHandler RowUpdating;

        event RowUpdatedEventHandler RowUpdated;

        /// <summary>
        /// Updates the database from only one single data row - this is quicker for one record change for large datasets
        /// </summary>
        /// <param name="dataRow"></param>
        void UpdateDataRow(DataRow dataRow, bool concurrencyCheck = true);

        /// <summary>
        /// An optional connection lets this write run on one the caller already holds.
        /// </summary>
        void UpdateDataRow(DataRow[] dataRows, DbConnection connection = null, bool concurrencyCheck = true);

        void UpdateDataTable(DbConnection connection = null, bool concurrencyCheck = true);
        void FillDataTable(WherePackage where = null, DbConnection connection = null);
        void FillDataTable(int startPosition, int maxRecords, WherePackage where = null, DbConnection dbConnection = null);
    }
}
