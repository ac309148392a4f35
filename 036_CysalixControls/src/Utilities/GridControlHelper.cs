/*
 * Static helpers for DevExpress column views. They read selected rows as typed objects, find cells
 * whose data controller reports error text, and move focus to a row or cell. The error checks
 * chain HasErrors to GetErrorCells to a lazy iterator to HasError to GetErrorMessage, so HasErrors
 * stops at the first error it meets. FocusCell sets the column before the row, and both focus
 * methods open the editor only when asked.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace Cysalix.Controls.Utilities
{
    //--------------------------------------------------------------------------------
    // Helper methods for DevExpress Grid Controls
    //--------------------------------------------------------------------------------
    public static class GridControlHelper
    {
        /// <summary>
        /// Returns the row of the first entry in GetSelectedRows, not the FocusedRowHandle. With
        /// nothing selected it returns default(T), which is null for reference types. The cast
        /// fails if the row object is not a T.
        /// </summary>
        public static T GetFocusedItem<T>(ColumnView view)
        {
            int[] selection = view.GetSelectedRows();
            if (selection.Length == 0)
            {
                // No selected items
                return default(T);
            }

            // Grab the first selected item
            return (T)view.GetRow(selection[0]);
        }

        /// <summary>
        /// Returns a list sized to the selection, holding rows in the order GetSelectedRows reports
        /// them; an empty selection gives an empty list.
        /// </summary>
        public static IEnumerable<T> GetSelectedItems<T>(ColumnView view)
        {
            int[] selection = view.GetSelectedRows();
            var items = new List<T>(selection.Length);

            if (selection.Length == 0)
            {
                // No selected items
                return items;
            }

            // Populate the list of selected items in the order they were selected
            foreach (int rowHandle in selection)
            {
                items.Add((T)view.GetRow(rowHandle));
            }

            return items;
        }

        /// <summary>
        /// The switch runs eagerly, so an undefined enum value throws here even if the result is
        /// never enumerated. The scan itself is deferred.
        /// </summary>
        public static IEnumerable<Cell> GetErrorCells(ColumnView view, ColumnSelection columnSelection)
        {
            IEnumerable<GridColumn> columns;

            switch (columnSelection)
            {
                case ColumnSelection.VisibleOnly:
                    // Only look at visible columns
                    columns = view.VisibleColumns.Cast<GridColumn>();
                    break;

                case ColumnSelection.All:
                    // Look at ALL columns (including ones that are displayed or hidden)
                    columns = view.Columns.Cast<GridColumn>();
                    break;

                default:
                    throw new System.ArgumentOutOfRangeException("columnSelection");
            }

            // Only interested in cells with an error
            return getErrorCells(view, columns);
        }
        
        /// <summary>
        /// Visits data row handles 0 to DataRowCount - 1 and tests each by ColumnHandle. Each hit
        /// is yielded with the column's AbsoluteIndex, the index FocusCell looks up in
        /// view.Columns.
        /// </summary>
        private static IEnumerable<Cell> getErrorCells(ColumnView view, IEnumerable<GridColumn> columns)
        {
            for (int rowHandle = 0; rowHandle < view.DataRowCount; rowHandle++)
            {
                foreach (GridColumn column in columns)
                {
                    if (HasError(view, rowHandle, column.ColumnHandle))
                    {
                        yield return new Cell(rowHandle, column.AbsoluteIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Immutable row-handle and column-index pair; default(Cell) holds (0, 0).
        /// </summary>
        public struct Cell
        {
            private readonly int columnIndex;
            private readonly int rowHandle;

            public Cell(int rowHandle, int columnIndex)
            {
                this.rowHandle = rowHandle;
                this.columnIndex = columnIndex;
            }

            public int RowHandle
            {
                get { return rowHandle; }
            }

            public int ColumnIndex
            {
                get { return columnIndex; }
            }
        }

        /// <summary>
        /// An invalid row handle leaves focus unchanged, but ShowEditor is still called when
        /// editMode is true.
        /// </summary>
        public static void FocusRow(ColumnView view, int rowHandle, bool editMode)
        {
            focusRow(view, rowHandle);

            if (editMode)
            {
                // Edit the cell in the grid
                view.ShowEditor();
            }
        }

        public static void FocusCell(ColumnView view, int rowHandle, int columnIndex, bool editMode)
        {
            focusColumn(view, columnIndex);
            focusRow(view, rowHandle);

            if (editMode)
            {
                // Edit the cell in the grid
                view.ShowEditor();
            }
        }

        private static void focusRow(ColumnView view, int rowHandle)
        {
            // Returns before BeginUpdate, so an invalid handle never leaves an update pending.
            if (!view.IsValidRowHandle(rowHandle))
            {
                return;
            }

            view.BeginUpdate();
            var gridView = view as GridView;

            // Only GridView is scrolled. If MakeRowVisible leaves the row short of fully visible,
            // the row's visible index becomes the top row.
            if (gridView != null)
            {
                gridView.MakeRowVisible(rowHandle, true);
                RowVisibleState state = gridView.IsRowVisible(rowHandle);
                if (state != RowVisibleState.Visible)
                {
                    gridView.TopRowIndex = gridView.GetVisibleIndex(rowHandle);
                }
            }

            // Make sure the focused row is displayed in the grid
            view.FocusedRowHandle = rowHandle;

            view.EndUpdate();
        }

        private static void focusColumn(ColumnView view, int columnIndex)
        {
            // Out-of-range indexes and hidden columns are ignored, so the focused column stays as
            // it was.
            if (columnIndex >= 0 && columnIndex < view.Columns.Count)
            {
                // Make sure that the cell being focused is visible.
                GridColumn column = view.Columns[columnIndex];
                if (column.Visible)
                {
                    // Ensure that the column being focused is visible.
                    view.FocusedColumn = column;

                    var gridView = view as GridView;
                    if (gridView != null)
                    {
                        // Ensure that the column is displayed
                        gridView.MakeColumnVisible(column);
                    }
                }
            }
        }

        public static string GetErrorMessage(BaseView view, int rowHandle, int columnHandle)
        {
            return view.DataController.GetErrorText(rowHandle, columnHandle);
        }

        public static bool HasError(BaseView view, int rowHandle, int columnHandle)
        {
            // A null or empty error text counts as no error.
            return !string.IsNullOrEmpty(GetErrorMessage(view, rowHandle, columnHandle));
        }

        public static bool HasErrors(ColumnView view, ColumnSelection columnSelection)
        {
            IEnumerable<Cell> cells = GetErrorCells(view, columnSelection);
            // Only the first element of the lazy sequence is requested, so the scan stops at the
            // first error cell, and an empty grid returns false.
            return cells.GetEnumerator().MoveNext();
        }

        public enum ColumnSelection
        {
            VisibleOnly,
            All
        }
    }
}
