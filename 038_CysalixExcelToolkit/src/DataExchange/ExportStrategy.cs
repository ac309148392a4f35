using System;
using System.Data;

using Cysalix.DataExchange.Core;

namespace Cysalix.ExcelToolkit.DataExchange
{
  /// <summary>
  /// Represents a export excel data strategy
  /// </summary>
  public class ExportStrategy : IDataContainerExchangeStrategy
  {
    private readonly ExcelDataContainer dataContainer;

    private readonly string filePath;

    /// <summary>
    /// Initializes a new instance of the <see cref="ExportStrategy"/> class.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    public ExportStrategy(string filePath, bool isDefaultValueNull)
    {
      // The file is read at construction, so an empty path is rejected before any load is
      // attempted.
      if (String.IsNullOrEmpty(filePath))
      {
        throw new ArgumentException("File path can not be empty", "filePath");
      }

      this.filePath = filePath;
      // Reads every worksheet of the file into the container; the file must exist.
      this.dataContainer = new ExcelDataContainer(filePath, isDefaultValueNull);
    }


    public ExportStrategy(string filePath, bool isDefaultValueNull, string workSheet)
    {
      if (String.IsNullOrEmpty(filePath))
      {
        throw new ArgumentException("File path can not be empty", "filePath");
      }

      this.filePath = filePath;
      // Reads only the named worksheet.
      this.dataContainer = new ExcelDataContainer(filePath, isDefaultValueNull, workSheet);
    }

    /// <summary>
    /// Gets the file path.
    /// </summary>
    public string FilePath
    {
      get
      {
        return this.filePath;
      }
    }

    /// <summary>
    /// Gets the data container.
    /// </summary>
    public IDataContainer DataContainer
    {
      get { return this.dataContainer; }
    }

    /// <summary>
    /// Performs any action prior exchanging data from a source connector to a target connector respectively.
    /// </summary>
    /// <param name="mappingDetails">The mapping details.</param>
    void IDataContainerExchangeStrategy.PreExchange(MappingDetails mappingDetails)
    {
      foreach (DataTable table in this.dataContainer.DataSet.Tables)
      {
        foreach (DataColumn column in table.Columns)
        {
          if (column.DataType == typeof(String))
          {
            // Attaches a check so string cells holding only whitespace count as empty; a string
            // column's emptiness is judged by this check.
            column.ExtendedProperties["IsEmpty"] = new Func<object, bool>(isEmptyString);
          }
        }
      }
    }

    /// <summary>
    /// Performs any action after to exchanging data from a source connector to a target connector respectively.
    /// </summary>
    /// <param name="mappingDetails">The mapping details.</param>
    void IDataContainerExchangeStrategy.PostExchange(MappingDetails mappingDetails)
    {

    }

    private static bool isEmptyString(object value)
    {
      // Whitespace-only values such as "  " count as empty; a null value would throw here.
      return String.IsNullOrEmpty(value.ToString().Trim());
    }
  }
}
