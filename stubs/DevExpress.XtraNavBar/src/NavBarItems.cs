// Stand-in for the parts of DevExpress.XtraNavBar's navigation bar: groups (a caption over links to
// items, or over a control container), items (a caption and images, raising LinkClicked when one of
// their links is clicked), item links, and the event data; the view registrators name a look only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, ControlContainer }

    public enum NavBarViewKind { Default, NavigationPane }

    /// <summary>
    /// This stub has only two modes, so per-group selection, as in DevExpress's OneInGroup, cannot
    /// be chosen.
    /// </summary>
    public enum LinkSelectionModeType { None, OneInControl }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>Something the nav bar shows; changing it lays the nav bar out again.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class NavElement : Component
    {
        private string caption;

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }
        public Image LargeImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public Image SmallImage { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        /// <summary>
        /// The stub keeps this appearance only and never applies it when it lays out captions or
        /// links.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        protected void Changed()
        {
            if (NavBar != null) NavBar.Rebuild();
        }

        public override string ToString() { return Caption; }
    }

    public class NavBarItem : NavElement
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }

        public event NavBarLinkEventHandler LinkClicked;

        /// <summary>The links that show this item in groups.</summary>
        public List<NavBarItemLink> Links { get; } = new List<NavBarItemLink>();

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var handler = LinkClicked;
            if (handler != null) handler(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
            item.Links.Add(this);
        }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
    }

    public class NavBarItemLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup group;

        internal NavBarItemLinkCollection(NavBarGroup group) { this.group = group; }

        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            Add(link);
            return link;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (var link in links) Add(link);
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            base.InsertItem(index, item);
            item.Group = group;
            group.LinksChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Group = null;
            base.RemoveItem(index);
            group.LinksChanged();
        }
    }

    public class NavBarGroup : NavElement
    {
        private bool expanded;
        private NavBarGroupStyle groupStyle;
        private NavBarGroupControlContainer controlContainer;

        public NavBarGroup()
        {
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        public NavBarGroup(string caption) : this() { Caption = caption; }

        public NavBarItemLinkCollection ItemLinks { get; private set; }
        public int GroupClientHeight { get; set; }
        public NavBarItemLink SelectedLink { get; set; }

        public int SelectedLinkIndex
        {
            get { return SelectedLink == null ? -1 : ItemLinks.IndexOf(SelectedLink); }
            set { SelectedLink = value >= 0 && value < ItemLinks.Count ? ItemLinks[value] : null; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Changed(); }
        }

        public NavBarGroupStyle GroupStyle
        {
            get { return groupStyle; }
            set { groupStyle = value; Changed(); }
        }

        /// <summary>The panel shown as the group's content when GroupStyle is ControlContainer.</summary>
        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set { controlContainer = value; Changed(); }
        }

        internal void LinksChanged() { Changed(); }
    }

    [ToolboxItem(false)]
    public class NavBarGroupControlContainer : Panel
    {
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl navBar;

        internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (var group in groups) Add(group);
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            item.NavBar = navBar;
            navBar.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            this[index].NavBar = null;
            base.RemoveItem(index);
            navBar.Rebuild();
        }
    }

    public class NavBarItemCollection : Collection<NavBarItem>
    {
        private readonly NavBarControl navBar;

        internal NavBarItemCollection(NavBarControl navBar) { this.navBar = navBar; }

        public void AddRange(NavBarItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            item.NavBar = navBar;
        }
    }

    public class OptionsNavPane
    {
        /// <summary>
        /// Both options are held only; the stub's navigation pane never collapses and shows no
        /// expand button.
        /// </summary>
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; } = true;
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>Names a painted look (a skin); the stand-in draws every view the same way.</summary>
    public abstract class BaseViewInfoRegistrator
    {
        protected BaseViewInfoRegistrator(string skinName) { SkinName = skinName; }
        public string SkinName { get; private set; }
    }

    public class StandardSkinExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public StandardSkinExplorerBarViewInfoRegistrator(string skinName) : base(skinName) { }
    }

    public class StandardSkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public StandardSkinNavigationPaneViewInfoRegistrator(string skinName) : base(skinName) { }
    }
}
