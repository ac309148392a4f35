/*
 * Viewer contract that shows a data container as one page per table. Callers can add, remove or
 * clear pages, hide tables or columns, focus a row or cell, and reach each table's viewer.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.IDataContainerViewer
{
    public interface IDataContainerViewer
    {
        IDataContainer DataContainer { get; }

        void AddTablePage(ITable table);
        void RemoveTablePage(ITable table);
        void ClearPages();
        ITableViewer.ITableViewer GetTableViewer(ITable table);
        void SetVisible(ITable table, bool visible);
        void SetVisible(IColumn column, bool visible);
        void Focus(IRow row, IColumn column);
        void Focus(IRow row);
    }
}
