/*
 * Shows a pivot grid above a chart in a horizontal split, with a check box that collapses the
 * chart pane. InitDataSource copies a grid view's visible columns into pivot fields in the filter
 * area, binds the pivot to the grid's data, points the chart at the pivot and then restores any
 * saved layout. SaveLayout writes the pivot layout, and a SelectionHolder with the chart flag,
 * splitter distance and palette, to two XML files. Their names come from appending fixed names to
 * LayoutPrefixPath. Without a prefix both save and restore do nothing, and on failure they log a
 * warning instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using log4net;

namespace Cysalix.Controls.PivotTableChartIntegration
{
    /// <summary>
    /// A pivot table over the rows of a grid (its visible columns become the fields, to be
    /// dragged into the row, column and data areas) above a chart of the pivot table. The layout
    /// of the pivot table and whether the chart is shown, where the split lies and the chart's
    /// kind are kept in files named from LayoutPrefixPath, read again when the data is set.
    /// </summary>
    public class PivotTableChartUserControl : XtraUserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(PivotTableChartUserControl));

        private readonly SplitContainer splitContainer;
        private readonly PivotGridControl pivotGridControl;
        private readonly ChartControl chartControl;
        private readonly CheckEdit showChartCheckEdit;
        /// <summary>
        /// These defaults stay in force until a chart layout file is read and yields a non-null
        /// holder.
        /// </summary>
        private SelectionHolder selection = new SelectionHolder { ShowChart = true, ChartViewType = ViewType.Bar };

        public PivotTableChartUserControl()
        {
            pivotGridControl = new PivotGridControl { Dock = DockStyle.Fill, Name = "pivotGridControl" };
            chartControl = new ChartControl { Dock = DockStyle.Fill, Name = "chartControl" };
            splitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "splitContainer" };
            splitContainer.Panel1.Controls.Add(pivotGridControl);
            splitContainer.Panel2.Controls.Add(chartControl);
            // Starts checked to match the chart pane, which starts expanded.
            showChartCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Show chart", Checked = true, Name = "showChartCheckEdit" };
            showChartCheckEdit.CheckedChanged += delegate { splitContainer.Panel2Collapsed = !showChartCheckEdit.Checked; };
            // The check box is added after the split, so it docks first and takes the top edge,
            // and the split fills what remains.
            Controls.Add(splitContainer);
            Controls.Add(showChartCheckEdit);
        }

        public string LayoutPrefixPath { get; set; }

        private string pivotLayoutFile
        {
            // The prefix is joined with no separator, so it must end in one to name a folder, e.g.
            // "Reports/Sales" gives "Reports/SalesPivotLayout.xml".
            get { return LayoutPrefixPath + "PivotLayout.xml"; }
        }

        private string chartLayoutFile
        {
            get { return LayoutPrefixPath + "ChartLayout.xml"; }
        }

        public void InitDataSource(GridView gridView)
        {
            // The field changes and the new data source are batched so the pivot refreshes once,
            // at EndUpdate.
            pivotGridControl.BeginUpdate();
            // Clearing first keeps repeated calls from adding the same fields twice.
            pivotGridControl.Fields.Clear();
            foreach (GridColumn column in gridView.VisibleColumns)
            {
                // An empty caption falls back to the field name. Every field starts in the filter
                // area, for the user to drag where wanted.
                pivotGridControl.Fields.Add(new PivotGridField { FieldName = column.FieldName, Caption = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption, Area = PivotArea.FilterArea });
            }
            pivotGridControl.DataSource = gridView.DataSource;
            pivotGridControl.EndUpdate();
            // The chart takes its series from the pivot grid, so it follows whatever the pivot
            // areas hold.
            chartControl.DataSource = pivotGridControl;
            // Restored after the fields exist, so the saved layout applies to the fields just made
            // instead of being wiped by the Clear above.
            restoreLayout();
        }

        public void SaveLayout()
        {
            if (string.IsNullOrEmpty(LayoutPrefixPath)) return;
            try
            {
                // File.Create overwrites any earlier layout file.
                using (var stream = File.Create(pivotLayoutFile))
                {
                    pivotGridControl.SaveLayoutToStream(stream);
                }
                // The holder is refreshed from the live controls just before writing, so the file
                // records the current screen.
                selection.ShowChart = showChartCheckEdit.Checked;
                selection.SplitPosition = splitContainer.SplitterDistance;
                selection.ChartPaletteName = chartControl.PaletteName;
                using (var stream = File.Create(chartLayoutFile))
                {
                    PivotChartSerializationHelper.SerializeXML(selection, stream);
                }
            }
            catch (Exception ex)
            {
                logger.Warn("Unable to save the pivot report layout to " + LayoutPrefixPath, ex);
            }
        }

        private void restoreLayout()
        {
            if (string.IsNullOrEmpty(LayoutPrefixPath)) return;
            try
            {
                if (File.Exists(pivotLayoutFile))
                {
                    using (var stream = File.OpenRead(pivotLayoutFile))
                    {
                        pivotGridControl.RestoreLayoutFromStream(stream);
                    }
                }
                // The chart settings are applied only when their file exists; otherwise the
                // current screen stays as it is.
                if (File.Exists(chartLayoutFile))
                {
                    using (var stream = File.OpenRead(chartLayoutFile))
                    {
                        // A null result from deserialization keeps the previous holder.
                        selection = PivotChartSerializationHelper.DeserializeXML(stream) ?? selection;
                    }
                    showChartCheckEdit.Checked = selection.ShowChart;
                    // A position of zero or less is ignored, leaving the splitter where it is.
                    if (selection.SplitPosition > 0) splitContainer.SplitterDistance = selection.SplitPosition;
                    chartControl.PaletteName = selection.ChartPaletteName;
                }
            }
            catch (Exception ex)
            {
                logger.Warn("Unable to read the pivot report layout from " + LayoutPrefixPath, ex);
            }
        }
    }
}
