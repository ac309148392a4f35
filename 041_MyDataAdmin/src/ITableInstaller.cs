/*
 * Contract for installing a database from a table, filtering columns, or a GIS database.
 */
using System.Data;

namespace MyData.Admin
{
    internal interface ITableInstaller
    {
        void InstallDatabase(DataTable dataTable, FieldChooser fieldChooser);

        void InstallGisDatabase(string categoryTableName, bool isView);
    }
}
