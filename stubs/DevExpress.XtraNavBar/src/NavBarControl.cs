// Stand-in for DevExpress.XtraNavBar.NavBarControl: a side bar of groups. As a navigation pane it
// shows the active group's caption and content, with a button per group at the bottom that makes
// it the active group (raising ActiveGroupChanged); otherwise every group is a caption button that
// expands or collapses its content. A group's content is its control container, or a link per item
// link that raises the item's LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int CaptionHeight = 26, LinkHeight = 22;
        private readonly List<Control> generated = new List<Control>();
        private NavBarGroup activeGroup;
        private NavBarViewKind paintStyleKind;
        private BaseViewInfoRegistrator view;
        private int updateCount;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            LookAndFeel = new UserLookAndFeel(this);
        }

        public event NavBarGroupEventHandler ActiveGroupChanged;

        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public string ContentButtonHint { get; set; }
        public int ExplorerBarGroupOuterIndent { get; set; }
        /// <summary>
        /// These lists are only held here. Captions and links are drawn with the group's LargeImage
        /// and the item's SmallImage alone. The DevExpress control also takes images from these
        /// lists by LargeImageIndex and SmallImageIndex.
        /// </summary>
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }
        public string LayoutVersion { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        /// <summary>
        /// This stub never reads it: the navigation pane shows a button for every group. In
        /// DevExpress this value limits how many group buttons the pane shows.
        /// </summary>
        public int NavigationPaneMaxVisibleGroups { get; set; } = -1;
        public bool NavigationPaneOverflowPanelUseSmallImages { get; set; } = true;

        public NavBarViewKind PaintStyleKind
        {
            get { return paintStyleKind; }
            set { paintStyleKind = value; Rebuild(); }
        }

        public BaseViewInfoRegistrator View
        {
            get { return view; }
            set { view = value; Rebuild(); }
        }

        /// <summary>The group whose content a navigation pane shows; the first group when none was set.</summary>
        public NavBarGroup ActiveGroup
        {
            get { return activeGroup != null && Groups.Contains(activeGroup) ? activeGroup : Groups.Count > 0 ? Groups[0] : null; }
            set
            {
                if (value == activeGroup) return;
                activeGroup = value;
                Rebuild();
                var handler = ActiveGroupChanged;
                if (handler != null && updateCount == 0 && value != null) handler(this, new NavBarGroupEventArgs(value));
            }
        }

        private bool IsNavigationPane
        {
            get { return paintStyleKind == NavBarViewKind.NavigationPane || view is StandardSkinNavigationPaneViewInfoRegistrator; }
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            Rebuild();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Rebuild();
        }

        /// <summary>Builds the captions and links again and places every group's content.</summary>
        internal void Rebuild()
        {
            // Unlike the DevExpress control, which paints its groups and links itself, this stub
            // lays them out as child Button, Panel and LinkLabel controls. It disposes of all of
            // them and creates them again on every change, resize or click, so any handler or
            // state set on one of them is lost.
            if (updateCount > 0 || IsDisposed) return;
            SuspendLayout();
            foreach (var control in generated)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            generated.Clear();
            int width = ClientSize.Width;
            var shown = new HashSet<NavBarGroup>();
            if (IsNavigationPane)
            {
                int bottom = ClientSize.Height;
                for (int i = Groups.Count - 1; i >= 0; i--)
                {
                    var group = Groups[i];
                    bottom -= CaptionHeight;
                    AddCaption(group, new Rectangle(0, bottom, width, CaptionHeight), delegate { Later(() => ActiveGroup = group); });
                }
                var active = ActiveGroup;
                if (active != null)
                {
                    var title = AddCaption(active, new Rectangle(0, 0, width, CaptionHeight), null);
                    title.Font = new Font(Font, FontStyle.Bold);
                    ShowContent(active, new Rectangle(0, CaptionHeight, width, Math.Max(0, bottom - CaptionHeight)));
                    shown.Add(active);
                }
            }
            else
            {
                int y = 0;
                foreach (var group in Groups)
                {
                    var g = group;
                    AddCaption(group, new Rectangle(0, y, width, CaptionHeight), delegate { Later(() => g.Expanded = !g.Expanded); });
                    y += CaptionHeight;
                    if (!group.Expanded) continue;
                    int height = group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null
                        ? (group.GroupClientHeight > 0 ? group.GroupClientHeight : group.ControlContainer.Height)
                        : group.ItemLinks.Count * LinkHeight + 4;
                    ShowContent(group, new Rectangle(0, y, width, height));
                    shown.Add(group);
                    y += height;
                }
            }
            foreach (var group in Groups)
                if (group.ControlContainer != null && !shown.Contains(group)) group.ControlContainer.Visible = false;
            ResumeLayout();
        }

        private Button AddCaption(NavBarGroup group, Rectangle bounds, EventHandler click)
        {
            var button = new Button
            {
                Text = group.Caption, Bounds = bounds, TextAlign = ContentAlignment.MiddleLeft,
                FlatStyle = FlatStyle.Flat, Image = group.LargeImage, ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText
            };
            if (click != null) button.Click += click;
            Add(button);
            return button;
        }

        private void ShowContent(NavBarGroup group, Rectangle bounds)
        {
            if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null)
            {
                var container = group.ControlContainer;
                if (container.Parent != this) Controls.Add(container);
                container.Bounds = bounds;
                container.Visible = true;
                return;
            }
            // Default and LargeIconsText groups both come out here as one row of text with a small
            // image per link. DevExpress shows LargeIconsText links as large icons with the
            // caption below.
            var panel = new Panel { Bounds = bounds, AutoScroll = true };
            int y = 2;
            foreach (var link in group.ItemLinks)
            {
                var label = new LinkLabel
                {
                    Text = link.Caption, Bounds = new Rectangle(8, y, Math.Max(0, bounds.Width - 16), LinkHeight),
                    Image = link.Item.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft,
                    Padding = new Padding(link.Item.SmallImage != null ? link.Item.SmallImage.Width + 4 : 0, 0, 0, 0)
                };
                if (group.SelectedLink == link) label.Font = new Font(Font, FontStyle.Bold);
                var clicked = link;
                label.LinkClicked += delegate { Later(() => OnLinkClicked(clicked)); };
                panel.Controls.Add(label);
                y += LinkHeight;
            }
            Add(panel);
        }

        /// <summary>Runs a click's work after the click, since it may rebuild the clicked control.</summary>
        private void Later(Action action)
        {
            if (IsHandleCreated) BeginInvoke(action);
            else action();
        }

        private void Add(Control control)
        {
            generated.Add(control);
            Controls.Add(control);
        }

        private void OnLinkClicked(NavBarItemLink link)
        {
            // Clicking a link always makes it its group's SelectedLink, whatever LinkSelectionMode
            // is; only OneInControl also clears the other groups. In DevExpress, None keeps links
            // from being selected at all.
            if (LinkSelectionMode == LinkSelectionModeType.OneInControl)
                foreach (var group in Groups)
                    if (group != link.Group) group.SelectedLink = null;
            if (link.Group != null) link.Group.SelectedLink = link;
            link.Item.RaiseLinkClicked(link);
            Rebuild();
        }
    }
}
