// Stand-in for DevExpress.XtraLayout.LayoutControl: a container whose root group lays out items.
// Each LayoutControlItem's control is placed at its item's place (inside its groups' client areas),
// with the item's caption in a label beside or above it; groups draw their border and caption,
// tabbed groups draw a header per page and show the selected page only. Items hidden through
// Visibility, a collapsed group, an unselected page or HiddenItems hide their controls; an item
// collapsed through Visibility leaves its place to the item of its column above or below it. The layout
// is saved to and restored from XML as each item's visibility, place and state.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsFocus
    {
        public bool AllowFocusControlOnActivatedTabPage { get; set; }
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
    }

    public class OptionsSerialization
    {
        public bool DiscardOldItems { get; set; }
    }

    public class OptionsView
    {
        public bool AllowHotTrack { get; set; }
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
    }

    [ToolboxItem(true)]
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        private const int CaptionHeight = LayoutGroup.CaptionHeight, HeaderHeight = 22, ExpandButtonSize = 12;
        private LayoutControlGroup root;
        private int updateCount;
        private bool arranging;
        private readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();
        // placed: the controls laid out once; from then on the layout decides whether they show
        private readonly HashSet<Control> hiddenByLayout = new HashSet<Control>(), disabledByLayout = new HashSet<Control>(), placed = new HashSet<Control>();
        private readonly List<LayoutGroup> frames = new List<LayoutGroup>();
        private readonly List<KeyValuePair<Rectangle, LayoutGroup>> headers = new List<KeyValuePair<Rectangle, LayoutGroup>>();

        public LayoutControl()
        {
            AutoScroll = true;
            LookAndFeel = new UserLookAndFeel(this);
            HiddenItems = new BaseItemCollection();
            Root = new LayoutControlGroup { Name = "Root", Text = "Root", TextVisible = false };
        }

        public event EventHandler LayoutUpdate;
        /// <summary>Raised when the customization form closes; this stand-in has no such form.</summary>
        public event EventHandler HideCustomization;
        public event LayoutGroupEventHandler GroupExpandChanged;

        /// <summary>Editors styled by the layout control (StyleController) listen to this.</summary>
        public event EventHandler PropertiesChanged;

        public UserLookAndFeel LookAndFeel { get; private set; }

        public BaseItemCollection HiddenItems { get; private set; }
        /// <summary>
        /// Only kept in this stub, which has no customization menu or form; in the real
        /// LayoutControl it lets the user open the customization form and rearrange the layout at
        /// run time.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowCustomizationMenu { get; set; } = true;
        /// <summary>
        /// Saved as the Version attribute but never compared on restore in this stub; the real
        /// control raises its LayoutUpgrade event when a restored layout's version differs from
        /// this one.
        /// </summary>
        public string LayoutVersion { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsSerialization OptionsSerialization { get; } = new OptionsSerialization();
        public OptionsView OptionsView { get; } = new OptionsView();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) root.OwnerControl = this;
                Arrange();
            }
        }

        /// <summary>Every item of the layout, the root group and hidden items included.</summary>
        public BaseItemCollection Items
        {
            get
            {
                var all = new BaseItemCollection();
                if (root != null) Collect(root, all);
                foreach (var item in HiddenItems) Collect(item, all);
                return all;
            }
        }

        private static void Collect(BaseLayoutItem item, BaseItemCollection all)
        {
            all.Add(item);
            var group = item as LayoutGroup;
            if (group != null) foreach (var child in group.Items) Collect(child, all);
            var tabbed = item as TabbedGroup;
            if (tabbed != null) foreach (var page in tabbed.TabPages) Collect(page, all);
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            return root.AddItem(item);
        }

        public LayoutControlItem GetItemByControl(Control control)
        {
            foreach (var item in Items)
            {
                var lci = item as LayoutControlItem;
                if (lci != null && lci.Control == control) return lci;
            }
            return null;
        }

        public Control GetControlByName(string name)
        {
            foreach (var item in Items)
            {
                var lci = item as LayoutControlItem;
                if (lci != null && lci.Control != null && lci.Control.Name == name) return lci.Control;
            }
            return null;
        }

        /// <summary>Disposes the items of the layout and their controls; hidden items stay.</summary>
        public void Clear()
        {
            BeginUpdate();
            try
            {
                foreach (var item in Items)
                {
                    if (item == root || HiddenItems.Contains(item)) continue;
                    var lci = item as LayoutControlItem;
                    if (lci != null && lci.Control != null) lci.Control.Dispose();
                    Label caption;
                    if (lci != null && captions.TryGetValue(lci, out caption)) { captions.Remove(lci); caption.Dispose(); }
                    item.Dispose();
                }
            }
            finally { EndUpdate(); }
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            Arrange();
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void OnLayoutChanged()
        {
            Arrange();
            var handler = LayoutUpdate;
            if (handler != null && updateCount == 0 && IsHandleCreated) handler(this, EventArgs.Empty);
        }

        internal void OnGroupExpandChanged(LayoutGroup group)
        {
            Arrange();
            var handler = GroupExpandChanged;
            if (handler != null) handler(this, new LayoutGroupEventArgs(group));
            OnLayoutChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Arrange();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Arrange();
        }

        #region placing the items

        /// <summary>Places every item's control and caption, and hides those of items not shown.</summary>
        internal void Arrange()
        {
            if (updateCount > 0 || arranging || root == null || IsDisposed) return;
            arranging = true;
            try
            {
                frames.Clear();
                headers.Clear();
                Point scroll = AutoScrollPosition;
                var size = new Size(ClientSize.Width > 0 ? ClientSize.Width : root.Size.Width, Math.Max(root.Size.Height, ClientSize.Height));
                Place(root, new Rectangle(scroll, size), true, true);
                foreach (var item in HiddenItems) Place(item, Rectangle.Empty, false, true);
                var extent = Size.Empty;
                foreach (var item in Items)
                    if (item.Visible)
                        extent = new Size(Math.Max(extent.Width, item.Bounds.Right - scroll.X), Math.Max(extent.Height, item.Bounds.Bottom - scroll.Y));
                AutoScrollMinSize = extent;
            }
            finally { arranging = false; }
            Invalidate();
        }

        private void Place(BaseLayoutItem item, Rectangle bounds, bool shown, bool enabled)
        {
            item.Bounds = bounds;
            shown &= LayoutVisibilityConvertor.ToBoolean(item.Visibility);
            var lci = item as LayoutControlItem;
            var group = item as LayoutGroup;
            var tabbed = item as TabbedGroup;
            if (lci != null)
                PlaceControl(lci, bounds, shown, enabled);
            else if (group != null)
            {
                enabled &= group.Enabled;
                if (shown && group != root && !(group.Container is TabbedGroup) && (group.GroupBordersVisible || group.TextVisible))
                    frames.Add(group);
                Rectangle client = GroupClient(group, bounds);
                // The items along the right edge of the group's designed width take up the
                // difference between that width and the width the group has now.
                int delta = group.Size.Width > 0 ? bounds.Width - group.Size.Width : 0;
                // A group that grew or shrank (expanded or collapsed since it was designed) moves
                // the items below it by as much, less what the empty space and the tall items
                // (lists, grids) below it give up.
                var moves = new List<int[]>();
                var children = new List<BaseLayoutItem>(group.Items);
                children.Sort((a, b) => a.Location.Y.CompareTo(b.Location.Y));
                foreach (var child in children)
                {
                    int width = child.AutoWidth ? client.Width - child.Location.X : child.Size.Width;
                    if (!child.AutoWidth && delta != 0 && child.Location.X + child.Size.Width >= client.Width - delta - 1)
                        width = Stretch(child, width + delta);
                    int shift = 0, height = child.ActualHeight;
                    foreach (var move in moves)
                    {
                        // move: left, right, top, amount
                        if (move[2] > child.Location.Y + 1 || move[0] >= child.Location.X + child.Size.Width || child.Location.X >= move[1]) continue;
                        shift += move[3];
                        int spare = child is EmptySpaceItem ? height : height > 80 ? height - Math.Max(child.MinSize.Height, 40) : 0;
                        if (spare > 0 && move[3] > 0)
                        {
                            int taken = Math.Min(move[3], spare);
                            height -= taken;
                            move[3] -= taken;
                        }
                    }
                    if (height != child.Size.Height && child is LayoutGroup)
                        moves.Add(new[] { child.Location.X, child.Location.X + child.Size.Width, child.Location.Y + child.Size.Height, height - child.Size.Height });
                    // a collapsed item (Visibility Never) leaves its place to the item of its column that takes it
                    foreach (var gone in children)
                        if (!LayoutVisibilityConvertor.ToBoolean(gone.Visibility) && Heir(children, gone) == child)
                        {
                            height += gone.Size.Height;
                            if (gone.Location.Y < child.Location.Y) shift -= gone.Size.Height;
                        }
                    var childBounds = new Rectangle(client.X + child.Location.X, client.Y + child.Location.Y + shift, width, height);
                    Place(child, childBounds, shown && group.Expanded, enabled);
                }
            }
            else if (tabbed != null)
            {
                var selected = tabbed.SelectedTabPage;
                var pageBounds = Rectangle.FromLTRB(bounds.Left + 5, bounds.Top + HeaderHeight + 5, bounds.Right - 5, bounds.Bottom - 5);
                int x = bounds.Left + 5;
                foreach (LayoutGroup page in tabbed.TabPages)
                {
                    if (shown && page.Visibility != LayoutVisibility.Never)
                    {
                        int width = TextRenderer.MeasureText(page.Text ?? "", Font).Width + 16;
                        headers.Add(new KeyValuePair<Rectangle, LayoutGroup>(new Rectangle(x, bounds.Top + 5, width, HeaderHeight), page));
                        x += width;
                    }
                    Place(page, pageBounds, shown && page == selected, enabled);
                }
            }
        }

        /// <summary>
        /// The shown item of a collapsed item's column that meets it and can grow to take its place: the
        /// one above it, else the one below it. Editors of one line, buttons, labels and items of a set
        /// maximum height keep their height.
        /// </summary>
        private static BaseLayoutItem Heir(List<BaseLayoutItem> siblings, BaseLayoutItem gone)
        {
            Predicate<BaseLayoutItem> grows = item =>
            {
                var control = item is LayoutControlItem ? ((LayoutControlItem)item).Control : null;
                return LayoutVisibilityConvertor.ToBoolean(item.Visibility) && item.Location.X == gone.Location.X && item.Size.Width == gone.Size.Width
                    && (control is MemoEdit || control != null && !(control is BaseEdit || control is ButtonBase || control is Label))
                    && !(item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Height > 0);
            };
            return siblings.Find(item => grows(item) && item.Location.Y + item.Size.Height == gone.Location.Y)
                ?? siblings.Find(item => grows(item) && item.Location.Y == gone.Location.Y + gone.Size.Height);
        }

        private static int Stretch(BaseLayoutItem item, int width)
        {
            if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0)
                width = Math.Min(width, Math.Max(item.MaxSize.Width, item.Size.Width));
            return Math.Max(width, Math.Max(item.MinSize.Width, 10));
        }

        private static Rectangle GroupClient(LayoutGroup group, Rectangle bounds)
        {
            var inset = group.Insets;
            return Rectangle.FromLTRB(bounds.Left + inset.Left, bounds.Top + inset.Top, bounds.Right - inset.Right, bounds.Bottom - inset.Bottom);
        }

        private void PlaceControl(LayoutControlItem item, Rectangle bounds, bool shown, bool enabled)
        {
            var control = item.Control;
            var r = Rectangle.FromLTRB(bounds.Left + item.Padding.Left, bounds.Top + item.Padding.Top,
                bounds.Right - item.Padding.Right, bounds.Bottom - item.Padding.Bottom);
            string text = item.Text;
            Label caption;
            captions.TryGetValue(item, out caption);
            if (shown && item.TextVisible && !string.IsNullOrEmpty(text))
            {
                if (caption == null)
                {
                    caption = new Label { AutoSize = false, BackColor = Color.Transparent, AutoEllipsis = true };
                    captions.Add(item, caption);
                    Controls.Add(caption);
                }
                ApplyCaption(item, caption, text);
                int textHeight = Math.Max(item.TextSize.Height, caption.Font.Height + 3);
                if (item.TextLocation == Locations.Top)
                {
                    caption.Bounds = new Rectangle(r.X, r.Y, r.Width, textHeight);
                    r = Rectangle.FromLTRB(r.Left, r.Top + textHeight + 2, r.Right, r.Bottom);
                }
                else
                {
                    int textWidth = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(text, caption.Font).Width;
                    int height = control != null ? Math.Min(r.Height, Math.Max(control.Height, textHeight)) : r.Height;
                    caption.Bounds = new Rectangle(r.X, r.Y, textWidth, height);
                    r = Rectangle.FromLTRB(r.Left + textWidth + item.TextToControlDistance, r.Top, r.Right, r.Bottom);
                }
                caption.Visible = true;
            }
            else if (caption != null)
                caption.Visible = false;

            if (control == null || control.IsDisposed) return;
            if (control.Parent != this) Controls.Add(control);
            if (shown && item.ContentVisible)
            {
                if (item.ControlAlignment != ContentAlignment.TopLeft)
                    r = Align(new Size(Math.Min(control.Width, r.Width), Math.Min(control.Height, r.Height)), r, item.ControlAlignment);
                if (r.Width > 0 && r.Height > 0) control.Bounds = r;
                if (hiddenByLayout.Remove(control) | placed.Add(control)) control.Visible = true;
            }
            else if (hiddenByLayout.Add(control) || control.Visible)
                control.Visible = false;
            if (!enabled && control.Enabled)
            {
                control.Enabled = false;
                disabledByLayout.Add(control);
            }
            else if (enabled && disabledByLayout.Remove(control))
                control.Enabled = true;
        }

        private static void ApplyCaption(LayoutControlItem item, Label caption, string text)
        {
            var appearance = item.AppearanceItemCaption;
            caption.Text = text;
            if (appearance.Options.UseForeColor) caption.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor) caption.BackColor = appearance.BackColor;
            if (appearance.Options.UseFont && appearance.Font != null) caption.Font = appearance.Font;
            var h = appearance.TextOptions.HAlignment;
            caption.TextAlign = h == HorzAlignment.Center ? ContentAlignment.MiddleCenter
                : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        private static Rectangle Align(Size size, Rectangle area, ContentAlignment alignment)
        {
            int a = (int)alignment, column = 0, row = 0;
            for (int i = 0; i < 12; i++)
                if (a == 1 << i) { row = i / 4; column = i % 4; }
            int x = area.X + (column == 1 ? (area.Width - size.Width) / 2 : column == 2 ? area.Width - size.Width : 0);
            int y = area.Y + (row == 1 ? (area.Height - size.Height) / 2 : row == 2 ? area.Height - size.Height : 0);
            return new Rectangle(new Point(x, y), size);
        }

        #endregion

        #region group borders, tab headers and their clicks

        /// <summary>
        /// Borders, captions, expand buttons and tab headers are drawn here with system pens,
        /// brushes and the control's font, and LookAndFeel is never consulted; the real control
        /// paints these elements with the skin of its look and feel.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            foreach (var group in frames)
            {
                var b = group.Bounds;
                if (group.GroupBordersVisible)
                    g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, b.Width - 1, b.Height - 1);
                if (!group.TextVisible) continue;
                var caption = new Rectangle(b.X + 4, b.Y + 2, b.Width - 8, CaptionHeight - 4);
                if (group.ExpandButtonVisible)
                {
                    var button = ExpandButton(group);
                    g.DrawRectangle(SystemPens.ControlDark, button);
                    g.DrawLine(SystemPens.ControlText, button.Left + 3, button.Top + button.Height / 2, button.Right - 3, button.Top + button.Height / 2);
                    if (!group.Expanded)
                        g.DrawLine(SystemPens.ControlText, button.Left + button.Width / 2, button.Top + 3, button.Left + button.Width / 2, button.Bottom - 3);
                    caption = Rectangle.FromLTRB(button.Right + 4, caption.Top, caption.Right, caption.Bottom);
                }
                var font = group.AppearanceGroup.Options.UseFont && group.AppearanceGroup.Font != null ? group.AppearanceGroup.Font : Font;
                TextRenderer.DrawText(g, group.Text, font, caption, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            foreach (var header in headers)
            {
                var page = header.Value;
                bool selected = ((TabbedGroup)page.Container).SelectedTabPage == page;
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, header.Key);
                g.DrawRectangle(SystemPens.ControlDark, header.Key.X, header.Key.Y, header.Key.Width - 1, header.Key.Height - 1);
                var font = page.AppearanceTabPage.Header.Options.UseFont && page.AppearanceTabPage.Header.Font != null ? page.AppearanceTabPage.Header.Font : Font;
                TextRenderer.DrawText(g, page.Text, font, header.Key, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private static Rectangle ExpandButton(LayoutGroup group)
        {
            return new Rectangle(group.Bounds.X + 4, group.Bounds.Y + (CaptionHeight - ExpandButtonSize) / 2, ExpandButtonSize, ExpandButtonSize);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var header in headers)
                if (header.Key.Contains(e.Location))
                {
                    ((TabbedGroup)header.Value.Container).SelectedTabPage = header.Value;
                    return;
                }
            LayoutGroup clicked = null;
            foreach (var group in frames)
                if (group.Bounds.Contains(e.Location) && (clicked == null || clicked.Bounds.Contains(group.Bounds))) clicked = group;
            if (clicked == null) return;
            if (clicked.ExpandButtonVisible && clicked.TextVisible && ExpandButton(clicked).Contains(e.Location))
                clicked.Expanded = !clicked.Expanded;
            else
                clicked.RaiseClick();
        }

        #endregion

        #region saving and restoring the layout

        public void SaveLayoutToXml(string xmlFile)
        {
            using (var stream = File.Create(xmlFile)) SaveLayout(stream);
        }

        /// <summary>
        /// Writes this stub's own small XML form: a Layout root holding one Item element per named
        /// item, with its visibility, place, size, expanded state and selected page. The real
        /// control saves its own serialized layout form instead, so the two are not
        /// interchangeable. A file saved by the real control has no Item elements under its root,
        /// so RestoreLayoutFromStream here would change nothing.
        /// </summary>
        private void SaveLayout(Stream stream)
        {
            var doc = new XmlDocument();
            var layout = doc.AppendChild(doc.CreateElement("Layout"));
            if (LayoutVersion != null) ((XmlElement)layout).SetAttribute("Version", LayoutVersion);
            foreach (var item in Items)
            {
                if (string.IsNullOrEmpty(item.Name)) continue;
                var e = (XmlElement)layout.AppendChild(doc.CreateElement("Item"));
                e.SetAttribute("Name", item.Name);
                e.SetAttribute("Visibility", item.Visibility.ToString());
                e.SetAttribute("Location", item.Location.X + "," + item.Location.Y);
                if (!item.AutoWidth) e.SetAttribute("Size", item.Size.Width + "," + item.Size.Height);
                var group = item as LayoutGroup;
                if (group != null) e.SetAttribute("Expanded", group.Expanded.ToString());
                var tabbed = item as TabbedGroup;
                if (tabbed != null) e.SetAttribute("SelectedTabPageIndex", tabbed.SelectedTabPageIndex.ToString());
            }
            doc.Save(stream);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            // read whole and let go before the items change, as handlers of the change may save to the file
            RestoreLayoutFromStream(new MemoryStream(File.ReadAllBytes(xmlFile)));
        }

        /// <summary>Gives each item named in the saved layout its saved visibility, place and state.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            var byName = new Dictionary<string, BaseLayoutItem>();
            foreach (var item in Items)
                if (!string.IsNullOrEmpty(item.Name)) byName[item.Name] = item;
            BeginUpdate();
            try
            {
                foreach (XmlElement e in doc.DocumentElement.SelectNodes("Item"))
                {
                    BaseLayoutItem item;
                    if (!byName.TryGetValue(e.GetAttribute("Name"), out item)) continue;
                    item.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), e.GetAttribute("Visibility"));
                    var location = e.GetAttribute("Location").Split(',');
                    item.Location = new Point(int.Parse(location[0]), int.Parse(location[1]));
                    if (e.HasAttribute("Size"))
                    {
                        var size = e.GetAttribute("Size").Split(',');
                        item.Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    }
                    var group = item as LayoutGroup;
                    if (group != null && e.HasAttribute("Expanded")) group.Expanded = bool.Parse(e.GetAttribute("Expanded"));
                    var tabbed = item as TabbedGroup;
                    if (tabbed != null && e.HasAttribute("SelectedTabPageIndex")) tabbed.SelectedTabPageIndex = int.Parse(e.GetAttribute("SelectedTabPageIndex"));
                }
            }
            finally { EndUpdate(); }
        }

        #endregion
    }
}
