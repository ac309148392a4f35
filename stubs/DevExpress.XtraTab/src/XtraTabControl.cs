// Stand-in for DevExpress.XtraTab.XtraTabControl: a control with a row of page headers (at the top
// or the bottom) and the selected page filling the rest. Clicking a header selects its page; the
// selection raises SelectedPageChanging (which can cancel it) and SelectedPageChanged. Custom
// header buttons sit at the end of the header row and raise CustomHeaderButtonClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Only Top and Bottom exist in this stub, and the layout and painting handle only those two;
    /// DevExpress also offers Left and Right header locations.
    /// </summary>
    public enum TabHeaderLocation { Top, Bottom }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public interface IXtraTab
    {
        BaseTabControlViewInfo ViewInfo { get; }
    }

    public class XtraTabControl : Control, IXtraTab, ISupportInitialize
    {
        private const int HeaderHeight = 22, ButtonWidth = 18;
        private XtraTabPage selectedPage, requestedPage;
        private int updateCount;
        private SkinTabControlViewInfo viewInfo = new SkinTabControlViewInfo();

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        public XtraTabPageCollection TabPages { get; private set; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        /// <summary>
        /// MultiLine is only stored here: LayoutHeaders always puts every header on a single row,
        /// so headers that do not fit run past the edge. In DevExpress, true wraps the headers onto
        /// several rows.
        /// </summary>
        public DefaultBoolean MultiLine { get; set; }

        private TabHeaderLocation headerLocation;

        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set { headerLocation = value; PagesChanged(); }
        }

        /// <summary>The header bounds of each page and header button, as last laid out.</summary>
        public BaseTabControlViewInfo ViewInfo { get { return viewInfo; } }

        public XtraTabPage SelectedTabPage
        {
            get { return selectedPage; }
            set
            {
                // A page chosen before it is added (as designers do) is selected once it is added.
                requestedPage = value;
                if (value == selectedPage || (value != null && !TabPages.Contains(value))) return;
                var e = new ViewInfoTabPageChangingEventArgs(selectedPage, value);
                OnSelectedPageChanging(this, e);
                if (e.Cancel) return;
                var previous = selectedPage;
                selectedPage = value;
                ShowSelected();
                var handler = SelectedPageChanged;
                if (handler != null) handler(this, new TabPageChangedEventArgs(previous, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return selectedPage == null ? -1 : TabPages.IndexOf(selectedPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        protected virtual void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
        {
            var handler = SelectedPageChanging;
            if (handler != null) handler(sender, e);
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            PagesChanged();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            foreach (var info in viewInfo.HeaderInfo.AllPages)
                if (info.Bounds.Contains(point)) return new XtraTabHitInfo(point, info.Page);
            return new XtraTabHitInfo(point, null);
        }

        /// <summary>The area below (or above) the header row, where the selected page sits.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = ClientRectangle;
                return headerLocation == TabHeaderLocation.Bottom
                    ? new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, r.Height - HeaderHeight - 2)
                    : new Rectangle(r.X + 1, r.Y + HeaderHeight + 1, r.Width - 2, r.Height - HeaderHeight - 2);
            }
        }

        internal void PageAdded(XtraTabPage page)
        {
            page.Visible = false;
            if (page.Parent != this) Controls.Add(page);
            if (page == requestedPage && updateCount == 0) SelectedTabPage = page;
            PagesChanged();
        }

        internal void PageRemoved(XtraTabPage page)
        {
            if (page.Parent == this) Controls.Remove(page);
            if (page == selectedPage) selectedPage = null;
            if (page == requestedPage) requestedPage = null;
            PagesChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (page != null && !TabPages.Contains(page)) TabPages.Add(page);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var page = e.Control as XtraTabPage;
            if (page != null && TabPages.Contains(page)) TabPages.Remove(page);
        }

        /// <summary>Lays out the headers again and keeps a visible page selected.</summary>
        internal void PagesChanged()
        {
            if (updateCount > 0) return;
            if (requestedPage != null && requestedPage != selectedPage && TabPages.Contains(requestedPage))
                SelectedTabPage = requestedPage;
            if (selectedPage == null || !selectedPage.PageVisible)
            {
                XtraTabPage first = null;
                foreach (var page in TabPages)
                    if (page.PageVisible) { first = page; break; }
                if (first != selectedPage)
                {
                    if (first == null) selectedPage = null;
                    else SelectedTabPage = first;
                }
            }
            ShowSelected();
        }

        private void ShowSelected()
        {
            if (updateCount > 0) return;
            foreach (var page in TabPages)
            {
                if (page == selectedPage) page.Bounds = DisplayRectangle;
                page.Visible = page == selectedPage;
            }
            LayoutHeaders();
            Invalidate();
        }

        private void LayoutHeaders()
        {
            var header = viewInfo.HeaderInfo;
            header.AllPages.Clear();
            header.Buttons.bounds.Clear();
            int y = headerLocation == TabHeaderLocation.Bottom ? ClientSize.Height - HeaderHeight : 0;
            int x = 2;
            foreach (var page in TabPages)
            {
                var bounds = Rectangle.Empty;
                if (page.PageVisible)
                {
                    int width = TextRenderer.MeasureText(page.Text ?? "", Font).Width + 16 + (page.Image != null ? page.Image.Width + 4 : 0);
                    bounds = new Rectangle(x, y, width, HeaderHeight);
                    x += width;
                }
                header.AllPages.Add(new BaseTabPageViewInfo(page, bounds));
            }
            int right = ClientSize.Width - 2;
            for (int i = CustomHeaderButtons.Count - 1; i >= 0; i--)
            {
                right -= ButtonWidth;
                header.Buttons.bounds[CustomHeaderButtons[i]] = new Rectangle(right, y + 2, ButtonWidth, HeaderHeight - 4);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ShowSelected();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ShowSelected();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var page = DisplayRectangle;
            g.DrawRectangle(SystemPens.ControlDark, page.X - 1, page.Y - 1, page.Width + 1, page.Height + 1);
            foreach (var info in viewInfo.HeaderInfo.AllPages)
            {
                if (info.Bounds.IsEmpty) continue;
                var b = info.Bounds;
                g.FillRectangle(info.Page == selectedPage ? SystemBrushes.Window : SystemBrushes.Control, b);
                g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, b.Width - 1, b.Height - 1);
                var text = b;
                if (info.Page.Image != null)
                {
                    g.DrawImage(info.Page.Image, b.X + 4, b.Y + (b.Height - info.Page.Image.Height) / 2);
                    text = Rectangle.FromLTRB(b.X + info.Page.Image.Width + 4, b.Y, b.Right, b.Bottom);
                }
                TextRenderer.DrawText(g, info.Page.Text, Font, text, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            foreach (var button in CustomHeaderButtons)
            {
                var b = viewInfo.HeaderInfo.Buttons.GetButtonBounds(button);
                ControlPaint.DrawComboButton(g, b, ButtonState.Normal);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var button in CustomHeaderButtons)
                if (viewInfo.HeaderInfo.Buttons.GetButtonBounds(button).Contains(e.Location))
                {
                    var handler = CustomHeaderButtonClick;
                    if (handler != null) handler(this, new CustomHeaderButtonEventArgs(button));
                    return;
                }
            var hit = CalcHitInfo(e.Location);
            if (hit.Page != null) SelectedTabPage = hit.Page;
        }
    }
}
