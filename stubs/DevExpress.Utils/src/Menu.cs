// Stand-in for DevExpress.Utils.Menu: DXMenuItem, DXSubMenuItem, DXPopupMenu, DXMenuCheckItem and
// MenuManagerHelper. A menu is shown as a WinForms ContextMenuStrip built from its items; picking
// an item runs its OnClick (the Click event and the item's handler).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType { Menu, Toolbar, RibbonMiniToolbar }

    public class DXMenuItem
    {
        public DXMenuItem() : this(string.Empty) { }

        public DXMenuItem(string caption) : this(caption, null) { }

        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null) { }

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            Caption = caption;
            Image = image;
            Visible = true;
            Enabled = true;
            CloseMenuOnClick = true;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool BeginGroup { get; set; }
        public bool CloseMenuOnClick { get; set; }
        public object Tag { get; set; }
        public Keys Shortcut { get; set; }
        public DXMenuItemCollection Collection { get; internal set; }

        public event EventHandler Click;

        /// <summary>Runs the item as when the user picks it.</summary>
        public void GenerateClickEvent()
        {
            if (Enabled) OnClick();
        }

        protected virtual void OnClick()
        {
            var handler = Click;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        internal virtual ToolStripItem CreateStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            item.Click += delegate { GenerateClickEvent(); };
            return item;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }

        public DXMenuCheckItem(string caption) : base(caption) { }

        public DXMenuCheckItem(string caption, bool check) : base(caption)
        {
            Checked = check;
        }

        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image)
        {
            Checked = check;
            if (checkedChanged != null) CheckedChanged += checkedChanged;
        }

        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                var handler = CheckedChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateStripItem();
            item.Checked = Checked;
            return item;
        }
    }

    public class DXMenuItemCollection : CollectionBase
    {
        private readonly DXSubMenuItem owner;

        public DXMenuItemCollection() { }

        internal DXMenuItemCollection(DXSubMenuItem owner)
        {
            this.owner = owner;
        }

        public DXMenuItem this[int index]
        {
            get { return (DXMenuItem)List[index]; }
        }

        public int Add(DXMenuItem item)
        {
            item.Collection = this;
            return List.Add(item);
        }

        public void Insert(int index, DXMenuItem item)
        {
            item.Collection = this;
            List.Insert(index, item);
        }

        public void Remove(DXMenuItem item) { List.Remove(item); }

        public bool Contains(DXMenuItem item) { return List.Contains(item); }

        public int IndexOf(DXMenuItem item) { return List.IndexOf(item); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() : this(string.Empty) { }

        public DXSubMenuItem(string caption) : base(caption)
        {
            Items = new DXMenuItemCollection(this);
        }

        public DXSubMenuItem(string caption, EventHandler beforePopup) : this(caption)
        {
            if (beforePopup != null) BeforePopup += beforePopup;
        }

        public DXMenuItemCollection Items { get; private set; }

        public event EventHandler BeforePopup;

        protected internal void OnBeforePopup()
        {
            var handler = BeforePopup;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        internal override ToolStripItem CreateStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateStripItem();
            AddItems(item.DropDownItems, Items);
            // a sub-menu with items opens them; one without is picked like a plain item
            return item;
        }

        internal static void AddItems(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (DXMenuItem child in items)
            {
                if (!child.Visible) continue;
                if (child.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(child.CreateStripItem());
            }
        }
    }

    /// <summary>A menu manager (a bar manager) that a drop-down may be shown through.</summary>
    public interface IDXMenuManager
    {
    }

    public class DXPopupMenu : DXSubMenuItem, IDXDropDownControl
    {
        public DXPopupMenu() { }

        public DXPopupMenu(EventHandler beforePopup) : base(string.Empty, beforePopup) { }

        /// <summary>
        /// MenuViewType is only stored in this stub, and CreateContextMenuStrip always builds a
        /// plain vertical context menu. DevExpress can also show the items as a toolbar or a ribbon
        /// mini toolbar.
        /// </summary>
        public MenuViewType MenuViewType { get; set; }

        public event EventHandler CloseUp;

        /// <summary>The menu as a WinForms context menu strip.</summary>
        public ContextMenuStrip CreateContextMenuStrip()
        {
            OnBeforePopup();
            var strip = new ContextMenuStrip();
            AddItems(strip.Items, Items);
            strip.Closed += delegate
            {
                var handler = CloseUp;
                if (handler != null) handler(this, EventArgs.Empty);
            };
            return strip;
        }

        private ContextMenuStrip shown;

        public void ShowPopup(Control control, Point location)
        {
            if (control == null) return;
            HidePopup();
            shown = CreateContextMenuStrip();
            shown.Show(control, location);
        }

        public void HidePopup()
        {
            if (shown != null) shown.Close();
            shown = null;
        }

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point location) { ShowPopup(control, location); }

        void IDXDropDownControl.Hide() { HidePopup(); }

        bool IDXDropDownControl.Visible { get { return shown != null && shown.Visible; } }
    }

    /// <summary>Shows a DXPopupMenu over a control.</summary>
    public static class MenuManagerHelper
    {
        /// <summary>
        /// This stub ignores lookAndFeel and menuManager and always shows the menu as a WinForms
        /// ContextMenuStrip. DevExpress draws its own skinned popup, or shows the menu through the
        /// given menu manager when one is passed.
        /// </summary>
        public static void ShowMenu(DXPopupMenu menu, UserLookAndFeel lookAndFeel, object menuManager, Control control, Point location)
        {
            if (menu != null) menu.ShowPopup(control, location);
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Something a drop-down button opens: a popup menu or a popup container.</summary>
    public interface IDXDropDownControl
    {
        void Show(Menu.IDXMenuManager manager, Control control, Point location);
        void Hide();
        bool Visible { get; }
    }
}
