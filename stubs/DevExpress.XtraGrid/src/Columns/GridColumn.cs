// Stand-in for DevExpress.XtraGrid.Columns.GridColumn: a column of a grid view, bound to a field
// of the data source (or unbound, filled by the view's CustomUnboundColumnData), with its caption,
// place among the visible columns, width, sorting, grouping, filter, formats, editor and summary.
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        private string fieldName = string.Empty, caption = string.Empty;
        private bool visible;
        private int pendingVisibleIndex = -1, width = 75, groupIndex = -1;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        private RepositoryItem columnEdit;
        private UnboundColumnType unboundType = UnboundColumnType.Bound;

        public GridColumn()
        {
            Name = string.Empty;
            OptionsColumn = new OptionsColumn();
            DisplayFormat = new FormatInfo();
            GroupFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection();
            DisplayFormat.Changed += delegate { OnChanged(); };
            Summary.Changed += delegate { OnChanged(); };
        }

        /// <summary>The view the column belongs to (set when it is added to the view's columns).</summary>
        [Browsable(false)]
        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; OnDataChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>The caption in the customization form; the caption when empty.</summary>
        public string CustomizationCaption { get; set; }

        public string ToolTip { get; set; }

        /// <summary>The caption shown in the header: Caption, or else the field name split into words.</summary>
        internal string HeaderText
        {
            get { return !string.IsNullOrEmpty(caption) ? caption : SplitWords(fieldName); }
        }

        internal static string SplitWords(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            int dot = name.LastIndexOf('.');
            if (dot >= 0 && dot < name.Length - 1) name = name.Substring(dot + 1);
            var sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_') { sb.Append(' '); continue; }
                bool boundary = i > 0 && char.IsUpper(c) && (char.IsLower(name[i - 1])
                    || (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1])));
                if (boundary && sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                sb.Append(i == 0 ? char.ToUpper(c) : c);
            }
            return sb.ToString();
        }

        public bool Visible
        {
            get { return View != null ? View.IsColumnShown(this) : visible; }
            set
            {
                visible = value;
                if (View == null) return;
                if (value)
                {
                    if (!View.IsColumnShown(this)) View.SetColumnVisibleIndex(this, pendingVisibleIndex >= 0 ? pendingVisibleIndex : int.MaxValue);
                    return;
                }
                int current = View.GetColumnVisibleIndex(this);
                if (current >= 0) pendingVisibleIndex = current;
                View.SetColumnVisibleIndex(this, -1);
            }
        }

        /// <summary>The place among the visible columns; -1 hides the column. A hidden column comes back where it was.</summary>
        public int VisibleIndex
        {
            get { return View != null ? View.GetColumnVisibleIndex(this) : (visible ? pendingVisibleIndex : -1); }
            set
            {
                visible = value >= 0;
                pendingVisibleIndex = value;
                if (View != null) View.SetColumnVisibleIndex(this, value);
            }
        }

        internal bool PendingVisible { get { return visible; } }
        internal int PendingVisibleIndex { get { return pendingVisibleIndex; } }

        /// <summary>The column's position in its view's Columns.</summary>
        [Browsable(false)]
        public int AbsoluteIndex
        {
            get { return View != null ? View.Columns.IndexOf(this) : -1; }
        }

        /// <summary>The column's handle in the data controller (its position in Columns).</summary>
        [Browsable(false)]
        public int ColumnHandle
        {
            get { return AbsoluteIndex; }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, 1); OnChanged(); }
        }

        /// <summary>The type of the column's values: the field's type, or the unbound type.</summary>
        [Browsable(false)]
        public Type ColumnType
        {
            get
            {
                switch (unboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                Type type = View != null ? View.GetFieldType(fieldName) : null;
                return type ?? typeof(object);
            }
        }

        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; OnDataChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnChanged(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OptionsColumn OptionsColumn { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo GroupFormat { get; private set; }

        public ColumnSortMode SortMode { get; set; }

        public ColumnFilterMode FilterMode { get; set; }

        public ColumnGroupInterval GroupInterval { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return View != null ? View.SortInfo.GetSortOrder(this) : sortOrder; }
            set
            {
                sortOrder = value;
                if (View != null) View.SortInfo.SetSortOrder(this, value);
            }
        }

        internal ColumnSortOrder PendingSortOrder { get { return sortOrder; } }

        /// <summary>The column's level among the grouped columns; -1 when it does not group.</summary>
        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                if (groupIndex == value) return;
                groupIndex = value;
                if (View != null) View.OnColumnGroupingChanged(this);
            }
        }

        internal void SetGroupIndexCore(int value)
        {
            groupIndex = value;
        }

        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set
            {
                filterInfo = value ?? ColumnFilterInfo.Empty;
                OnDataChanged();
            }
        }

        public void ClearFilter()
        {
            FilterInfo = ColumnFilterInfo.Empty;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnSummaryItemCollection Summary { get; private set; }

        /// <summary>The column's first summary, made on first use.</summary>
        [Browsable(false)]
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem { FieldName = fieldName });
                return Summary[0] as GridColumnSummaryItem;
            }
        }

        private void OnChanged()
        {
            if (View != null) View.OnColumnChanged(this);
        }

        private void OnDataChanged()
        {
            if (View != null) View.OnColumnDataChanged(this);
        }

        public override string ToString()
        {
            return HeaderText;
        }
    }

    /// <summary>The per-column behaviour switches of a grid column.</summary>
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            AllowFocus = true;
            AllowSize = true;
            ShowInCustomizationForm = true;
        }

        /// <summary>
        /// Only these six switches are kept here, all plain auto-properties that nothing in this
        /// stub reads; the library's OptionsColumn also has others, such as AllowSort, AllowGroup
        /// and AllowMove, which this stub lacks.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    /// <summary>The filter a column puts on its view's rows.</summary>
    public class ColumnFilterInfo
    {
        internal static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

        private ColumnFilterInfo() { }

        public ColumnFilterInfo(CriteriaOperator filterCriteria)
        {
            FilterCriteria = filterCriteria;
        }

        internal CriteriaOperator FilterCriteria { get; private set; }
    }
}
