// Stand-in for the bar items of DevExpress.XtraBars: each item (button, check button, sub-menu,
// editor, static text, link container) becomes a tool strip item on every bar or sub-menu that
// links it, kept in step with the item's caption, glyph, enabled state and visibility; clicking
// raises ItemClick (and CheckedChanged for a check item).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public enum BarItemVisibility { Always, Never }

    [System.Flags]
    public enum BarLinkUserDefines { None = 0, Width = 8 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Where an item is shown: on a bar or in a sub-menu, after a separator when BeginGroup.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool visibleWhenVertical, int width)
            : this(item, beginGroup)
        {
            if ((userDefines & BarLinkUserDefines.Width) != 0) Width = width;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
        public int Width { get; private set; }
    }

    /// <summary>The links of a bar or sub-menu; a change builds the strips again.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly Action changed;

        internal LinksInfo(Action changed) { this.changed = changed; }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links) Add(link);
        }

        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }

        /// <summary>Fills a strip's item list with an item per link.</summary>
        internal void Fill(ToolStripItemCollection target, bool inMenu)
        {
            foreach (var link in this)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                var stripItem = link.Item.CreateStripItem(inMenu);
                if (link.Width > 0)
                {
                    stripItem.AutoSize = false;
                    stripItem.Width = link.Width;
                }
                target.Add(stripItem);
            }
        }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private Image glyph;
        private BarItemVisibility visibility;
        private BarItemLinkAlignment alignment;
        private readonly List<ToolStripItem> shown = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;

        internal BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public string Description { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; Refresh(); } }

        internal ToolStripItem CreateStripItem(bool inMenu)
        {
            var stripItem = CreateStripItemCore(inMenu);
            stripItem.Tag = this;
            stripItem.Disposed += delegate { shown.Remove(stripItem); };
            shown.Add(stripItem);
            Update(stripItem);
            return stripItem;
        }

        protected virtual ToolStripItem CreateStripItemCore(bool inMenu)
        {
            var stripItem = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            stripItem.Click += delegate { OnClick(); };
            return stripItem;
        }

        protected virtual void Update(ToolStripItem stripItem)
        {
            stripItem.Text = caption;
            stripItem.Image = glyph;
            stripItem.ToolTipText = Description;
            stripItem.Enabled = enabled;
            stripItem.Visible = visibility != BarItemVisibility.Never;
            stripItem.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        protected void Refresh()
        {
            foreach (var stripItem in shown.ToArray()) Update(stripItem);
        }

        protected virtual void OnClick()
        {
            var handler = ItemClick;
            if (handler != null) handler(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// DevExpress draws a BarLargeButtonItem as a larger button with its caption shown with the
    /// glyph. This stub adds nothing to BarButtonItem, so both show the same way.
    /// </summary>
    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                var handler = CheckedChanged;
                if (handler != null) handler(this, new ItemClickEventArgs(this));
            }
        }

        protected override void Update(ToolStripItem stripItem)
        {
            base.Update(stripItem);
            var button = stripItem as ToolStripButton;
            if (button != null) button.Checked = isChecked;
            var menuItem = stripItem as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = isChecked;
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    /// <summary>A drop-down of further links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(() => { if (Manager != null) Manager.Build(); });
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        protected override ToolStripItem CreateStripItemCore(bool inMenu)
        {
            var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            LinksPersistInfo.Fill(dropDown.DropDownItems, true);
            return dropDown;
        }
    }

    /// <summary>Text shown on a bar (typically a status bar).</summary>
    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Border and TextAlignment are only stored in this stub. Nothing reads them, so the
        /// ToolStripLabel shows neither a border nor any alignment other than its default. In
        /// DevExpress they set the item's frame and text alignment.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateStripItemCore(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>A named place for links that are added at run time; it shows nothing itself.</summary>
    public class BarLinkContainerItem : BarItem
    {
        /// <summary>
        /// In DevExpress a link container shows its own links in its place on the bar. This stub
        /// has no links of its own and shows only an empty ToolStripLabel.
        /// </summary>
        protected override ToolStripItem CreateStripItemCore(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>An editor made from Edit (a repository item), with its caption before it.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private readonly List<BaseEdit> editors = new List<BaseEdit>();

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;

        public object EditValue
        {
            get { return editValue; }
            // DevExpress BarEditItem raises an EditValueChanged event when the value changes. This
            // stub has no such event: a new value, whether set in code or typed into an editor,
            // only gets copied to the editors.
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var editor in editors) editor.EditValue = value;
            }
        }

        protected override ToolStripItem CreateStripItemCore(bool inMenu)
        {
            var panel = new Panel { Height = 22, BackColor = Color.Transparent };
            var label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(0, 4, 4, 0) };
            panel.Controls.Add(label);
            if (Edit != null)
            {
                var editor = Edit.CreateEditor();
                editor.Width = EditWidth;
                editor.Dock = DockStyle.Right;
                editor.EditValue = editValue;
                editor.EditValueChanged += delegate { EditValue = editor.EditValue; };
                editor.Disposed += delegate { editors.Remove(editor); };
                editors.Add(editor);
                panel.Controls.Add(editor);
            }
            return new ToolStripControlHost(panel);
        }

        protected override void Update(ToolStripItem stripItem)
        {
            base.Update(stripItem);
            var panel = (Panel)((ToolStripControlHost)stripItem).Control;
            var label = (Label)panel.Controls[0];
            label.Text = PaintStyle == BarItemPaintStyle.CaptionGlyph ? Caption : null;
            panel.Width = (string.IsNullOrEmpty(label.Text) ? 0 : label.PreferredWidth) + EditWidth;
            stripItem.Text = null;
        }
    }
}
