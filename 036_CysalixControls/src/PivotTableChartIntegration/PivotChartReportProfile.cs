/*
 * Pairs a grid view with a path prefix for layouts, handed to report event handlers.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace Cysalix.Controls.PivotTableChartIntegration {
    public class PivotChartReportProfile {
        public GridView GridView { get; set; }
        public string LayoutPrefixPath { get; set; }
    }
}
