// Stand-in for DevExpress.XtraTab.ViewInfo: what the tab control reads back about its headers (the
// bounds of each page header and header button), hit tests, and the page-changing event data.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabPageViewInfo
    {
        internal BaseTabPageViewInfo(XtraTabPage page, Rectangle bounds)
        {
            Page = page;
            Bounds = bounds;
        }

        public XtraTabPage Page { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class TabButtonsPanel
    {
        internal readonly Dictionary<EditorButton, Rectangle> bounds = new Dictionary<EditorButton, Rectangle>();

        public Rectangle GetButtonBounds(EditorButton button)
        {
            Rectangle r;
            return bounds.TryGetValue(button, out r) ? r : Rectangle.Empty;
        }
    }

    public class BaseTabHeaderViewInfo
    {
        /// <summary>One entry per page of TabPages, in the same order; hidden pages have empty bounds.</summary>
        public List<BaseTabPageViewInfo> AllPages { get; } = new List<BaseTabPageViewInfo>();
        public TabButtonsPanel Buttons { get; } = new TabButtonsPanel();
    }

    public class BaseTabControlViewInfo
    {
        public BaseTabHeaderViewInfo HeaderInfo { get; } = new BaseTabHeaderViewInfo();
    }

    public class SkinTabControlViewInfo : BaseTabControlViewInfo
    {
    }

    public class XtraTabHitInfo
    {
        internal XtraTabHitInfo(Point hitPoint, XtraTabPage page)
        {
            HitPoint = hitPoint;
            Page = page;
        }

        public Point HitPoint { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class ViewInfoTabPageChangingEventArgs : TabPageChangingEventArgs
    {
        public ViewInfoTabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
    }
}
