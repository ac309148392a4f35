// Stand-in for DevExpress.XtraPivotGrid.PivotGridField and its collections, options, filter values
// and groups: what a field shows (a data source member, by name or dotted path), in which area and
// place, how its values sort, filter and sum, and how its cells and values are formatted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Most field setters end in OnChanged, which asks the owning grid to RefreshData; Area instead
    /// skips an unchanged value and calls OnFieldAreaChanged, and filter edits reach OnChanged
    /// through the Changed event. The collection sets Owner on insert and clears it on remove,
    /// refreshing each time, and its string indexer tries Name before FieldName. A filter with no
    /// values passes everything when Excluded and nothing when Included; Included with {1} passes
    /// "1" because the texts match. With no Caption, FieldName "Amount", ShowSummaryTypeName on,
    /// DataArea and Sum, the caption is "Sum of Amount".
    /// </summary>
    public class PivotGridFieldOptions
    {
        public PivotGridFieldOptions()
        {
            AllowExpand = DefaultBoolean.Default;
            ShowInCustomizationForm = true;
        }

        public DefaultBoolean AllowExpand { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowSummaryTypeName { get; set; }
    }

    public class PivotGridFieldFilterValues
    {
        private readonly List<object> values = new List<object>();
        private PivotFilterType filterType;

        internal event EventHandler Changed;

        public PivotFilterType FilterType
        {
            get { return filterType; }
            set { filterType = value; OnChanged(); }
        }

        public bool HasFilter
        {
            get { return values.Count > 0 || filterType == PivotFilterType.Included; }
        }

        public object[] Values
        {
            get { return values.ToArray(); }
        }

        public void Add(object value)
        {
            values.Add(value);
            OnChanged();
        }

        public void Clear()
        {
            values.Clear();
            filterType = PivotFilterType.Excluded;
            OnChanged();
        }

        /// <summary>Whether a value passes the filter (values match by equality or by text).</summary>
        internal bool Passes(object value)
        {
            if (!HasFilter) return true;
            var text = Convert.ToString(value);
            var listed = values.Any(v => Equals(v, value) || Convert.ToString(v) == text);
            return filterType == PivotFilterType.Included ? listed : !listed;
        }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class PivotGridField : Component
    {
        private PivotArea area = PivotArea.FilterArea;
        private int areaIndex = -1;
        private bool visible = true;
        private string fieldName = string.Empty;
        private PivotSummaryType summaryType = PivotSummaryType.Sum;
        private PivotSortMode sortMode;

        public PivotGridField()
        {
            Options = new PivotGridFieldOptions();
            FilterValues = new PivotGridFieldFilterValues();
            FilterValues.Changed += delegate { OnChanged(); };
            CellFormat = new FormatInfo();
            TotalCellFormat = new FormatInfo();
            GrandTotalCellFormat = new FormatInfo();
            ValueFormat = new FormatInfo();
            TotalValueFormat = new FormatInfo();
            Expanded = true;
            Width = 100;
        }

        internal PivotGridControl Owner { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public PivotGridFieldOptions Options { get; private set; }
        public PivotGridFieldFilterValues FilterValues { get; private set; }
        public FormatInfo CellFormat { get; private set; }
        public FormatInfo TotalCellFormat { get; private set; }
        public FormatInfo GrandTotalCellFormat { get; private set; }
        public FormatInfo ValueFormat { get; private set; }

        /// <summary>The format of this field's values on its total rows and columns.</summary>
        public FormatInfo TotalValueFormat { get; private set; }

        /// <summary>Whether the values of this field are broken out by the fields after it.</summary>
        internal bool Expanded { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; OnChanged(); }
        }

        public PivotArea Area
        {
            get { return area; }
            set
            {
                if (area == value) return;
                area = value;
                if (Owner != null) Owner.OnFieldAreaChanged(this);
            }
        }

        public int AreaIndex
        {
            get { return areaIndex; }
            set { areaIndex = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public PivotSummaryType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; OnChanged(); }
        }

        public PivotSortMode SortMode
        {
            get { return sortMode; }
            set { sortMode = value; OnChanged(); }
        }

        /// <summary>The column name of this field in an OLAP drill-down: its member's name.</summary>
        public string OLAPDrillDownColumnName
        {
            get { return fieldName; }
        }

        internal string DisplayCaption
        {
            get
            {
                var caption = string.IsNullOrEmpty(Caption) ? fieldName : Caption;
                return Options.ShowSummaryTypeName && area == PivotArea.DataArea ? summaryType + " of " + caption : caption;
            }
        }

        public void ExpandAll()
        {
            Expanded = true;
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Owner != null) Owner.RefreshData();
        }

        public override string ToString()
        {
            return DisplayCaption;
        }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        private readonly PivotGridControl owner;

        internal PivotGridFieldCollection(PivotGridControl owner)
        {
            this.owner = owner;
        }

        public PivotGridField this[string name]
        {
            get { return this.FirstOrDefault(f => f.Name == name) ?? this.FirstOrDefault(f => f.FieldName == name); }
        }

        public void AddRange(PivotGridField[] fields)
        {
            foreach (var field in fields) Add(field);
        }

        protected override void InsertItem(int index, PivotGridField item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.RefreshData();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.RefreshData();
        }
    }

    /// <summary>Fields moved and expanded together; held as set.</summary>
    public class PivotGridGroup
    {
        public PivotGridGroup()
        {
            Fields = new List<PivotGridField>();
        }

        public string Caption { get; set; }
        public object Hierarchy { get; set; }
        public bool ShowNewValues { get; set; }
        public List<PivotGridField> Fields { get; private set; }
    }

    public class PivotGridGroupCollection : Collection<PivotGridGroup>
    {
        public void AddRange(PivotGridGroup[] groups)
        {
            foreach (var group in groups) Add(group);
        }
    }
}
