// Stand-in for the option and appearance objects of DevExpress.XtraPivotGrid.PivotGridControl:
// which totals the grid shows and where, and the cell colours; print options are held.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridOptionsPrint
    {
        public PivotGridOptionsPrint()
        {
            PrintColumnHeaders = PrintDataHeaders = PrintFilterHeaders = DefaultBoolean.Default;
        }

        /// <summary>
        /// Nothing in this stub reads these print settings, while in DevExpress they decide whether
        /// column, data and filter headers are printed.
        /// </summary>
        public DefaultBoolean PrintColumnHeaders { get; set; }
        public DefaultBoolean PrintDataHeaders { get; set; }
        public DefaultBoolean PrintFilterHeaders { get; set; }
    }

    public class PivotGridOptionsView
    {
        private bool showColumnGrandTotals = true, showColumnTotals = true, showRowGrandTotals = true, showRowTotals = true, showFilterHeaders = true;
        private PivotTotalsLocation columnTotalsLocation = PivotTotalsLocation.Far;
        private PivotRowTotalsLocation rowTotalsLocation = PivotRowTotalsLocation.Far;

        internal event EventHandler Changed;

        private void Set<T>(ref T field, T value)
        {
            field = value;
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public bool ShowColumnGrandTotals { get { return showColumnGrandTotals; } set { Set(ref showColumnGrandTotals, value); } }
        public bool ShowColumnTotals { get { return showColumnTotals; } set { Set(ref showColumnTotals, value); } }
        public bool ShowRowGrandTotals { get { return showRowGrandTotals; } set { Set(ref showRowGrandTotals, value); } }
        public bool ShowRowTotals { get { return showRowTotals; } set { Set(ref showRowTotals, value); } }
        public bool ShowFilterHeaders { get { return showFilterHeaders; } set { Set(ref showFilterHeaders, value); } }
        public PivotTotalsLocation ColumnTotalsLocation { get { return columnTotalsLocation; } set { Set(ref columnTotalsLocation, value); } }
        public PivotRowTotalsLocation RowTotalsLocation { get { return rowTotalsLocation; } set { Set(ref rowTotalsLocation, value); } }
    }

    public class PivotGridOptionsBehavior
    {
        /// <summary>
        /// Nothing in this stub reads this option, while in DevExpress a true value best-fits a
        /// field after it is dragged to a new place.
        /// </summary>
        public bool ApplyBestFitOnFieldDragging { get; set; }
    }

    public class PivotGridAppearances
    {
        public PivotGridAppearances()
        {
            Cell = new AppearanceObject();
            TotalCell = new AppearanceObject();
            GrandTotalCell = new AppearanceObject();
            FieldValueGrandTotal = new AppearanceObject();
        }

        public AppearanceObject Cell { get; private set; }
        public AppearanceObject TotalCell { get; private set; }
        public AppearanceObject GrandTotalCell { get; private set; }
        public AppearanceObject FieldValueGrandTotal { get; private set; }
    }
}
