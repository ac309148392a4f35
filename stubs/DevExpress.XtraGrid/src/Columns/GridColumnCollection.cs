// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection, GridColumnSortInfo and
// GridColumnSortInfoCollection: the columns of a view, and the columns it sorts by, in order.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        /// <summary>The column bound to a field; null when there is none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in List)
                if (column.FieldName == fieldName) return column;
            return null;
        }

        internal GridColumn ColumnByName(string columnName)
        {
            foreach (GridColumn column in List)
                if (column.Name == columnName) return column;
            return null;
        }

        public int Add(GridColumn column)
        {
            return List.Contains(column) ? List.IndexOf(column) : List.Add(column);
        }

        /// <summary>A new hidden column, added to the collection.</summary>
        public GridColumn Add()
        {
            var column = new GridColumn();
            Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginUpdate();
            try
            {
                foreach (var column in columns) Add(column);
            }
            finally { view.EndUpdate(); }
        }

        public void Insert(int index, GridColumn column)
        {
            if (!List.Contains(column)) List.Insert(index, column);
        }

        /// <summary>A new hidden column, inserted at the position.</summary>
        public GridColumn Insert(int index)
        {
            var column = new GridColumn();
            Insert(index, column);
            return column;
        }

        internal int IndexOf(GridColumn column)
        {
            return List.IndexOf(column);
        }

        internal bool Contains(GridColumn column)
        {
            return List.Contains(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            view.OnColumnAdded((GridColumn)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            view.OnColumnRemoved((GridColumn)value);
        }

        protected override void OnClear()
        {
            foreach (GridColumn column in new ArrayList(InnerList)) view.OnColumnRemoving(column);
        }

        protected override void OnClearComplete()
        {
            view.OnColumnsCleared();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The columns a view sorts by, first to last; grouped columns sort ahead of them all.</summary>
    public class GridColumnSortInfoCollection : IEnumerable
    {
        private readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        private readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        internal int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public void Add(GridColumnSortInfo info)
        {
            SetSortOrderCore(info.Column, info.SortOrder);
            view.OnSortChanged();
        }

        public void Add(GridColumn column, ColumnSortOrder sortOrder)
        {
            Add(new GridColumnSortInfo(column, sortOrder));
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var info in infos) SetSortOrderCore(info.Column, info.SortOrder);
            ApplyGroupCount();
            view.OnSortChanged();
        }

        /// <summary>How many of the first sort columns group the rows (a view's GroupCount as a designer sets it).</summary>
        internal int GroupCount
        {
            set
            {
                groupCount = value;
                ApplyGroupCount();
                view.OnSortChanged();
            }
        }

        private int groupCount;

        private void ApplyGroupCount()
        {
            for (int i = 0; i < groupCount && i < items.Count; i++) items[i].Column.SetGroupIndexCore(i);
        }

        /// <summary>Sorts by the given columns, the first groupCount of which group the rows.</summary>
        internal void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            items.Clear();
            foreach (GridColumn column in view.Columns) column.SetGroupIndexCore(-1);
            for (int i = 0; i < infos.Length; i++)
            {
                SetSortOrderCore(infos[i].Column, infos[i].SortOrder);
                if (i < groupCount) infos[i].Column.SetGroupIndexCore(i);
            }
            view.OnSortChanged();
        }

        public void Clear()
        {
            items.Clear();
            view.OnSortChanged();
        }

        internal ColumnSortOrder GetSortOrder(GridColumn column)
        {
            var info = items.Find(i => i.Column == column);
            return info == null ? ColumnSortOrder.None : info.SortOrder;
        }

        internal void SetSortOrder(GridColumn column, ColumnSortOrder order)
        {
            SetSortOrderCore(column, order);
            view.OnSortChanged();
        }

        internal void RemoveCore(GridColumn column)
        {
            items.RemoveAll(i => i.Column == column);
        }

        private void SetSortOrderCore(GridColumn column, ColumnSortOrder order)
        {
            if (column == null) return;
            int index = items.FindIndex(i => i.Column == column);
            if (order == ColumnSortOrder.None)
            {
                if (index >= 0) items.RemoveAt(index);
                return;
            }
            var info = new GridColumnSortInfo(column, order);
            if (index >= 0) items[index] = info;
            else items.Add(info);
        }
    }
}
