// Part of the DevExpress.XtraGrid stand-in (no maker's code): the plain Windows Forms grid inside a
// GridControl that shows one of its views (the main view, or the detail view under it). One grid
// row per visible row of the view (group rows show their text in the first column), one grid
// column per visible column (grouped columns show in their group rows instead), cell texts as the
// view formats them. What the user does here goes back to the view: focus and selection, sorting
// by a header click, column widths and order, clicks, keys, and the right-click that raises
// PopupMenuShowing. A cell is edited in its column's repository editor (or a text, check or date
// editor for its type), placed over the cell in the grid control. Painting raises CustomDrawCell
// and CustomDrawRowIndicator; the view's format conditions and appearances colour the rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    internal class GridDisplay : DataGridView
    {
        private readonly GridControl owner;
        private ColumnView view;
        private List<GridColumn> shown = new List<GridColumn>();
        private int syncing;
        private int inGridEvent;
        private bool pendingShow;

        public GridDisplay(GridControl owner)
        {
            this.owner = owner;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            ReadOnly = true;
            VirtualMode = true;
        }

        private GridView GridView
        {
            get { return view as GridView; }
        }

        private bool Syncing
        {
            get { return syncing > 0; }
        }

        // ---- showing the view ----

        /// <summary>
        /// Shows the view's rows and columns again. Asked from inside one of this grid's own
        /// events (a handler of the focus change it caused), it waits until that event is over.
        /// </summary>
        public void ShowView(ColumnView newView)
        {
            if (inGridEvent > 0 && newView == view && IsHandleCreated)
            {
                if (!pendingShow)
                {
                    pendingShow = true;
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        pendingShow = false;
                        ShowView(view);
                    }));
                }
                return;
            }
            syncing++;
            try
            {
                view = newView;
                ApplyOptions();
                // In this stub grouped columns are always left out of the grid columns, while
                // DevExpress also shows them when OptionsView.ShowGroupedColumns is true.
                var columns = view == null ? new List<GridColumn>()
                    : view.VisibleColumns.Cast<GridColumn>().Where(c => GridView == null || c.GroupIndex < 0).ToList();
                if (!columns.SequenceEqual(shown) || Columns.Count != columns.Count)
                {
                    BuildColumns(columns);
                }
                else
                {
                    UpdateColumns();
                }
                int count = view == null || Columns.Count == 0 ? 0 : view.RowCount;
                if (RowCount != count)
                {
                    try { CurrentCell = null; }
                    catch (InvalidOperationException) { }
                    Rows.Clear();
                    RowCount = count;
                }
                SyncSelection();
                Invalidate();
                SyncFocusCore();
            }
            finally { syncing--; }
        }

        private void ApplyOptions()
        {
            var grid = GridView;
            if (view == null) return;
            MultiSelect = view.OptionsSelection.MultiSelect;
            if (grid == null) return;
            ColumnHeadersVisible = grid.OptionsView.ShowColumnHeaders;
            RowHeadersVisible = grid.OptionsView.ShowIndicator;
            if (grid.IndicatorWidth > 0) RowHeadersWidth = Math.Max(grid.IndicatorWidth, 4);
            AllowUserToResizeColumns = grid.OptionsCustomization.AllowColumnResizing;
            AllowUserToOrderColumns = grid.OptionsCustomization.AllowColumnMoving;
            CellBorderStyle = grid.OptionsView.ShowHorzLines && grid.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : grid.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : grid.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            // Always and Auto both give Both, which shows the horizontal bar only when the columns
            // are wider than the grid, and the vertical setting is not read; in DevExpress, Always
            // keeps the bar shown.
            ScrollBars = grid.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            // the row appearances over the grid's own selection colours (an appearance set back to empty gives them
            // back); a transparent one shows the row as if not selected
            DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            ApplyAppearance(DefaultCellStyle, grid.Appearance.SelectedRow, true);
            // FocusedRow is laid over SelectedRow for every selected row, so in multi-select all
            // selected rows take the focused row's colours, while DevExpress gives FocusedRow only
            // to the focused row.
            ApplyAppearance(DefaultCellStyle, grid.Appearance.FocusedRow, true);
            if (DefaultCellStyle.SelectionBackColor.A == 0) DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
        }

        private static void ApplyAppearance(DataGridViewCellStyle style, AppearanceObject appearance, bool selection)
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
            {
                if (selection) style.SelectionBackColor = appearance.BackColor;
                else style.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
            {
                if (selection) style.SelectionForeColor = appearance.ForeColor;
                else style.ForeColor = appearance.ForeColor;
            }
            if (!selection && appearance.Options.UseFont && appearance.Font != null) style.Font = appearance.Font;
        }

        private static bool IsCheckColumn(GridColumn column)
        {
            if (column.ColumnEdit != null) return column.ColumnEdit is RepositoryItemCheckEdit;
            Type type = column.ColumnType;
            return type == typeof(bool) || type == typeof(bool?);
        }

        private void BuildColumns(List<GridColumn> columns)
        {
            Columns.Clear();
            shown = columns;
            foreach (var column in columns)
            {
                DataGridViewColumn gridColumn = IsCheckColumn(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Tag = column;
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                Columns.Add(gridColumn);
            }
            UpdateColumns();
        }

        private void UpdateColumns()
        {
            var grid = GridView;
            bool autoWidth = grid != null && grid.OptionsView.ColumnAutoWidth;
            for (int i = 0; i < Columns.Count && i < shown.Count; i++)
            {
                var column = shown[i];
                var gridColumn = Columns[i];
                gridColumn.HeaderText = column.HeaderText;
                gridColumn.ToolTipText = column.ToolTip ?? string.Empty;
                gridColumn.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (autoWidth && !column.OptionsColumn.FixedWidth)
                {
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    gridColumn.FillWeight = Math.Max(column.Width, 1);
                }
                else
                {
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    gridColumn.Width = Math.Max(column.Width, 5);
                }
                var order = column.SortOrder;
                gridColumn.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                var edit = column.ColumnEdit;
                var style = gridColumn.DefaultCellStyle;
                // Alignment comes only from the column editor's appearance; without one, every
                // type keeps the grid's left alignment, while DevExpress right-aligns numbers by
                // default.
                style.Alignment = edit != null && edit.Appearance.Options.UseTextOptions
                    ? ToCellAlignment(edit.Appearance.TextOptions.HAlignment) : DataGridViewContentAlignment.NotSet;
            }
        }

        private static DataGridViewContentAlignment ToCellAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                default: return DataGridViewContentAlignment.NotSet;
            }
        }

        /// <summary>A cell's content, asked for as the grid shows it: the display text, or the check state.</summary>
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (view == null || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
            int handle = HandleOf(e.RowIndex);
            var column = shown[e.ColumnIndex];
            bool check = Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
            if (!view.IsDataRow(handle))
            {
                e.Value = check ? (object)false : string.Empty;
                return;
            }
            if (check)
            {
                object value = view.GetRowCellValue(handle, column);
                var edit = column.ColumnEdit as RepositoryItemCheckEdit;
                e.Value = edit != null ? edit.GetStateByValue(value) == CheckState.Checked : value is bool && (bool)value;
            }
            else
            {
                e.Value = view.GetRowCellDisplayText(handle, column);
            }
        }

        /// <summary>Colours a cell by the format conditions it (or its row) meets.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count || view.FormatConditions.Count == 0) return;
            int handle = HandleOf(e.RowIndex);
            if (!view.IsDataRow(handle)) return;
            foreach (StyleFormatCondition condition in view.FormatConditions)
            {
                if ((condition.ApplyToRow || condition.Column == shown[e.ColumnIndex]) && condition.Fits(view, handle))
                    ApplyAppearance(e.CellStyle, condition.Appearance, false);
            }
        }

        /// <summary>Marks the rows the view has selected (multi-select).</summary>
        private void SyncSelection()
        {
            if (view == null || !view.OptionsSelection.MultiSelect) return;
            var selected = new HashSet<int>(view.GetSelectedRows().Select(view.GetVisibleIndex).Where(i => i >= 0 && i < RowCount));
            foreach (DataGridViewRow row in SelectedRows)
                if (!selected.Contains(row.Index)) row.Selected = false;
            foreach (int index in selected) Rows[index].Selected = true;
        }

        // ---- focus ----

        public void SyncFocus()
        {
            if (inGridEvent > 0 && IsHandleCreated)
            {
                ShowView(view);
                return;
            }
            syncing++;
            try
            {
                SyncFocusCore();
            }
            finally { syncing--; }
        }

        private void SyncFocusCore()
        {
            if (activeEditor != null && (view == null || editorHandle != view.FocusedRowHandle || editorColumn != view.FocusedColumn)) CloseEditor(true);
            if (view == null || Columns.Count == 0) return;
            int index = view.GetVisibleIndex(view.FocusedRowHandle);
            if (index < 0 || index >= Rows.Count)
            {
                try
                {
                    CurrentCell = null;
                    if (!view.OptionsSelection.MultiSelect) ClearSelection();
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            int columnIndex = Math.Max(shown.IndexOf(view.FocusedColumn), 0);
            try
            {
                if (CurrentCell == null || CurrentCell.RowIndex != index || CurrentCell.ColumnIndex != columnIndex)
                    CurrentCell = Rows[index].Cells[columnIndex];
                if (!view.OptionsSelection.MultiSelect)
                {
                    foreach (DataGridViewRow row in SelectedRows)
                        if (row.Index != index) row.Selected = false;
                    Rows[index].Selected = true;
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private int HandleOf(int rowIndex)
        {
            return view == null ? GridControl.InvalidRowHandle : view.GetVisibleRowHandle(rowIndex);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (Syncing || view == null || CurrentCell == null) return;
            int handle = HandleOf(CurrentCell.RowIndex);
            if (CurrentCell.ColumnIndex >= 0 && CurrentCell.ColumnIndex < shown.Count)
            {
                var column = shown[CurrentCell.ColumnIndex];
                if (view.FocusedColumn != column)
                {
                    syncing++;
                    inGridEvent++;
                    try { view.FocusedColumn = column; }
                    finally { syncing--; inGridEvent--; }
                }
            }
            if (handle == view.FocusedRowHandle) return;
            syncing++;
            inGridEvent++;
            bool moved;
            try { moved = view.SetFocusedRowHandle(handle); }
            finally { syncing--; inGridEvent--; }
            if (!moved && IsHandleCreated) BeginInvoke(new MethodInvoker(SyncFocus));
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (Syncing || view == null || !view.OptionsSelection.MultiSelect) return;
            var handles = SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => HandleOf(r.Index)).ToList();
            inGridEvent++;
            try { view.SetSelectionFromDisplay(handles); }
            finally { inGridEvent--; }
        }

        // ---- hit testing and scrolling ----

        /// <summary>What lies at a point of the grid control's client area.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (view == null) return info;
            point = new Point(point.X - Left, point.Y - Top);
            HitTestInfo hit = HitTest(point.X, point.Y);
            // In this stub a column header's resizing edge is reported as Column, while DevExpress
            // reports ColumnEdge; no footer or group panel area is ever reported here.
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = HandleOf(hit.RowIndex);
                    info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count ? shown[hit.ColumnIndex] : null;
                    // a group row's area (it has no cells) is Row, as a data row's area outside its cells
                    info.HitTest = view.IsGroupRow(info.RowHandle) ? GridHitTest.Row : GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleOf(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count ? shown[hit.ColumnIndex] : null;
                    info.HitTest = GridHitTest.Column;
                    break;
                default:
                    info.HitTest = ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None;
                    break;
            }
            return info;
        }

        public int TopRowIndex
        {
            get { return Rows.Count > 0 ? Math.Max(FirstDisplayedScrollingRowIndex, 0) : 0; }
            set
            {
                if (Rows.Count == 0) return;
                try { FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, Rows.Count - 1)); }
                catch (InvalidOperationException) { }
            }
        }

        public void MakeRowVisible(int index)
        {
            if (index < 0 || index >= Rows.Count || IsRowVisible(index) == RowVisibleState.Visible) return;
            TopRowIndex = index;
        }

        public RowVisibleState IsRowVisible(int index)
        {
            if (index < 0 || index >= Rows.Count || !IsHandleCreated) return RowVisibleState.Hidden;
            Rectangle whole = GetRowDisplayRectangle(index, false);
            if (whole.Height == 0) return RowVisibleState.Hidden;
            return GetRowDisplayRectangle(index, true).Height == whole.Height ? RowVisibleState.Visible : RowVisibleState.Partially;
        }

        public void MakeColumnVisible(GridColumn column)
        {
            int index = shown.IndexOf(column);
            if (index < 0) return;
            try { FirstDisplayedScrollingColumnIndex = index; }
            catch (InvalidOperationException) { }
        }

        // ---- editing: the column's repository editor, placed over the cell in the grid control ----

        private BaseEdit activeEditor;
        private int editorHandle;
        private GridColumn editorColumn;

        /// <summary>Opens the editor of the focused cell when the view and column allow editing.</summary>
        public void ShowEditor()
        {
            if (view == null) return;
            CloseEditor(true);
            SyncFocus();
            int handle = view.FocusedRowHandle;
            var column = view.FocusedColumn;
            int rowIndex = view.GetVisibleIndex(handle), columnIndex = shown.IndexOf(column);
            if (rowIndex < 0 || columnIndex < 0 || !view.CanEdit(handle, column)) return;
            MakeRowVisible(rowIndex);
            Rectangle cell = GetCellDisplayRectangle(columnIndex, rowIndex, false);
            if (cell.Width <= 0 || cell.Height <= 0) return;
            RepositoryItem item = column.ColumnEdit ?? DefaultItem(column.ColumnType);
            BaseEdit editor = item.CreateEditor();
            editor.Bounds = new Rectangle(cell.X + Left, cell.Y + Top, cell.Width, Math.Max(cell.Height, editor.Height));
            editor.EditValue = view.GetRowCellValue(handle, column);
            activeEditor = editor;
            editorHandle = handle;
            editorColumn = column;
            owner.Controls.Add(editor);
            editor.BringToFront();
            editor.KeyDown += EditorKeyDown;
            editor.Leave += EditorLeave;
            editor.Focus();
        }

        private static RepositoryItem DefaultItem(Type type)
        {
            if (type == typeof(bool) || type == typeof(bool?)) return new RepositoryItemCheckEdit();
            if (type == typeof(DateTime) || type == typeof(DateTime?)) return new RepositoryItemDateEdit();
            return new RepositoryItemTextEdit();
        }

        /// <summary>Writes the editor's value to its cell, if it changed.</summary>
        public void PostEditor()
        {
            var editor = activeEditor;
            if (editor == null || view == null) return;
            object value = editor.EditValue;
            if (!Equals(value, view.GetRowCellValue(editorHandle, editorColumn)))
                view.SetRowCellValue(editorHandle, editorColumn, value);
        }

        /// <summary>Closes the open editor, posting its value first when asked.</summary>
        public void CloseEditor(bool post)
        {
            var editor = activeEditor;
            if (editor == null) return;
            if (post) PostEditor();
            activeEditor = null;
            editor.KeyDown -= EditorKeyDown;
            editor.Leave -= EditorLeave;
            bool hadFocus = editor.ContainsFocus;
            owner.Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus) Focus();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                BeginInvoke(new MethodInvoker(() => CloseEditor(e.KeyCode == Keys.Enter)));
            }
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(() => { if (activeEditor == sender) CloseEditor(true); }));
            else CloseEditor(true);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
            int handle = HandleOf(e.RowIndex);
            if (handle != view.FocusedRowHandle || !view.IsDataRow(handle)) return;
            ShowEditor();
            var check = activeEditor as CheckEdit;
            if (check != null)
            {
                check.Checked = !check.Checked;
                CloseEditor(true);
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            CloseEditor(true);
            base.OnScroll(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (view == null || e.RowIndex < 0) return;
            int handle = HandleOf(e.RowIndex);
            if (view.IsGroupRow(handle)) view.SetRowExpanded(handle, !view.GetRowExpanded(handle));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (view != null) view.RaiseKeyDown(e);
            if (!e.Handled) owner.RaiseKeyDown(e);
            if (e.Handled) return;
            // Only F2 and Enter open the editor in this stub; typing a character on a cell does
            // not, while DevExpress by default opens the editor with that character.
            if (view != null && (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter))
            {
                ShowEditor();
                if (activeEditor != null)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (view != null) view.RaiseKeyUp(e);
            if (!e.Handled) owner.RaiseKeyUp(e);
            if (!e.Handled) base.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (view != null) view.RaiseKeyPress(e);
            if (!e.Handled) owner.RaiseKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }

        // ---- mouse ----

        private MouseEventArgs ToOwner(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = ToOwner(e);
            if (view != null) view.RaiseMouseDown(args);
            owner.RaiseMouseDown(args);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var args = ToOwner(e);
            owner.RaiseMouseUp(args);
            var grid = GridView;
            if (grid != null && e.Button == MouseButtons.Right)
            {
                var point = new Point(args.X, args.Y);
                grid.RaisePopupMenuShowing(new PopupMenuShowingEventArgs(point));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var args = ToOwner(e);
            owner.RaiseMouseMove(args);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (view != null) view.RaiseClick(e);
            owner.RaiseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (view != null) view.RaiseDoubleClick(e);
            owner.RaiseDoubleClick(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            owner.OnDisplayFocused(this);
        }

        // ---- columns: sorting, widths, order ----

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (view == null || e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
            var column = shown[e.ColumnIndex];
            // Only the view's AllowSort is checked, not the column's OptionsColumn.AllowSort, and
            // a Ctrl-click does not clear the sort as it does in DevExpress.
            if (!view.OptionsCustomization.AllowSort) return;
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            view.BeginUpdate();
            try
            {
                if ((ModifierKeys & Keys.Shift) == 0)
                {
                    foreach (GridColumn other in view.Columns)
                        if (other != column && other.GroupIndex < 0) other.SortOrder = ColumnSortOrder.None;
                }
                column.SortOrder = order;
            }
            finally { view.EndUpdate(); }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (Syncing || e.Column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) return;
            var column = e.Column.Tag as GridColumn;
            if (column == null || column.Width == e.Column.Width) return;
            syncing++;
            try { column.Width = e.Column.Width; }
            finally { syncing--; }
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (Syncing) return;
            var column = e.Column.Tag as GridColumn;
            if (column == null || column.VisibleIndex == e.Column.DisplayIndex) return;
            int index = e.Column.DisplayIndex;
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(() => column.VisibleIndex = index));
        }

        // ---- painting ----

        /// <summary>Group rows: their text across the whole row, over the empty cells.</summary>
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            var grid = GridView;
            int handle = e.RowIndex >= 0 && e.RowIndex < RowCount ? HandleOf(e.RowIndex) : GridControl.InvalidRowHandle;
            if (grid == null || !grid.IsGroupRow(handle)) return;
            // The expand state shows as a plus or minus sign in the text, while DevExpress draws
            // an expand button.
            string text = new string(' ', grid.GetGroupLevel(handle) * 4) + (grid.GetRowExpanded(handle) ? "- " : "+ ") + grid.GetGroupRowText(handle);
            var bounds = e.RowBounds;
            int left = RowHeadersVisible ? RowHeadersWidth : 0;
            bounds = new Rectangle(bounds.X + left, bounds.Y, Math.Max(bounds.Width - left, 0), bounds.Height - 1);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var brush = new SolidBrush(selected ? DefaultCellStyle.SelectionBackColor : SystemColors.Control))
                e.Graphics.FillRectangle(brush, bounds);
            using (var bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, text, bold, Rectangle.Inflate(bounds, -2, 0), selected ? DefaultCellStyle.SelectionForeColor : SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var grid = GridView;
            if (grid == null || e.Handled || e.RowIndex < 0 || e.RowIndex >= Rows.Count) return;
            int handle = HandleOf(e.RowIndex);
            if (e.ColumnIndex < 0)
            {
                if (!grid.HasCustomDrawRowIndicator) return;
                var appearance = new AppearanceObject();
                // The handler gets a new, empty appearance rather than the indicator's own
                // appearance, as DevExpress passes.
                var args = new RowIndicatorCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, new IndicatorObjectInfoArgs(handle, true));
                grid.RaiseCustomDrawRowIndicator(args);
                e.Handled = args.Handled;
                return;
            }
            if (!grid.HasCustomDrawCell || e.ColumnIndex >= shown.Count || !grid.IsDataRow(handle)) return;
            var column = shown[e.ColumnIndex];
            string text = Convert.ToString(e.FormattedValue);
            // The handler gets a new, empty appearance, and colours set on it are not used; only
            // Handled and a changed DisplayText take effect, while DevExpress passes the cell's
            // appearance and paints with any changes made to it.
            var cellArgs = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, new AppearanceObject(), handle, column, grid.GetRowCellValue(handle, column), text);
            grid.RaiseCustomDrawCell(cellArgs);
            if (cellArgs.Handled)
            {
                e.Handled = true;
            }
            else if (cellArgs.DisplayText != text && !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                e.PaintBackground(e.CellBounds, selected);
                Color color = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                var bounds = Rectangle.Inflate(e.CellBounds, -2, 0);
                TextRenderer.DrawText(e.Graphics, cellArgs.DisplayText ?? string.Empty, e.CellStyle.Font ?? Font, bounds, color,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                e.Handled = true;
            }
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}
