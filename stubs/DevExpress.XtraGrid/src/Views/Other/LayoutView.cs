// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutView: a column view that the callers only
// configure; the grid control shows it as it shows any column view, as rows of its columns.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
    }
}
