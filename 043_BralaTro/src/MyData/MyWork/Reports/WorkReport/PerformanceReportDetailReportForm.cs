/*
 * Shows the records behind one pivot cell in a read-only grid, with one column for each field of
 * the drill-down source. The form holds on to the source so callers can read it and its RowCount.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using MyData.MyWork.Controls;

namespace MyData.MyWork.Reports.WorkReport
{
    /// <summary>
    /// The records behind one cell of the performance report: the drill-down rows with the pivot
    /// table's fields as columns.
    /// </summary>
    public class PerformanceReportDetailReportForm : XtraForm
    {
        private readonly GridView _detailGridView;

        public PerformanceReportDetailReportForm(PivotDrillDownDataSource dataSource, string title)
        {
            // The source is checked before any control is built, because the grid and RowCount
            // both need it.
            if (dataSource == null) throw new ArgumentNullException("dataSource");
            // For example, "Cost" gives "Cost - Details", and an empty title gives "Details".
            Text = string.IsNullOrEmpty(title) ? "Details" : title + " - Details";
            Size = new System.Drawing.Size(800, 480);
            StartPosition = FormStartPosition.CenterParent;

            _detailGridView = ListGridHelper.AddGrid(this, "detail", false, 0);
            _detailGridView.OptionsView.ShowGroupPanel = false;
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", delegate { Close(); }));
            _detailGridView.GridControl.DataSource = dataSource;
            // The columns are created from the source's fields, after binding, because no column
            // names were passed to AddGrid.
            _detailGridView.PopulateColumns();
            DataSource = dataSource;
        }

        public PivotDrillDownDataSource DataSource { get; private set; }

        public int RowCount
        {
            // This reads the source directly, so it works without looking at the grid.
            get { return DataSource.RowCount; }
        }
    }
}
