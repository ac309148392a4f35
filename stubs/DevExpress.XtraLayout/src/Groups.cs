// Stand-in for the groups of DevExpress.XtraLayout: LayoutGroup / LayoutControlGroup (items under a
// caption and an optional border, that can be collapsed) and TabbedGroup / TabbedControlGroup
// (groups shown one at a time as tab pages).
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal }

    public class OptionsItemTextGroup
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    public class LayoutGroupEventArgs : EventArgs
    {
        public LayoutGroupEventArgs(LayoutGroup group) { Group = group; }
        public LayoutGroup Group { get; private set; }
    }

    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);

    public class TabbedGroupAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public abstract class LayoutGroup : BaseLayoutItem
    {
        /// <summary>
        /// The caption height is fixed in this stub, while DevExpress takes a group's caption
        /// height from its paint style and font.
        /// </summary>
        internal const int CaptionHeight = 20;
        private bool expanded = true, groupBordersVisible = true, enabled = true;
        private Size? minSize;

        protected LayoutGroup()
        {
            Items = new BaseItemCollection(this);
        }

        /// <summary>Set on the root group by the layout control that shows it.</summary>
        internal LayoutControl OwnerControl { get; set; }

        internal override LayoutControl Owner
        {
            get { return OwnerControl ?? base.Owner; }
        }

        public BaseItemCollection Items { get; private set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public TabbedGroupAppearance AppearanceTabPage { get; } = new TabbedGroupAppearance();
        public OptionsItemTextGroup OptionsItemText { get; } = new OptionsItemTextGroup();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool ExpandButtonVisible { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }

        public event EventHandler Click;

        protected override Padding DefaultPadding { get { return new Padding(0); } }

        public bool GroupBordersVisible
        {
            get { return groupBordersVisible; }
            set { groupBordersVisible = value; Changed(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                var owner = Owner;
                if (owner != null) owner.OnGroupExpandChanged(this);
            }
        }

        /// <summary>Enables or disables the controls of every item in the group.</summary>
        public bool Enabled
        {
            get { return enabled && (Parent == null || Parent.Enabled); }
            set { enabled = value; Changed(); }
        }

        /// <summary>The size the group's visible items need, unless a minimum was set.</summary>
        public override Size MinSize
        {
            get
            {
                if (minSize.HasValue) return minSize.Value;
                int width = 0, height = 0;
                foreach (var child in Items)
                    if (LayoutVisibilityConvertor.ToBoolean(child.Visibility))
                    {
                        width = Math.Max(width, child.Location.X + child.Size.Width);
                        height = Math.Max(height, child.Location.Y + child.ActualHeight);
                    }
                return new Size(width + Insets.Left + Insets.Right, height + Insets.Height);
            }
            set { minSize = value; }
        }

        /// <summary>
        /// The space between the group's edge and its items: its padding (10 in the root and in
        /// a bordered group unless set), and a bordered group's border and caption.
        /// </summary>
        internal Padding Insets
        {
            // The paddings of 10, 5 and 2 here are fixed numbers in this stub, while DevExpress
            // takes a group's insets from its skin or paint style.
            get
            {
                if (OwnerControl != null)
                    return PaddingSet ? Padding : new Padding(10);
                if (Container is TabbedGroup)
                    return PaddingSet ? Padding : new Padding(5);
                if (!groupBordersVisible)
                    return PaddingSet ? Padding : new Padding(0);
                var p = PaddingSet ? Padding : new Padding(10);
                return new Padding(p.Left + 2, p.Right + 2, p.Top + 2 + (TextVisible ? CaptionHeight - 2 : 0), p.Bottom + 2);
            }
        }

        /// <summary>
        /// Its designed height, but when expanded at least as high as its items need, and when
        /// collapsed only as high as its caption.
        /// </summary>
        internal override int ActualHeight
        {
            get
            {
                if (OwnerControl != null || Container is TabbedGroup) return Size.Height;
                if (!expanded) return Math.Min(Size.Height, Insets.Top);
                return Math.Max(Size.Height, MinSize.Height);
            }
        }

        internal override bool ShowsChild(BaseLayoutItem child) { return expanded; }

        internal override void RemoveChild(BaseLayoutItem child) { Items.Remove(child); }

        /// <summary>Adds the item below the group's items; without a size it takes the group's width.</summary>
        internal BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            int bottom = 0;
            foreach (var other in Items)
                bottom = Math.Max(bottom, other.Location.Y + other.Size.Height);
            bool autoWidth = item.Size.IsEmpty;
            item.Location = new System.Drawing.Point(0, bottom);
            if (autoWidth)
            {
                var lci = item as LayoutControlItem;
                int height = item.MinSize.Height > 0 ? item.MinSize.Height
                    : lci != null && lci.Control != null ? lci.Control.Height + item.Padding.Height : 26;
                if (lci != null && lci.TextVisible && lci.TextLocation == Locations.Top) height += 16;
                item.Size = new System.Drawing.Size(0, height);
                item.AutoWidth = true;
            }
            Items.Add(item);
            return item;
        }

        internal void RaiseClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }

    public abstract class TabbedGroup : BaseLayoutItem
    {
        private LayoutGroup selectedTabPage;

        protected TabbedGroup()
        {
            TabPages = new BaseItemCollection(this);
            TextVisible = false;
        }

        public BaseItemCollection TabPages { get; private set; }

        /// <summary>The page shown; the first visible page when none was chosen.</summary>
        public LayoutGroup SelectedTabPage
        {
            get
            {
                if (selectedTabPage != null && TabPages.Contains(selectedTabPage)
                    && selectedTabPage.Visibility != LayoutVisibility.Never) return selectedTabPage;
                foreach (LayoutGroup page in TabPages)
                    if (page.Visibility != LayoutVisibility.Never) return page;
                return null;
            }
            // Changing the page here raises neither SelectedPageChanging nor SelectedPageChanged,
            // unlike the DevExpress TabbedGroup, which raises both.
            set
            {
                var previous = SelectedTabPage;
                selectedTabPage = value;
                if (previous == SelectedTabPage) return;
                Changed();
                var owner = Owner;
                if (owner != null) owner.OnLayoutChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = (LayoutGroup)TabPages[value]; }
        }

        internal override bool ShowsChild(BaseLayoutItem child) { return child == SelectedTabPage; }

        internal override void RemoveChild(BaseLayoutItem child) { TabPages.Remove(child); }
    }

    public class TabbedControlGroup : TabbedGroup
    {
    }
}
