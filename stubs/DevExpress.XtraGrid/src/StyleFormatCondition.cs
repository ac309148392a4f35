// Stand-in for DevExpress.XtraGrid.StyleFormatCondition and StyleFormatConditionCollection: an
// appearance that a grid view applies to a cell, or to the whole row, whose value meets a
// condition (a comparison with Value1/Value2, or a criteria Expression).
using System;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        /// <summary>
        /// This stub has only the parameterless constructor, while the real class also has
        /// constructors that take the condition, column, tag and comparison values.
        /// </summary>
        public StyleFormatCondition()
        {
            Appearance = new AppearanceObject();
            Enabled = true;
        }

        public AppearanceObject Appearance { get; private set; }

        public bool ApplyToRow { get; set; }

        public GridColumn Column { get; set; }

        public FormatConditionEnum Condition { get; set; }

        public string Expression { get; set; }

        public object Value1 { get; set; }

        public object Value2 { get; set; }

        public bool Enabled { get; set; }

        public object Tag { get; set; }

        /// <summary>Whether the row of a view meets the condition.</summary>
        internal bool Fits(ColumnView view, int rowHandle)
        {
            if (!Enabled) return false;
            if (Condition == FormatConditionEnum.Expression)
            {
                if (string.IsNullOrEmpty(Expression)) return false;
                try
                {
                    return view.RowFits(rowHandle, CriteriaOperator.Parse(Expression));
                }
                catch (Exception)
                {
                    return false;
                }
            }
            if (Column == null || Condition == FormatConditionEnum.None) return false;
            object value = view.GetRowCellValue(rowHandle, Column);
            var evaluator = new DevExpress.Data.Filtering.Helpers.CriteriaEvaluator(false);
            int? low = evaluator.Compare(value, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return evaluator.AreEqual(value, Value1);
                case FormatConditionEnum.NotEqual: return !evaluator.AreEqual(value, Value1);
                case FormatConditionEnum.Less: return low < 0;
                case FormatConditionEnum.Greater: return low > 0;
                case FormatConditionEnum.LessOrEqual: return low <= 0;
                case FormatConditionEnum.GreaterOrEqual: return low >= 0;
                default:
                    bool between = low >= 0 && evaluator.Compare(value, Value2) <= 0;
                    return Condition == FormatConditionEnum.Between ? between : !between;
            }
        }
    }

    /// <summary>
    /// Only adding, removing and clearing conditions raise Changed here; setting a property of a
    /// condition already in the collection raises nothing, while the real conditions notify their
    /// view.
    /// </summary>
    public class StyleFormatConditionCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public StyleFormatCondition this[int index]
        {
            get { return (StyleFormatCondition)List[index]; }
        }

        public int Add(StyleFormatCondition condition)
        {
            return List.Add(condition);
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            foreach (var condition in conditions) List.Add(condition);
        }

        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
