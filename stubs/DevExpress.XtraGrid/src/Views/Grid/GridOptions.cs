// Stand-in for the options of DevExpress.XtraGrid.Views.Grid.GridView: view, behaviour,
// selection, customization, detail, menu and filter switches, and the view's appearances.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView : ColumnViewOptionsView
    {
        private bool showGroupPanel = true, showIndicator = true, columnAutoWidth = true, showColumnHeaders = true;
        private bool enableAppearanceEvenRow, enableAppearanceOddRow, rowAutoHeight, showAutoFilterRow, showFooter;
        private bool showChildrenInGroupPanel, showDetailButtons = true, showHorzLines = true, showVertLines = true, showPreview;
        private bool autoCalcPreviewLineCount;
        private bool showGroupExpandCollapseButtons = true;

        public bool ShowGroupPanel { get { return showGroupPanel; } set { Set(ref showGroupPanel, value); } }
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { Set(ref showColumnHeaders, value); } }
        public bool EnableAppearanceEvenRow { get { return enableAppearanceEvenRow; } set { Set(ref enableAppearanceEvenRow, value); } }
        public bool EnableAppearanceOddRow { get { return enableAppearanceOddRow; } set { Set(ref enableAppearanceOddRow, value); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { Set(ref showAutoFilterRow, value); } }
        public bool ShowFooter { get { return showFooter; } set { Set(ref showFooter, value); } }
        public bool ShowChildrenInGroupPanel { get { return showChildrenInGroupPanel; } set { Set(ref showChildrenInGroupPanel, value); } }
        public bool ShowDetailButtons { get { return showDetailButtons; } set { Set(ref showDetailButtons, value); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { Set(ref showHorzLines, value); } }
        public bool ShowVertLines { get { return showVertLines; } set { Set(ref showVertLines, value); } }
        public bool ShowPreview { get { return showPreview; } set { Set(ref showPreview, value); } }
        public bool AutoCalcPreviewLineCount { get { return autoCalcPreviewLineCount; } set { Set(ref autoCalcPreviewLineCount, value); } }
        public bool ShowGroupExpandCollapseButtons { get { return showGroupExpandCollapseButtons; } set { Set(ref showGroupExpandCollapseButtons, value); } }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        private bool autoExpandAllGroups, keepGroupExpandedOnSorting = true;

        public bool AutoExpandAllGroups { get { return autoExpandAllGroups; } set { Set(ref autoExpandAllGroups, value); } }
        public bool KeepGroupExpandedOnSorting { get { return keepGroupExpandedOnSorting; } set { Set(ref keepGroupExpandedOnSorting, value); } }
    }

    /// <summary>
    /// Adds nothing to the column view's selection options in this stub. DevExpress's
    /// GridOptionsSelection also holds grid-only switches such as MultiSelectMode.
    /// </summary>
    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
    }

    public class GridOptionsCustomization : ColumnViewOptionsCustomization
    {
        private bool allowColumnMoving = true, allowColumnResizing = true, allowGroup = true;

        public bool AllowColumnMoving { get { return allowColumnMoving; } set { Set(ref allowColumnMoving, value); } }
        public bool AllowColumnResizing { get { return allowColumnResizing; } set { Set(ref allowColumnResizing, value); } }
        public bool AllowGroup { get { return allowGroup; } set { Set(ref allowGroup, value); } }
    }

    public class GridOptionsFilter : ColumnViewOptionsFilter
    {
    }

    /// <summary>Master-detail switches; the stand-in shows no detail views, so they are only kept.</summary>
    public class GridOptionsDetail : ViewBaseOptions
    {
        private bool enableMasterViewMode = true, showDetailTabs = true, allowZoomDetail = true;

        public bool EnableMasterViewMode { get { return enableMasterViewMode; } set { Set(ref enableMasterViewMode, value); } }
        public bool ShowDetailTabs { get { return showDetailTabs; } set { Set(ref showDetailTabs, value); } }
        public bool AllowZoomDetail { get { return allowZoomDetail; } set { Set(ref allowZoomDetail, value); } }
    }

    /// <summary>Which of the view's built-in menus may show; the stand-in has none, so they are only kept.</summary>
    public class GridOptionsMenu : ViewBaseOptions
    {
        private bool enableColumnMenu = true, enableFooterMenu = true, enableGroupPanelMenu = true, showGroupSummaryEditorItem;

        public bool EnableColumnMenu { get { return enableColumnMenu; } set { Set(ref enableColumnMenu, value); } }
        public bool EnableFooterMenu { get { return enableFooterMenu; } set { Set(ref enableFooterMenu, value); } }
        public bool EnableGroupPanelMenu { get { return enableGroupPanelMenu; } set { Set(ref enableGroupPanelMenu, value); } }
        public bool ShowGroupSummaryEditorItem { get { return showGroupSummaryEditorItem; } set { Set(ref showGroupSummaryEditorItem, value); } }
    }

    /// <summary>The appearances of a grid view's elements.</summary>
    public class GridViewAppearances
    {
        /// <summary>
        /// Creates only four of the grid's appearances, and the object is tied to no view.
        /// DevExpress builds GridViewAppearances for its owner view and gives it many more, such as
        /// HeaderPanel, Row and GroupRow.
        /// </summary>
        public GridViewAppearances()
        {
            FocusedRow = new AppearanceObject();
            SelectedRow = new AppearanceObject();
            HideSelectionRow = new AppearanceObject();
            Preview = new AppearanceObject();
        }

        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject Preview { get; private set; }
    }

    /// <summary>The appearances of a grid view's elements when printed.</summary>
    public class GridViewPrintAppearances
    {
        public GridViewPrintAppearances()
        {
            Preview = new AppearanceObject();
        }

        public AppearanceObject Preview { get; private set; }
    }
}
