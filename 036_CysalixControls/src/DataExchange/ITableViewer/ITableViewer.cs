/*
 * Grid contract for one table: it builds display columns, binds a data source and member, focuses
 * rows or cells, toggles column visibility and reveals the columns that are in error.
 */
using System.Collections.Generic;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.ITableViewer
{
    public interface ITableViewer
    {
        void CreateDisplayColumns(IEnumerable<IColumn> columns);
        void SetDataSource(object dataSource, string dataMember);
        void FocusRow(IRow row);
        void FocusCell(IRow row, IColumn column);
        void SetVisible(IColumn column, bool visible);
        void MakeAllColumnsInErrorVisible();
    }
}
