// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView: a view of rows and columns over its grid
// control's data source. Row handles 0..DataRowCount-1 are the data rows in the view's order
// (filtered by ActiveFilterCriteria and the columns' filters, sorted by the grouped columns and
// SortInfo); group rows, when columns group, have the handles -1, -2, ...; the visible rows are the
// group rows and the data rows of expanded groups. The view keeps the focused row and column and
// the selection, reads and writes cell values (unbound columns through CustomUnboundColumnData),
// formats display text, and raises its events when these change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        /// <summary>A group row: its level, column and value, and the range of data rows it holds.</summary>
        internal class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public int FirstDataRow, LastDataRow;
            public string Key;
            public bool Expanded;
            public List<GroupRow> Children = new List<GroupRow>();
        }

        private readonly List<GridColumn> shownColumns = new List<GridColumn>();
        private List<int> dataRows = new List<int>();
        private readonly List<GroupRow> groups = new List<GroupRow>();
        private readonly List<GroupRow> topGroups = new List<GroupRow>();
        private List<int> entries;
        private readonly Dictionary<string, bool> expandedState = new Dictionary<string, bool>();
        private readonly List<int> selectedListRows = new List<int>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private int pinnedListRow = -1;
        private GridColumn focusedColumn;
        private CriteriaOperator activeFilterCriteria;
        private string activeFilterString;
        private bool activeFilterEnabled = true;
        private bool dataDirty, sourceDirty, layoutDirty;
        // what a saved layout holds (columns, sorting, grouping, filters, options) has changed: only
        // such a change raises Layout, not new data, rows, focus, selection or values
        private bool settingsChanged;
        private bool hasSource;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            FormatConditions = new StyleFormatConditionCollection();
            FormatConditions.Changed += delegate { OnColumnChanged(null); };
            DataController = new BaseGridController(this);
            OptionsBehavior = Hook(CreateOptionsBehavior());
            OptionsSelection = Hook(CreateOptionsSelection());
            OptionsView = Hook(CreateOptionsView());
            OptionsCustomization = Hook(CreateOptionsCustomization());
            OptionsFilter = Hook(CreateOptionsFilter());
        }

        private T Hook<T>(T options) where T : ViewBaseOptions
        {
            options.Changed += delegate { OnColumnChanged(null); };
            return options;
        }

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() { return new ColumnViewOptionsBehavior(); }
        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() { return new ColumnViewOptionsSelection(); }
        protected virtual ColumnViewOptionsView CreateOptionsView() { return new ColumnViewOptionsView(); }
        protected virtual ColumnViewOptionsCustomization CreateOptionsCustomization() { return new ColumnViewOptionsCustomization(); }
        protected virtual ColumnViewOptionsFilter CreateOptionsFilter() { return new ColumnViewOptionsFilter(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleFormatConditionCollection FormatConditions { get; private set; }

        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }
        public ColumnViewOptionsSelection OptionsSelection { get; private set; }
        public ColumnViewOptionsView OptionsView { get; private set; }
        public ColumnViewOptionsCustomization OptionsCustomization { get; private set; }
        public ColumnViewOptionsFilter OptionsFilter { get; private set; }

        // ---- events ----

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnPositionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler RowCountChanged;

        // ---- the data source ----

        /// <summary>The list the view shows.</summary>
        [Browsable(false)]
        public object DataSource
        {
            get { return DataController.List; }
        }

        protected internal override void OnGridDataSourceChanged()
        {
            var grid = GridControl;
            DataController.SetDataSource(grid == null ? null : grid.DataSource, grid == null ? null : grid.DataMember);
            hasSource = true;
            sourceDirty = true;
            if (!IsLockUpdate) ApplyChanges();
        }

        /// <summary>Takes in a new data source: columns from it when the view has none, rows, focus on the first row.</summary>
        private void ApplyDataSource()
        {
            if (OptionsBehavior.AutoPopulateColumns && Columns.Count == 0 && DataController.Properties.Count > 0)
                PopulateColumns();
            int prev = focusedRowHandle;
            object prevRow = prevFocusedRow;
            int oldCount = RowCount;
            selectedListRows.Clear();
            pinnedListRow = -1;
            BuildRows();
            focusedRowHandle = RowCount > 0 ? GetVisibleRowHandle(0) : GridControl.InvalidRowHandle;
            if (OptionsSelection.MultiSelect && IsDataRow(focusedRowHandle)) selectedListRows.Add(dataRows[focusedRowHandle]);
            NotifyDisplay();
            RaiseDataSourceChanged();
            DataController.RaiseRefreshed();
            if (prev != focusedRowHandle || !SameRow(prevRow, GetRow(focusedRowHandle)))
                RaiseFocusedRowChanged(prev, focusedRowHandle);
            if (oldCount != RowCount) RaiseRowCountChanged();
        }

        internal void OnListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && !IsSortedOrFiltered)
            {
                NotifyDisplay();
                return;
            }
            RefreshData();
        }

        private bool IsSortedOrFiltered
        {
            get { return SortInfo.Count > 0 || GroupCount > 0 || !ReferenceEquals(GetEffectiveFilter(), null); }
        }

        /// <summary>Reads the rows again, keeping the focused row where it is still shown.</summary>
        public override void RefreshData()
        {
            dataDirty = true;
            if (!IsLockUpdate) ApplyChanges();
        }

        private void RefreshRows()
        {
            object focusedRow = IsDataRow(focusedRowHandle) ? DataController.GetListRow(dataRows[focusedRowHandle]) : null;
            int prev = focusedRowHandle;
            int oldCount = RowCount;
            BuildRows();
            int next = prev;
            if (focusedRow != null)
            {
                int listIndex = DataController.List.IndexOf(focusedRow);
                int handle = listIndex >= 0 ? dataRows.IndexOf(listIndex) : -1;
                if (handle >= 0) next = handle;
            }
            if (!IsValidRowHandle(next))
                next = RowCount > 0 ? GetVisibleRowHandle(Math.Min(Math.Max(GetVisibleIndexOrZero(prev), 0), RowCount - 1)) : GridControl.InvalidRowHandle;
            focusedRowHandle = next;
            NotifyDisplay();
            DataController.RaiseRefreshed();
            object nowFocused = IsDataRow(next) ? DataController.GetListRow(dataRows[next]) : null;
            if (prev != next || !SameRow(focusedRow, nowFocused)) RaiseFocusedRowChanged(prev, next);
            if (oldCount != RowCount) RaiseRowCountChanged();
        }

        private int GetVisibleIndexOrZero(int handle)
        {
            if (entries == null) return handle >= 0 ? Math.Min(handle, Math.Max(dataRows.Count - 1, 0)) : 0;
            int index = entries.IndexOf(handle);
            return index < 0 ? 0 : index;
        }

        protected override void OnUnlocked()
        {
            ApplyChanges();
        }

        private void ApplyChanges()
        {
            if (sourceDirty)
            {
                sourceDirty = dataDirty = false;
                layoutDirty = false;
                ApplyDataSource();
                return;
            }
            if (dataDirty)
            {
                dataDirty = false;
                layoutDirty = false;
                RefreshRows();
                return;
            }
            if (layoutDirty)
            {
                layoutDirty = false;
                NotifyDisplay();
            }
        }

        private void NotifyDisplay()
        {
            if (settingsChanged)
            {
                settingsChanged = false;
                RaiseLayout();
            }
            if (GridControl != null) GridControl.OnViewChanged(this);
        }

        internal override void LayoutChanged()
        {
            layoutDirty = settingsChanged = true;
            if (!IsLockUpdate) ApplyChanges();
        }

        // ---- detail views ----

        /// <summary>The child list of a master row under a relation (a DataSet relation or a list member); null when there is none.</summary>
        internal object GetDetailList(int rowHandle, string relationName)
        {
            if (!IsDataRow(rowHandle)) return null;
            object value = DataController.GetValue(dataRows[rowHandle], relationName);
            return value is IList || value is IListSource ? value : null;
        }

        /// <summary>A copy of this pattern view (columns, options, sorting, format conditions, event handlers) to show a master row's details.</summary>
        internal ColumnView CreateDetailClone(GridControl grid)
        {
            var clone = (ColumnView)Activator.CreateInstance(GetType());
            clone.BeginUpdate();
            clone.Name = Name;
            clone.ViewCaption = ViewCaption;
            clone.SourceView = this;
            clone.SetGridControlCore(grid);
            CopyProperties(OptionsBehavior, clone.OptionsBehavior);
            CopyProperties(OptionsSelection, clone.OptionsSelection);
            CopyProperties(OptionsView, clone.OptionsView);
            CopyProperties(OptionsCustomization, clone.OptionsCustomization);
            CopyProperties(OptionsFilter, clone.OptionsFilter);
            CopySettings(clone);
            var columnMap = new Dictionary<GridColumn, GridColumn>();
            foreach (GridColumn column in Columns)
            {
                var copy = new GridColumn
                {
                    Name = column.Name, FieldName = column.FieldName, Caption = column.Caption, CustomizationCaption = column.CustomizationCaption,
                    ToolTip = column.ToolTip, Width = column.Width, UnboundType = column.UnboundType, ColumnEdit = column.ColumnEdit,
                    SortMode = column.SortMode, FilterMode = column.FilterMode, GroupInterval = column.GroupInterval, Tag = column.Tag
                };
                copy.DisplayFormat.Assign(column.DisplayFormat);
                copy.GroupFormat.Assign(column.GroupFormat);
                CopyProperties(column.OptionsColumn, copy.OptionsColumn);
                copy.VisibleIndex = column.VisibleIndex;
                copy.SetGroupIndexCore(column.GroupIndex);
                columnMap[column] = copy;
                clone.Columns.Add(copy);
            }
            foreach (GridColumnSortInfo info in SortInfo) clone.SortInfo.Add(columnMap[info.Column], info.SortOrder);
            foreach (StyleFormatCondition condition in FormatConditions) clone.FormatConditions.Add(condition);
            clone.activeFilterCriteria = activeFilterCriteria;
            clone.activeFilterString = activeFilterString;
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(clone, field.GetValue(this));
            }
            clone.EndUpdate();
            return clone;
        }

        /// <summary>Copies a derived view's own settings to its detail clone.</summary>
        protected virtual void CopySettings(ColumnView clone) { }

        protected static void CopyProperties(object source, object target)
        {
            foreach (var property in source.GetType().GetProperties())
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(target, property.GetValue(source, null), null);
        }

        /// <summary>Shows a master row's child list in this detail clone.</summary>
        internal void SetDetailDataSource(object list)
        {
            DataController.SetDataSource(list, null);
            hasSource = true;
            sourceDirty = true;
            if (!IsLockUpdate) ApplyChanges();
        }

        // ---- building the rows ----

        private void BuildRows()
        {
            int count = hasSource ? DataController.ListCount : 0;
            CriteriaOperator filter = GetEffectiveFilter();
            var rows = new List<int>(count);
            var evaluator = filter is null ? null : new ViewFilterEvaluator(this);
            for (int i = 0; i < count; i++)
            {
                if (i == pinnedListRow || evaluator == null || evaluator.RowFits(i, filter)) rows.Add(i);
            }
            var keys = GetSortKeys();
            if (keys.Count > 0)
            {
                var cache = new Dictionary<Tuple<int, GridColumn>, object>();
                Func<int, GridColumn, object> valueOf = (row, column) =>
                {
                    var key = Tuple.Create(row, column);
                    object v;
                    if (!cache.TryGetValue(key, out v))
                    {
                        v = column.SortMode == ColumnSortMode.DisplayText || (column.GroupIndex >= 0 && column.GroupInterval == ColumnGroupInterval.DisplayText)
                            ? (object)GetListDisplayText(row, column) : GetListValue(row, column);
                        cache[key] = v;
                    }
                    return v;
                };
                var comparer = new CriteriaEvaluator(false);
                rows.Sort((a, b) =>
                {
                    if (a == b) return 0;
                    if (a == pinnedListRow) return 1;
                    if (b == pinnedListRow) return -1;
                    foreach (var k in keys)
                    {
                        int result = CompareRows(comparer, k.Item1, a, b, valueOf);
                        if (result != 0) return k.Item2 == ColumnSortOrder.Descending ? -result : result;
                    }
                    return a.CompareTo(b);
                });
            }
            dataRows = rows;
            BuildGroups();
        }

        private int CompareRows(CriteriaEvaluator comparer, GridColumn column, int a, int b, Func<int, GridColumn, object> valueOf)
        {
            object v1 = valueOf(a, column), v2 = valueOf(b, column);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var args = new CustomColumnSortEventArgs(column, v1, v2);
                CustomColumnSort(this, args);
                if (args.Handled) return args.Result;
            }
            if (v1 == null) return v2 == null ? 0 : -1;
            if (v2 == null) return 1;
            int? compared = comparer.Compare(v1, v2);
            if (compared.HasValue) return compared.Value;
            return string.Compare(Convert.ToString(v1, CultureInfo.CurrentCulture), Convert.ToString(v2, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>The grouped columns (in group order) and then the sorted ones, with their directions.</summary>
        private List<Tuple<GridColumn, ColumnSortOrder>> GetSortKeys()
        {
            var keys = new List<Tuple<GridColumn, ColumnSortOrder>>();
            foreach (var column in GroupedColumns)
            {
                var order = SortInfo.GetSortOrder(column);
                keys.Add(Tuple.Create(column, order == ColumnSortOrder.None ? ColumnSortOrder.Ascending : order));
            }
            foreach (GridColumnSortInfo info in SortInfo)
            {
                if (info.Column.GroupIndex < 0 && Columns.Contains(info.Column)) keys.Add(Tuple.Create(info.Column, info.SortOrder));
            }
            return keys;
        }

        internal List<GridColumn> GroupedColumns
        {
            get { return Columns.Cast<GridColumn>().Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList(); }
        }

        /// <summary>The number of columns the rows are grouped by.</summary>
        [Browsable(false)]
        public int GroupCount
        {
            get { return Columns.Cast<GridColumn>().Count(c => c.GroupIndex >= 0); }
            set { SortInfo.GroupCount = value; }
        }

        private void BuildGroups()
        {
            groups.Clear();
            topGroups.Clear();
            entries = null;
            var grouped = GroupedColumns;
            if (grouped.Count == 0) return;
            BuildGroupLevel(grouped, 0, 0, dataRows.Count - 1, string.Empty, topGroups);
            BuildEntries();
        }

        private void BuildGroupLevel(List<GridColumn> grouped, int level, int from, int to, string keyPrefix, List<GroupRow> into)
        {
            GridColumn column = grouped[level];
            var comparer = new CriteriaEvaluator(false);
            bool byText = column.GroupInterval == ColumnGroupInterval.DisplayText;
            int i = from;
            while (i <= to)
            {
                object value = byText ? (object)GetListDisplayText(dataRows[i], column) : GetListValue(dataRows[i], column);
                int j = i;
                while (j + 1 <= to)
                {
                    object next = byText ? (object)GetListDisplayText(dataRows[j + 1], column) : GetListValue(dataRows[j + 1], column);
                    if (!(value == null ? next == null : next != null && comparer.AreEqual(value, next))) break;
                    j++;
                }
                var group = new GroupRow
                {
                    Handle = -(groups.Count + 1),
                    Level = level,
                    Column = column,
                    Value = byText ? GetListValue(dataRows[i], column) : value,
                    FirstDataRow = i,
                    LastDataRow = j,
                    Key = keyPrefix + "\u0001" + Convert.ToString(value, CultureInfo.InvariantCulture)
                };
                bool expanded;
                group.Expanded = expandedState.TryGetValue(group.Key, out expanded) ? expanded : AutoExpandGroups;
                groups.Add(group);
                into.Add(group);
                if (level + 1 < grouped.Count) BuildGroupLevel(grouped, level + 1, i, j, group.Key, group.Children);
                i = j + 1;
            }
        }

        /// <summary>Whether new group rows start expanded.</summary>
        protected virtual bool AutoExpandGroups
        {
            // Fixed at false in this stub, so new group rows start collapsed unless a derived view
            // overrides it; the real grid view takes this from
            // OptionsBehavior.AutoExpandAllGroups.
            get { return false; }
        }

        private void BuildEntries()
        {
            entries = new List<int>();
            foreach (var group in topGroups) AddEntries(group);
        }

        private void AddEntries(GroupRow group)
        {
            entries.Add(group.Handle);
            if (!group.Expanded) return;
            if (group.Children.Count > 0)
            {
                foreach (var child in group.Children) AddEntries(child);
            }
            else
            {
                for (int h = group.FirstDataRow; h <= group.LastDataRow; h++) entries.Add(h);
            }
        }

        internal GroupRow GetGroup(int rowHandle)
        {
            int index = -rowHandle - 1;
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && index < groups.Count ? groups[index] : null;
        }

        // ---- filtering ----

        /// <summary>The filter of the view, as criteria text.</summary>
        [DefaultValue("")]
        public string ActiveFilterString
        {
            get { return activeFilterString ?? CriteriaOperator.ToString(activeFilterCriteria); }
            set
            {
                activeFilterCriteria = string.IsNullOrEmpty(value) ? null : CriteriaOperator.Parse(value);
                activeFilterString = string.IsNullOrEmpty(value) ? null : value;
                OnFilterChanged();
            }
        }

        [Browsable(false)]
        public CriteriaOperator ActiveFilterCriteria
        {
            get { return activeFilterCriteria; }
            set
            {
                activeFilterCriteria = value;
                activeFilterString = null;
                OnFilterChanged();
            }
        }

        [DefaultValue(true)]
        public bool ActiveFilterEnabled
        {
            get { return activeFilterEnabled; }
            set
            {
                if (activeFilterEnabled == value) return;
                activeFilterEnabled = value;
                OnFilterChanged();
            }
        }

        /// <summary>Removes the view's filter and every column's filter.</summary>
        public void ClearColumnsFilter()
        {
            BeginUpdate();
            try
            {
                foreach (GridColumn column in Columns) column.ClearFilter();
                ActiveFilterCriteria = null;
            }
            finally { EndUpdate(); }
        }

        private void OnFilterChanged()
        {
            RefreshSettings();
        }

        /// <summary>Reads the rows again after a change of the view's settings.</summary>
        private void RefreshSettings()
        {
            settingsChanged = true;
            RefreshData();
        }

        private CriteriaOperator GetEffectiveFilter()
        {
            var parts = new List<CriteriaOperator>();
            if (activeFilterEnabled && !(activeFilterCriteria is null)) parts.Add(activeFilterCriteria);
            foreach (GridColumn column in Columns)
                if (!(column.FilterInfo.FilterCriteria is null)) parts.Add(column.FilterInfo.FilterCriteria);
            if (parts.Count == 0) return null;
            return parts.Count == 1 ? parts[0] : CriteriaOperator.And(parts);
        }

        /// <summary>Whether a row meets a criteria, its fields read as the view's filters read them.</summary>
        internal bool RowFits(int rowHandle, CriteriaOperator criteria)
        {
            if (!IsDataRow(rowHandle)) return false;
            return new ViewFilterEvaluator(this).RowFits(dataRows[rowHandle], criteria);
        }

        /// <summary>Opens the filter editor; OK applies the edited filter.</summary>
        public void ShowFilterEditor(GridColumn defaultColumn)
        {
            using (var form = new FilterEditorForm(this, defaultColumn))
            {
                Control owner = GridControl != null ? GridControl.FindForm() : null;
                if (form.ShowDialog(owner) == DialogResult.OK) ActiveFilterString = form.FilterString;
            }
        }

        /// <summary>Reads the rows' fields for criteria: columns by field name (display text when a column filters by it), else the list's fields and paths.</summary>
        private class ViewFilterEvaluator : CriteriaEvaluator
        {
            private readonly ColumnView view;

            private class RowRef
            {
                public int ListIndex;
                public string Path;
            }

            public ViewFilterEvaluator(ColumnView view) : base(false)
            {
                this.view = view;
            }

            public bool RowFits(int listIndex, CriteriaOperator criteria)
            {
                try
                {
                    return Fit(new RowRef { ListIndex = listIndex }, criteria);
                }
                catch (InvalidPropertyPathException)
                {
                    return false;
                }
                catch (InvalidCastException)
                {
                    return false;
                }
                catch (FormatException)
                {
                    return false;
                }
            }

            protected override object GetMemberValue(object target, string name)
            {
                var row = target as RowRef;
                if (row == null) return base.GetMemberValue(target, name);
                string path = row.Path == null ? name : row.Path + "." + name;
                GridColumn column = view.Columns.Cast<GridColumn>().FirstOrDefault(c => string.Equals(c.FieldName, path, StringComparison.OrdinalIgnoreCase));
                if (column != null)
                {
                    return column.FilterMode == ColumnFilterMode.DisplayText
                        ? (object)view.GetListDisplayText(row.ListIndex, column) : view.GetListValue(row.ListIndex, column);
                }
                if (view.DataController.FindProperty(path, true) != null) return view.DataController.GetValue(row.ListIndex, path);
                bool prefix = view.DataController.IsPathPrefix(path)
                    || view.Columns.Cast<GridColumn>().Any(c => c.FieldName.StartsWith(path + ".", StringComparison.OrdinalIgnoreCase));
                if (prefix) return new RowRef { ListIndex = row.ListIndex, Path = path };
                object listRow = view.DataController.GetListRow(row.ListIndex);
                if (row.Path == null) return listRow == null ? null : base.GetMemberValue(listRow, name);
                return view.DataController.GetValue(row.ListIndex, path);
            }
        }

        // ---- rows ----

        /// <summary>The number of visible rows: group rows and the data rows of expanded groups.</summary>
        [Browsable(false)]
        public int RowCount
        {
            get { return entries != null ? entries.Count : dataRows.Count; }
        }

        [Browsable(false)]
        public int DataRowCount
        {
            get { return dataRows.Count; }
        }

        internal bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < dataRows.Count;
        }

        public bool IsGroupRow(int rowHandle)
        {
            return GetGroup(rowHandle) != null;
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        }

        internal int GetVisibleRowHandle(int visibleIndex)
        {
            if (visibleIndex < 0 || visibleIndex >= RowCount) return GridControl.InvalidRowHandle;
            return entries != null ? entries[visibleIndex] : visibleIndex;
        }

        public int GetVisibleIndex(int rowHandle)
        {
            if (entries != null) return entries.IndexOf(rowHandle);
            return IsDataRow(rowHandle) ? rowHandle : -1;
        }

        /// <summary>The row object of a data row; null for group rows and invalid handles.</summary>
        public override object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? DataController.GetListRow(dataRows[rowHandle]) : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            var rowView = row as DataRowView;
            return rowView != null ? rowView.Row : row as DataRow;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        /// <summary>The index in the data source of a data row's object.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? dataRows[rowHandle] : GridControl.InvalidRowHandle;
        }

        /// <summary>The handle of the row showing the given row of the data source.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            int handle = dataRows.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        // ---- values ----

        internal GridColumn GetColumnByHandle(int columnHandle)
        {
            return columnHandle >= 0 && columnHandle < Columns.Count ? Columns[columnHandle] : null;
        }

        internal Type GetFieldType(string fieldName)
        {
            return DataController.GetFieldType(fieldName);
        }

        /// <summary>A column's value in a row of the list (unbound columns ask CustomUnboundColumnData).</summary>
        internal object GetListValue(int listIndex, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var args = new CustomColumnDataEventArgs(column, listIndex, DataController.GetListRow(listIndex), null, true);
                var handler = CustomUnboundColumnData;
                if (handler != null) handler(this, args);
                return args.Value;
            }
            return DataController.GetValue(listIndex, column.FieldName);
        }

        internal string GetListDisplayText(int listIndex, GridColumn column)
        {
            return GetDisplayTextCore(column, GetListValue(listIndex, column), listIndex);
        }

        private string GetDisplayTextCore(GridColumn column, object value, int listIndex)
        {
            string text;
            var edit = column.ColumnEdit;
            if (edit != null) text = edit.GetDisplayText(column.DisplayFormat.IsEmpty ? edit.DisplayFormat : column.DisplayFormat, value);
            else text = column.DisplayFormat.GetDisplayText(value);
            var handler = CustomColumnDisplayText;
            if (handler == null) return text;
            var args = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex);
            handler(this, args);
            return args.DisplayText;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (IsDataRow(rowHandle)) return GetListValue(dataRows[rowHandle], column);
            var group = GetGroup(rowHandle);
            return group != null && group.Column == column ? group.Value : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            return IsDataRow(rowHandle) ? DataController.GetValue(dataRows[rowHandle], fieldName) : null;
        }

        /// <summary>
        /// Internal in this stub, while the real ColumnView.GetRowCellDisplayText is public.
        /// </summary>
        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return string.Empty;
            if (IsDataRow(rowHandle)) return GetListDisplayText(dataRows[rowHandle], column);
            var group = GetGroup(rowHandle);
            return group != null && group.Column == column ? GetDisplayTextCore(column, group.Value, GridControl.InvalidRowHandle) : string.Empty;
        }

        /// <summary>
        /// Internal in this stub, while the real ColumnView.SetRowCellValue is public.
        /// </summary>
        internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle)) return;
            int listIndex = dataRows[rowHandle];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var handler = CustomUnboundColumnData;
                if (handler != null) handler(this, new CustomColumnDataEventArgs(column, listIndex, DataController.GetListRow(listIndex), value, false));
            }
            else
            {
                DataController.SetValue(listIndex, column.FieldName, value);
            }
            NotifyDisplay();
            var changed = CellValueChanged;
            if (changed != null) changed(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
        }

        /// <summary>Shows a row's changed values again.</summary>
        public void RefreshRow(int rowHandle)
        {
            // The handle is ignored in this stub and the whole view is shown again, while the real
            // method updates only the given row.
            NotifyDisplay();
        }

        /// <summary>Adds a new object to the data source (which must allow it) and focuses its row.</summary>
        public virtual void AddNewRow()
        {
            var bindingList = DataController.List as IBindingList;
            if (bindingList == null || !bindingList.AllowNew) return;
            // This stub ends the new object's edit at once and gives it an ordinary data row
            // handle, which pinnedListRow keeps at the end while it stays focused. The real view
            // raises InitNewRow and keeps the row as the new item row
            // (GridControl.NewItemRowHandle) until it is posted.
            object item = bindingList.AddNew();
            var editable = item as IEditableObject;
            if (editable != null) editable.EndEdit();
            var cancelAdd = DataController.List as ICancelAddNew;
            int listIndex = DataController.List.IndexOf(item);
            if (cancelAdd != null && listIndex >= 0) cancelAdd.EndNew(listIndex);
            pinnedListRow = listIndex;
            dataDirty = true;
            ApplyChanges();
            int handle = GetRowHandle(listIndex);
            if (handle != GridControl.InvalidRowHandle) FocusedRowHandle = handle;
        }

        /// <summary>Makes a column for each field of the data source's rows, in place of the view's columns.</summary>
        public void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (PropertyDescriptor pd in DataController.Properties)
                {
                    if (!pd.IsBrowsable) continue;
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) || typeof(IListSource).IsAssignableFrom(pd.PropertyType)) continue;
                    var column = new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name.Replace(".", string.Empty) };
                    if (!string.IsNullOrEmpty(pd.DisplayName) && pd.DisplayName != pd.Name) column.Caption = pd.DisplayName;
                    column.Visible = true;
                    Columns.Add(column);
                }
            }
            finally { EndUpdate(); }
        }

        // ---- focus ----

        [Browsable(false)]
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRowHandle(value); }
        }

        // the row a focus change asks BeforeLeaveRow to go to, while it asks
        private int? leavingTo;

        /// <summary>
        /// Moves the focus (after BeforeLeaveRow allows it), selects the row in multi-select mode, raises FocusedRowChanged; a negative handle of no row leaves no row focused.
        /// A BeforeLeaveRow handler that focuses the row the change is going to is not asked again: the change under way moves the focus once it is allowed.
        /// </summary>
        internal bool SetFocusedRowHandle(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                if (rowHandle >= 0) return false;
                rowHandle = GridControl.InvalidRowHandle;
            }
            if (rowHandle == focusedRowHandle || rowHandle == leavingTo) return true;
            if (IsValidRowHandle(focusedRowHandle) && BeforeLeaveRow != null)
            {
                var args = new RowAllowEventArgs(focusedRowHandle, true);
                int? outer = leavingTo;
                leavingTo = rowHandle;
                try { BeforeLeaveRow(this, args); }
                finally { leavingTo = outer; }
                if (!args.Allow)
                {
                    NotifyDisplay();
                    return false;
                }
            }
            int prev = focusedRowHandle;
            focusedRowHandle = rowHandle;
            if (pinnedListRow >= 0 && (!IsDataRow(rowHandle) || dataRows[rowHandle] != pinnedListRow)) pinnedListRow = -1;
            if (OptionsSelection.MultiSelect && IsDataRow(rowHandle))
            {
                selectedListRows.Clear();
                selectedListRows.Add(dataRows[rowHandle]);
                RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
            }
            if (GridControl != null) GridControl.OnViewFocusChanged(this);
            RaiseFocusedRowChanged(prev, rowHandle);
            return true;
        }

        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get { return focusedColumn ?? (shownColumns.Count > 0 ? shownColumns[0] : null); }
            set
            {
                focusedColumn = value;
                if (GridControl != null) GridControl.OnViewFocusChanged(this);
            }
        }

        /// <summary>Focuses the next visible row.</summary>
        public void MoveNext()
        {
            if (RowCount == 0) return;
            int index = GetVisibleIndex(focusedRowHandle);
            FocusedRowHandle = GetVisibleRowHandle(Math.Min(RowCount - 1, index + 1));
        }

        /// <summary>Whether two row objects are the same row (row views of one data row count as one).</summary>
        private static bool SameRow(object a, object b)
        {
            var viewA = a as DataRowView;
            var viewB = b as DataRowView;
            if (viewA != null && viewB != null) return viewA.Row == viewB.Row;
            return ReferenceEquals(a, b);
        }

        private object prevFocusedRow;

        protected void RaiseFocusedRowChanged(int prev, int focused)
        {
            prevFocusedRow = GetRow(focused);
            var handler = FocusedRowChanged;
            if (handler != null) handler(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        private void RaiseRowCountChanged()
        {
            var handler = RowCountChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        // ---- selection ----

        /// <summary>The selected rows (the focused row when multi-select is off), in the order they were selected.</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
                return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            return selectedListRows.Select(i => dataRows.IndexOf(i)).Where(h => h >= 0).ToArray();
        }

        [Browsable(false)]
        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>
        /// Internal in this stub, while the real ColumnView.IsRowSelected is public.
        /// </summary>
        internal bool IsRowSelected(int rowHandle)
        {
            return GetSelectedRows().Contains(rowHandle);
        }

        public void SelectRow(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect || !IsDataRow(rowHandle)) return;
            int listIndex = dataRows[rowHandle];
            if (selectedListRows.Contains(listIndex)) return;
            selectedListRows.Add(listIndex);
            NotifyDisplay();
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        public void ClearSelection()
        {
            if (selectedListRows.Count == 0) return;
            selectedListRows.Clear();
            NotifyDisplay();
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>Takes the selection the user made in the grid control (visible data rows).</summary>
        internal void SetSelectionFromDisplay(IList<int> rowHandles)
        {
            var listRows = rowHandles.Where(IsDataRow).Select(h => dataRows[h]).ToList();
            var kept = selectedListRows.Where(listRows.Contains).ToList();
            kept.AddRange(listRows.Where(i => !kept.Contains(i)));
            if (kept.SequenceEqual(selectedListRows)) return;
            selectedListRows.Clear();
            selectedListRows.AddRange(kept);
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        private void RaiseSelectionChanged(SelectionChangedEventArgs e)
        {
            var handler = SelectionChanged;
            if (handler != null) handler(this, e);
        }

        // ---- columns ----

        /// <summary>The visible columns, left to right.</summary>
        [Browsable(false)]
        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(shownColumns); }
        }

        internal bool IsColumnShown(GridColumn column)
        {
            return shownColumns.Contains(column);
        }

        internal int GetColumnVisibleIndex(GridColumn column)
        {
            return shownColumns.IndexOf(column);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            int old = shownColumns.IndexOf(column);
            if (old >= 0 && old == Math.Min(index, shownColumns.Count - 1)) return;
            if (old < 0 && index < 0) return;
            if (old >= 0) shownColumns.RemoveAt(old);
            if (index >= 0) shownColumns.Insert(Math.Min(index, shownColumns.Count), column);
            var handler = ColumnPositionChanged;
            if (handler != null) handler(column, EventArgs.Empty);
            LayoutChanged();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (column.PendingVisible && !shownColumns.Contains(column))
            {
                int index = column.PendingVisibleIndex;
                shownColumns.Insert(index < 0 ? shownColumns.Count : Math.Min(index, shownColumns.Count), column);
            }
            if (column.PendingSortOrder != ColumnSortOrder.None) SortInfo.SetSortOrder(column, column.PendingSortOrder);
            if (column.GroupIndex >= 0 || column.UnboundType != UnboundColumnType.Bound) RefreshSettings();
            else LayoutChanged();
        }

        internal void OnColumnRemoving(GridColumn column)
        {
            shownColumns.Remove(column);
            SortInfo.RemoveCore(column);
            if (focusedColumn == column) focusedColumn = null;
            column.View = null;
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            OnColumnRemoving(column);
            RefreshSettings();
        }

        internal void OnColumnsCleared()
        {
            shownColumns.Clear();
            RefreshSettings();
        }

        internal void OnColumnChanged(GridColumn column)
        {
            LayoutChanged();
        }

        internal void OnColumnDataChanged(GridColumn column)
        {
            RefreshSettings();
        }

        internal void OnColumnGroupingChanged(GridColumn column)
        {
            if (column.GroupIndex >= 0 && SortInfo.GetSortOrder(column) == ColumnSortOrder.None)
                SortInfo.SetSortOrder(column, ColumnSortOrder.Ascending);
            else
                RefreshSettings();
        }

        internal void OnSortChanged()
        {
            RefreshSettings();
        }

        // ---- group rows ----

        public bool GetRowExpanded(int rowHandle)
        {
            var group = GetGroup(rowHandle);
            return group != null && group.Expanded;
        }

        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            var group = GetGroup(rowHandle);
            if (group == null || group.Expanded == expanded) return;
            group.Expanded = expanded;
            expandedState[group.Key] = expanded;
            BuildEntries();
            NotifyDisplay();
        }

        public void ExpandAllGroups()
        {
            if (groups.Count == 0) return;
            foreach (var group in groups)
            {
                group.Expanded = true;
                expandedState[group.Key] = true;
            }
            BuildEntries();
            NotifyDisplay();
        }

        // ---- editing ----

        private GridDisplay Display
        {
            get { return GridControl != null ? GridControl.DisplayOf(this) : null; }
        }

        /// <summary>Whether the focused cell may be edited: the view and column allow it and ShowingEditor does not cancel.</summary>
        internal bool CanEdit(int rowHandle, GridColumn column)
        {
            if (!OptionsBehavior.Editable || column == null || !IsDataRow(rowHandle)) return false;
            if (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return false;
            var handler = ShowingEditor;
            if (handler == null) return true;
            var args = new CancelEventArgs();
            handler(this, args);
            return !args.Cancel;
        }

        /// <summary>Opens the editor of the focused cell.</summary>
        public void ShowEditor()
        {
            var display = Display;
            if (display != null) display.ShowEditor();
        }

        /// <summary>Writes the open editor's value to its cell; the editor stays open.</summary>
        public override bool PostEditor()
        {
            var display = Display;
            if (display != null) display.PostEditor();
            // Always true in this stub, even when no editor is open, while the real method returns
            // false when the editor's value cannot be posted.
            return true;
        }

        // ---- layout ----

        protected override void SaveLayoutCore(XmlWriter writer)
        {
            // Writes only the filter and each column's name, field, position, width, sort and
            // group index in this stub's own elements. The real view saves many more settings,
            // such as options and appearances, through its own XML layout format, so the two kinds
            // of layout files do not match.
            writer.WriteElementString("Filter", ActiveFilterString);
            writer.WriteStartElement("Columns");
            foreach (GridColumn column in Columns)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("Name", column.Name ?? string.Empty);
                writer.WriteAttributeString("FieldName", column.FieldName);
                writer.WriteAttributeString("VisibleIndex", column.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Width", column.Width.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("SortOrder", column.SortOrder.ToString());
                writer.WriteAttributeString("SortIndex", SortInfo.Cast<GridColumnSortInfo>().ToList().FindIndex(i => i.Column == column).ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("GroupIndex", column.GroupIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        protected override void RestoreLayoutCore(XmlElement layout)
        {
            var saved = new List<Tuple<GridColumn, XmlElement>>();
            foreach (XmlElement element in layout.SelectNodes("Columns/Column"))
            {
                string name = element.GetAttribute("Name");
                GridColumn column = !string.IsNullOrEmpty(name) ? Columns.ColumnByName(name) : null;
                if (column == null && string.IsNullOrEmpty(name)) column = Columns.ColumnByFieldName(element.GetAttribute("FieldName"));
                if (column != null) saved.Add(Tuple.Create(column, element));
            }
            Func<XmlElement, string, int> number = (e, a) =>
            {
                int value;
                return int.TryParse(e.GetAttribute(a), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
            };
            shownColumns.Clear();
            foreach (var item in saved.Where(s => number(s.Item2, "VisibleIndex") >= 0).OrderBy(s => number(s.Item2, "VisibleIndex")))
                shownColumns.Add(item.Item1);
            foreach (var item in saved)
            {
                int width = number(item.Item2, "Width");
                if (width > 0) item.Item1.Width = width;
                item.Item1.SetGroupIndexCore(number(item.Item2, "GroupIndex"));
            }
            var sorted = saved
                .Select(s => Tuple.Create(s.Item1, number(s.Item2, "SortIndex"), s.Item2.GetAttribute("SortOrder")))
                .Where(s => s.Item2 >= 0 && s.Item3 != ColumnSortOrder.None.ToString())
                .OrderBy(s => s.Item2)
                .Select(s => new GridColumnSortInfo(s.Item1, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), s.Item3)))
                .ToArray();
            SortInfo.ClearAndAddRange(sorted, 0);
            foreach (var item in saved) item.Item1.SetGroupIndexCore(number(item.Item2, "GroupIndex"));
            var filter = layout.SelectSingleNode("Filter");
            if (filter != null) ActiveFilterString = filter.InnerText;
            var handler = ColumnPositionChanged;
            if (handler != null && saved.Count > 0) handler(saved[0].Item1, EventArgs.Empty);
            RefreshSettings();
        }
    }

    /// <summary>A read-only list of columns (a view's visible columns).</summary>
    public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase
    {
        internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns)
        {
            foreach (var column in columns) InnerList.Add(column);
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)InnerList[index]; }
        }
    }
}
