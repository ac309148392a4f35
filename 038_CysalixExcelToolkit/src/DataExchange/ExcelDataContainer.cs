using System;
using System.Collections.Generic;
using System.Data;

using Cysalix.DataExchange.Core;

using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.ExcelToolkit.DataExchange
{
  /// <summary>
  /// Represents an Excel container.
  /// </summary>
  internal class ExcelDataContainer : IDataContainer
  {
    /// <summary>
    /// Reported as DomainName and passed to the inner DataContainer, so tables from this container
    /// are grouped under this name.
    /// </summary>
    private const string DOMAIN_NAME = "Excel";

    private const string tableDescription = "Excel Worksheets";
    private const string columnDescription = "Worksheet Columns";

    /// <summary>
    /// All table storage, lookup and validation is delegated to this wrapped container; this class
    /// only adds Excel-specific column rules and re-raises table events.
    /// </summary>
    private readonly DataContainer dataContainer;

    /// <summary>
    /// Creates a new instance of <see cref="ExcelDataContainer"/> based on the specified <paramref name="filePath"/>.
    /// </summary>
    /// <param name="filePath">The path of the file.</param>
    internal ExcelDataContainer(string filePath, bool isDefaultValueNull)
      : this(ExcelDataSetReader.CreateDataSet(filePath, isDefaultValueNull), false)
    {
    }

    /// <summary>
    /// Loads only the named worksheet, so the container holds a single table.
    /// </summary>
    internal ExcelDataContainer(string filePath, bool isDefaultValueNull, string worksheet)
      : this(ExcelDataSetReader.CreateDataSet(filePath, worksheet, isDefaultValueNull), false)
    {
    }

    /// <summary>
    /// Creates a new instance of <see cref="ExcelDataContainer"/>.
    /// </summary>
    internal ExcelDataContainer()
      : this(new DataSet(), true)
    {
    }

    /// <summary>
    /// Containers built from a file get allowCreateTable false, so no new sheets can be added; only
    /// the empty container used for writing allows creation.
    /// </summary>
    private ExcelDataContainer(DataSet dataSet, bool allowCreateTable)
    {
      this.dataContainer = new DataContainer(dataSet, allowCreateTable, this.DomainName);
      // Subscribe before hooking existing tables so tables added later also get their column
      // events hooked and the description set.
      this.dataContainer.TableAdded += this.dataContainer_TableAdded;
      this.dataContainer.TableRemoved += this.dataContainer_TableRemoved;

      // Tables already present when the container is built raise no TableAdded, so their column
      // events are hooked here.
      foreach (var table in this.Tables)
        this.hookEvents(table);

      // Added tables get the same description in dataContainer_TableAdded, so every table carries
      // it whichever way it arrived.
      foreach (DataTable table in dataSet.Tables)
        table.ExtendedProperties["ColumnDescription"] = columnDescription;
    }

    /// <summary>
    /// Gets the data set.
    /// </summary>
    internal DataSet DataSet
    {
      get { return this.dataContainer.DataSet; }
    }

    /// <summary>
    /// Gets the name of the data container which holds this table.
    /// </summary>
    /// <remarks>
    /// This can provide a form of categorisation when displaying the data.
    /// </remarks>
    public string DomainName
    {
      get { return DOMAIN_NAME; }
    }

    public string TableDescription
    {
      get { return tableDescription; }
    }

    public IEnumerable<ITable> Tables
    {
      get { return this.dataContainer.Tables; }
    }

    public ITable this[string tableName]
    {
      get { return this.dataContainer[tableName]; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance allows the creation of new tables.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance allows table creation; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// This property is primarily here to support Excel file format, which doesnt' allow new
    /// sheets to created.
    /// </remarks>
    public bool AllowCreateTable
    {
      get { return this.dataContainer.AllowCreateTable; }
    }

    public ITable AddNewTable(string tableName)
    {
      return this.dataContainer.AddNewTable(tableName);
    }

    public void RemoveTable(ITable table)
    {
      this.dataContainer.RemoveTable(table);
    }

    public bool ContainsTable(ITable table)
    {
      return this.dataContainer.ContainsTable(table);
    }

    public ValidationResults MetadataValidation()
    {
      return this.dataContainer.MetadataValidation();
    }

    public ValidationResults Validate()
    {
      return this.dataContainer.Validate();
    }

    public event EventHandler<Common.Util.EventArgs<ITable>> TableAdded;
    public event EventHandler<Common.Util.EventArgs<ITable>> TableRemoved;

    private void table_ColumnRemoved(object sender, Common.Util.EventArgs<IColumn> e)
    {
    }

    private void table_ColumnAdded(object sender, Common.Util.EventArgs<IColumn> e)
    {
      IColumn column = e.Data;

        // DateTime columns always accept empty values, since a blank cell has no date to convert.
        if (column.DataType == typeof(System.DateTime))
        {
            column.AllowEmpty = true;
        }

    }

    private void dataContainer_TableRemoved(object sender, Common.Util.EventArgs<ITable> args)
    {
      // Unhook before re-raising so a removed table no longer calls back into this container.
      this.unhookEvents(args.Data);
      this.fireTableRemoved(args);
    }

    private void dataContainer_TableAdded(object sender, Common.Util.EventArgs<ITable> args)
    {
      ((Table)args.Data).DataTable.ExtendedProperties["ColumnDescription"] = columnDescription;
      // Hooking here keeps the DateTime empty-value rule applied to columns of tables created
      // after construction.
      this.hookEvents(args.Data);
      this.fireTableAdded(args);
    }

    private void unhookEvents(ITable table)
    {
      table.ColumnAdded -= this.table_ColumnAdded;
      table.ColumnRemoved -= this.table_ColumnRemoved;
    }

    private void hookEvents(ITable table)
    {
      table.ColumnAdded += this.table_ColumnAdded;
      table.ColumnRemoved += this.table_ColumnRemoved;
    }

    private void fireTableRemoved(Common.Util.EventArgs<ITable> args)
    {
      // No subscribers leaves the event null; invoking it then would throw.
      if (this.TableRemoved == null)
        return;

      this.TableRemoved(this, args);
    }

    private void fireTableAdded(Common.Util.EventArgs<ITable> args)
    {
      if (this.TableAdded == null)
        return;

      this.TableAdded(this, args);
    }
  }
}
