// Stand-in for DevExpress.XtraTab.XtraTabPage and its page collection: a panel shown by its tab
// control while selected, with a header caption (Text, Image) that PageVisible shows or hides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        /// <summary>
        /// Nothing in this stub reads PageClient, so colors set here never reach the page. In
        /// DevExpress this appearance styles the page's client area.
        /// </summary>
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        private Image image;

        public PageAppearance Appearance { get; } = new PageAppearance();

        internal XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (TabControl != null) TabControl.PagesChanged();
            }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; if (TabControl != null) TabControl.PagesChanged(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TabControl != null) TabControl.PagesChanged();
        }
    }

    /// <summary>The pages of a tab control, in header order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl tabControl)
        {
            TabControl = tabControl;
        }

        public XtraTabControl TabControl { get; private set; }
        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }

        public XtraTabPage Add(XtraTabPage page)
        {
            Insert(pages.Count, page);
            return page;
        }

        public XtraTabPage Add(string text)
        {
            return Add(new XtraTabPage { Text = text });
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        internal void Insert(int index, XtraTabPage page)
        {
            if (pages.Contains(page)) return;
            pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), page);
            TabControl.PageAdded(page);
        }

        public void Remove(XtraTabPage page)
        {
            if (pages.Remove(page)) TabControl.PageRemoved(page);
        }

        public void Clear()
        {
            while (pages.Count > 0) Remove(pages[pages.Count - 1]);
        }

        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }

        /// <summary>
        /// Puts the page before the page now at newPosition (so moving a page forward needs the
        /// position after the one it should take); past the end it goes last.
        /// </summary>
        public void Move(int newPosition, XtraTabPage page)
        {
            int old = pages.IndexOf(page);
            if (old < 0) return;
            newPosition = Math.Max(0, Math.Min(newPosition, pages.Count));
            pages.Insert(newPosition, page);
            pages.RemoveAt(old < newPosition ? old : old + 1);
            TabControl.PagesChanged();
        }

        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }
}
