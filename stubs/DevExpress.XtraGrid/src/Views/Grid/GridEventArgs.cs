// Stand-in for the event arguments of DevExpress.XtraGrid.Views.Grid (popup menu, row indicator
// drawing), the hit information of DevExpress.XtraGrid.Views.Grid.ViewInfo and
// .Views.Base.ViewInfo, the group row information, and the row indicator information of
// DevExpress.XtraGrid.Drawing.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Raised as the user right-clicks the view; Point is in the grid control's client coordinates.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point)
        {
            Point = point;
        }

        public Point Point { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : RowObjectCustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, IndicatorObjectInfoArgs info)
            : base(graphics, bounds, appearance, info.RowHandle, info)
        {
        }

        public new IndicatorObjectInfoArgs Info
        {
            get { return (IndicatorObjectInfoArgs)base.Info; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseHitInfo
    {
        public BaseHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo
    {
        public GridHitTest HitTest { get; internal set; }

        public GridColumn Column { get; internal set; }

        /// <summary>Whether the point is over a row (a data or group row, its cells or indicator).</summary>
        public bool InRow
        {
            get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroup; }
        }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }
    }

    /// <summary>What a group row shows: its column, value and text (which a CustomDrawGroupRow handler may change).</summary>
    public class GridGroupRowInfo
    {
        public GridGroupRowInfo(int rowHandle, GridColumn column, object editValue, string groupText)
        {
            RowHandle = rowHandle;
            Column = column;
            EditValue = editValue;
            GroupText = groupText;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object EditValue { get; private set; }
        public string GroupText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>What a row indicator cell shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        public IndicatorObjectInfoArgs(int rowHandle, bool isRowIndicator)
        {
            RowHandle = rowHandle;
            IsRowIndicator = isRowIndicator;
            ImageIndex = -1;
        }

        public int RowHandle { get; private set; }
        public bool IsRowIndicator { get; private set; }
        public int ImageIndex { get; set; }
    }
}
