using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Cysalix.Common.Text;
using Cysalix.DataExchange.Core;

using log4net;

namespace Cysalix.ExcelToolkit.DataExchange
{
  /// <summary>
  /// Represents a import excel data strategy
  /// </summary>
  public class ImportStrategy : IDataContainerExchangeStrategy
  {
    /// <summary>
    /// list of invalid excel columns
    /// </summary>
    private static readonly List<Type> InvalidTypes = new List<Type>()
    {
      typeof(Byte),
      typeof(Byte[])
    };

    /// <summary>
    /// Used only to record columns dropped for unsupported types.
    /// </summary>
    private static readonly ILog logger = LogManager.GetLogger(typeof(ImportStrategy));

    private readonly ExcelDataContainer dataContainer;

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportStrategy"/> class.
    /// </summary>
    public ImportStrategy()
    {
      // An empty, writable container; the exchange fills it and PostExchange writes it to
      // FilePath.
      this.dataContainer = new ExcelDataContainer();
    }

    /// <summary>
    /// get or set the FilePath of Excel File
    /// </summary>
    public string FilePath { get; set; }

    /// <summary>
    /// Gets the data container.
    /// </summary>
    public IDataContainer DataContainer
    {
      get { return this.dataContainer; }
    }

    void IDataContainerExchangeStrategy.PreExchange(MappingDetails mappingDetails)
    {
      // The exchange must target this strategy's own container; any other target is rejected
      // before anything is changed.
      if (!object.ReferenceEquals(mappingDetails.Target, this.DataContainer))
      {
        string message = String.Format("Mapping details is invalid.");
        throw new ArgumentException(message, "mappingDetails");
      }

      // Runs before data is copied in, so Guid values are stored as text rather than as a type the
      // workbook cannot hold.
      this.changeSpecialColumnsToString();
    }

    void IDataContainerExchangeStrategy.PostExchange(MappingDetails mappingDetails)
    {
      if (!object.ReferenceEquals(mappingDetails.Target, this.DataContainer))
      {
        string message = String.Format("Mapping details is invalid.");
        throw new ArgumentException(message, "mappingDetails");
      }

      // Order matters: invalid columns are removed by their field names before captions replace
      // those names, and sorting then works on the display names that appear in the workbook.
      this.RemoveColumnsWithInvalidTypes();
      this.convertFieldNameToDisplayName();
      this.sortColumns();

      // FilePath must be set before the exchange ends; its extension picks the file format and
      // anything other than .xls or .xlsx throws.
      ExcelDataSetWriter.CreateWorkbook(this.dataContainer.DataSet, this.FilePath);
    }

    #region private methods

    /// <summary>
    /// Prepare all type columns to import
    /// </summary>
    private void changeSpecialColumnsToString()
    {
      foreach (DataTable table in this.dataContainer.DataSet.Tables)
      {
        foreach (DataColumn column in table.Columns)
        {
          // Convert type 'Guid' to 'String' since 'Guid' is not supported by Excel.
          if (column.DataType == typeof(Guid))
          {
            column.DataType = typeof(String);
          }
        }
      }
    }

    /// <summary>
    /// override the column names with column captions
    /// </summary>
    private void convertFieldNameToDisplayName()
    {
      foreach (DataTable table in this.dataContainer.DataSet.Tables)
      {
        foreach (DataColumn column in table.Columns)
        {
          if (!string.IsNullOrEmpty(column.Caption))
          {
            // Two columns with the same caption in one table make the rename throw, since column
            // names must be unique.
            column.ColumnName = column.Caption;
          }
        }
      }
    }

    #region Sort Columns

    /// <summary>
    /// Sorts the columns of a table.
    /// </summary>
    private void sortColumns()
    {
      foreach (DataTable table in this.dataContainer.DataSet.Tables)
      {
        sortColumns(table);
      }
    }

    /// <summary>
    /// Sorts the columns of a table.
    /// </summary>
    /// <param name="table">The table to sort the columns of.</param>
    private static void sortColumns(DataTable table)
    {
      List<string> columnNames = new List<string>(table.Columns.Count);
      columnNames.AddRange(table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
      // Alphanumeric ordering, so for example "Col2" is placed before "Col10".
      columnNames.Sort(StringHelper.ComparisonAlphaNumeric);

      for (int i = 0; i < columnNames.Count; i++)
      {
        string columnName = columnNames[i];
        // Setting ordinals in ascending order leaves each column at its sorted index once the loop
        // ends.
        table.Columns[columnName].SetOrdinal(i);
      }
    }
    #endregion

    #region Remove Columns

    /// <summary>
    /// Removes the columns with invalid types.
    /// </summary>
    private void RemoveColumnsWithInvalidTypes()
    {
      foreach (DataTable table in this.dataContainer.DataSet.Tables)
      {
        RemoveColumnsWithInvalidTypes(table);
      }
    }

    /// <summary>
    /// Removes the columns with invalid types.
    /// </summary>
    private static void RemoveColumnsWithInvalidTypes(DataTable table)
    {
      // Collected into a list first because removing columns while enumerating the collection
      // would throw.
      List<DataColumn> invalidColumns = table.Columns.Cast<DataColumn>()
        .Select(column => new { Column = column, ColumnType = column.DataType })
        .Where(a => InvalidTypes.Contains(a.ColumnType))
        .Select(a => a.Column)
        .ToList();

      // The name check skips a column that is no longer in the table, so Remove never fails on a
      // missing name.
      foreach (DataColumn invalidColumn in invalidColumns.Where(invalidColumn => table.Columns.Contains(invalidColumn.ColumnName)))
      {
        table.Columns.Remove(invalidColumn.ColumnName);
        logger.Debug(string.Format("Remove the column {0} with invalid data type {1} which is can't exporting to Excel",
          invalidColumn.ColumnName, invalidColumn.DataType));
      }
    }
    #endregion

    #endregion
  }
}
