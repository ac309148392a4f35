using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Cysalix.Controls.Utilities
{
    /// <summary>
    /// Shows or hides a layout item (with its control) in the layout.
    /// </summary>
    public static class LayoutControlHelper
    {
        public static void SetVisibility(this BaseLayoutItem item, bool visible)
        {
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }
}
