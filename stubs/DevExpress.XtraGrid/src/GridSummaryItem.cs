// Stand-in for DevExpress.XtraGrid.GridSummaryItem, GridColumnSummaryItem and the column's summary
// collection: a total (count, sum, min, max, average) over the view's filtered data rows, shown in
// the view's footer when OptionsView.ShowFooter is set.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        private SummaryItemType summaryType = SummaryItemType.None;

        public GridSummaryItem() { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            this.summaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; OnChanged(); }
        }

        public string FieldName { get; set; }

        public string DisplayFormat { get; set; }

        internal event EventHandler Changed;

        public void SetSummary(SummaryItemType summaryType, string displayFormat)
        {
            DisplayFormat = displayFormat;
            SummaryType = summaryType;
        }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>The total over the data rows of a view, read through the column of the field.</summary>
        internal object Calculate(ColumnView view, GridColumn owner)
        {
            GridColumn column = string.IsNullOrEmpty(FieldName) ? owner : view.Columns.ColumnByFieldName(FieldName) ?? owner;
            int count = view.DataRowCount;
            if (SummaryType == SummaryItemType.Count) return count;
            // A Custom summary always gives null in this stub, while the real grid takes its value
            // from the view's CustomSummaryCalculate event.
            if (column == null || SummaryType == SummaryItemType.None || SummaryType == SummaryItemType.Custom) return null;
            var values = Enumerable.Range(0, count).Select(h => view.GetRowCellValue(h, column))
                .Where(v => v != null && !(v is DBNull)).ToList();
            if (values.Count == 0) return null;
            var evaluator = new CriteriaEvaluator(false);
            switch (SummaryType)
            {
                case SummaryItemType.Min: return values.Aggregate((a, b) => evaluator.Compare(b, a) < 0 ? b : a);
                case SummaryItemType.Max: return values.Aggregate((a, b) => evaluator.Compare(b, a) > 0 ? b : a);
            }
            decimal sum = values.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
            return SummaryType == SummaryItemType.Sum ? sum : sum / values.Count;
        }

        internal string GetDisplayText(ColumnView view, GridColumn owner)
        {
            if (SummaryType == SummaryItemType.None) return string.Empty;
            object value = Calculate(view, owner);
            string format = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            try
            {
                return string.Format(CultureInfo.CurrentCulture, format, value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public GridSummaryItem this[int index]
        {
            get { return (GridSummaryItem)List[index]; }
        }

        public int Add(GridSummaryItem item)
        {
            return List.Add(item);
        }

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (var item in items) List.Add(item);
        }

        /// <summary>
        /// Only inserts and removes raise Changed in this stub, so clearing the collection raises
        /// nothing and the cleared items stay hooked; the real collection reports a Clear as well.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            ((GridSummaryItem)value).Changed += ItemChanged;
            ItemChanged(value, EventArgs.Empty);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridSummaryItem)value).Changed -= ItemChanged;
            ItemChanged(value, EventArgs.Empty);
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>The group summaries of a grid view; group rows show none of them here.</summary>
    public class GridGroupSummaryItemCollection : CollectionBase { }
}
