// Stand-in for the enums of DevExpress.XtraGrid (grid, columns, views): the values the callers name.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public enum ColumnFilterMode { Value, DisplayText }

    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public enum ScrollVisibility { Never, Always, Auto }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    [System.Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public enum RowVisibleState { Hidden, Visible, Partially }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Lists fewer hit kinds than the DevExpress GridHitTest, which also has kinds such as
    /// FilterPanel and RowPreview.
    /// </summary>
    public enum GridHitTest { None, Row, RowCell, RowIndicator, RowGroup, Column, ColumnEdge, EmptyRow, Footer, GroupPanel }
}
