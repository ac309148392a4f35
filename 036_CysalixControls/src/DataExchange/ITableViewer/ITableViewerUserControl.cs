/*
 * Gives an ITableViewerPresenter, created with this control as its viewer, a grid to fill.
 * CreateDisplayColumns builds one grid column per IColumn and SetDataSource binds the rows. Each
 * grid column keeps its IColumn in Tag, and a row is found by comparing RowObjectWrapper.Row in
 * the data source, so the focus methods map table objects to grid positions by reference. Both
 * focus methods first ask presenter.CanShowRow.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.Controls.Utilities;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Cysalix.Controls.DataExchange.ITableViewer
{
    /// <summary>
    /// Shows the rows of one table in a grid, a column for each column of the table; cells whose
    /// value breaks a rule of its column show the error, and the grid is then in error for the
    /// error manager of the viewer.
    /// </summary>
    public class ITableViewerUserControl : XtraUserControl, ITableViewer
    {
        private readonly ITableViewerPresenter presenter;
        private readonly GridControl gridControl;
        private readonly GridView gridView;

        public ITableViewerUserControl()
        {
            gridControl = new GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
            gridView = new GridView(gridControl) { Name = "gridView" };
            gridControl.MainView = gridView;
            gridView.OptionsView.ShowGroupPanel = false;
            Controls.Add(gridControl);
            // The presenter is created last, so the grid exists before it receives this control.
            presenter = new ITableViewerPresenter(this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ITable Table
        {
            get { return presenter.Table; }
            set { presenter.Table = value; }
        }

        public void CreateDisplayColumns(IEnumerable<IColumn> columns)
        {
            gridView.Columns.Clear();
            foreach (var column in columns)
            {
                // Tag holds the IColumn, so getColumn can find the grid column by reference. The
                // caption comes from DisplayName.
                var gridColumn = new GridColumn { FieldName = column.FieldName, Caption = column.DisplayName, Tag = column };
                // A read-only column cannot be edited in the grid.
                gridColumn.OptionsColumn.AllowEdit = !column.IsReadOnly;
                gridView.Columns.Add(gridColumn);
                gridColumn.Visible = true;
            }
        }

        public void SetDataSource(object dataSource, string dataMember)
        {
            // DataMember is set before DataSource, so the new source is bound with the intended
            // member.
            gridControl.DataMember = dataMember;
            gridControl.DataSource = dataSource;
        }

        public void FocusRow(IRow row)
        {
            if (!presenter.CanShowRow(row)) return;
            // If the row is not in the data source, rowHandle returns InvalidRowHandle.
            GridControlHelper.FocusRow(gridView, rowHandle(row), false);
        }

        public void FocusCell(IRow row, IColumn column)
        {
            var gridColumn = getColumn(column);
            // Nothing happens when the row cannot be shown or the column has no grid column.
            if (!presenter.CanShowRow(row) || gridColumn == null) return;
            GridControlHelper.FocusCell(gridView, rowHandle(row), gridColumn.AbsoluteIndex, false);
        }

        public void SetVisible(IColumn column, bool visible)
        {
            var gridColumn = getColumn(column);
            if (gridColumn != null) gridColumn.Visible = visible;
        }

        public void MakeAllColumnsInErrorVisible()
        {
            // The error cells are collected into a list before any column is made visible.
            // ColumnIndex is used as the index into Columns.
            foreach (var cell in GridControlHelper.GetErrorCells(gridView, GridControlHelper.ColumnSelection.All).ToList())
            {
                gridView.Columns[cell.ColumnIndex].Visible = true;
            }
        }

        private GridColumn getColumn(IColumn column)
        {
            return gridView.Columns.Cast<GridColumn>().FirstOrDefault(gridColumn => ReferenceEquals(gridColumn.Tag, column));
        }

        private int rowHandle(IRow row)
        {
            // Requires the DataSource to be an IList of RowObjectWrapper, or the casts throw. The
            // data-source index is turned into a row handle by GetRowHandle, so a sorted grid
            // still gets the right row: a row at source index 3 that is sorted to the top gets
            // that row's handle.
            var rows = (IList)gridControl.DataSource;
            for (int index = 0; index < rows.Count; index++)
            {
                if (ReferenceEquals(((RowObjectWrapper)rows[index]).Row, row)) return gridView.GetRowHandle(index);
            }
            // Returned when no wrapper holds the row.
            return GridControl.InvalidRowHandle;
        }
    }
}
