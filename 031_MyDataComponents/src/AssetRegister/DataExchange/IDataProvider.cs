/*
 * Moves asset data in and out of a store as DataTables, with an optional column selector and a
 * caller-supplied connection for saves.
 */
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;

namespace MyData.Components.AssetRegister.DataExchange
{
  public interface IDataProvider
  {
    void SaveToDataStore(DataTable data, DbConnection connection, DataColumnSelectorDelegate columnChooser = null);
    DataTable GetData();

    DataTable GetEmptyTable();

    DataTable GetData(DataColumnSelectorDelegate columnChooser);
  }
}
