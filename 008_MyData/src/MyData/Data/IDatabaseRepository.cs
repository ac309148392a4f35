/*
 * Reads and saves rows of one metadata-described table as ADO.NET DataTables. Reads can be
 * filtered by a WherePackage, paged by start position and maximum record count, or limited by a
 * column selector delegate. Saves take an array of rows or a whole table. Each read and save
 * accepts an optional DbConnection that defaults to null.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Metadata;

namespace MyData.Data
{
    public interface IDatabaseRepository
    {
        IDataMetadata Metadata { get; }

        DataTable GetRows(WherePackage where, DbConnection dbConnection = null);

        DataTable GetRows(int startPosition, int maxRecords, WherePackage where, DbConnection dbConnection = null);

        DataTable GetRows(int startPosition, int maxRecords, DbConnection dbConnection = null);

        DataTable GetRows(WherePackage where, DataColumnSelectorDelegate columnChooser, DbConnection dbConnection = null);

        DataTable GetAll(DataColumnSelectorDelegate columnChooser, DbConnection dbConnection = null);

        DataTable GetAll(DbConnection dbConnection = null);

        /// <summary>
        /// concurrencyCheck defaults to true, so a caller must pass false to save without the
        /// check.
        /// </summary>
        void Save(DataRow[] rows, bool concurrencyCheck = true, DbConnection connection = null);
        void Save(DataTable table, bool concurrencyCheck = true, DbConnection connection = null);
        void Save(DataTable table, DataColumnSelectorDelegate columnChooser, bool concurrencyCheck = true,
            DbConnection connection = null);

        DateTime ChangeFieldValue<T>(string columnName, T oldValue, T newValue);

        int RecordCount(WherePackage where = null);
    }
}
