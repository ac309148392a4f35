// Stand-in for DevExpress.XtraEditors' list boxes: ListBoxControl and ImageListBoxControl (a
// WinForms ListBox showing the Items collection or a data source) and CheckedListBoxControl (a
// WinForms CheckedListBox of CheckedListBoxItems whose check states the items keep).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly ListBoxItemCollection items = new ListBoxItemCollection();

        public ListBoxControl()
        {
            items.CollectionChanged += delegate { SyncItems(); };
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
            IntegralHeight = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ListBoxItemCollection Items
        {
            get { return items; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// StyleController is stored here but never applied. In DevExpress the assigned controller
        /// supplies the editor's appearance and look-and-feel settings.
        /// </summary>
        public IStyleController StyleController { get; set; }

        /// <summary>
        /// HotTrackItems, HotTrackSelectMode and HighlightedItemStyle are only stored in this stub,
        /// and nothing reads them, so items never highlight under the mouse. In DevExpress these
        /// turn on and style hot-tracking.
        /// </summary>
        public bool HotTrackItems { get; set; }

        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public HighlightStyle HighlightedItemStyle { get; set; }

        public new SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        /// <summary>The number of items shown (from Items or the data source).</summary>
        [Browsable(false)]
        public int ItemCount
        {
            get { return base.Items.Count; }
        }

        public object GetItem(int index)
        {
            return index >= 0 && index < base.Items.Count ? base.Items[index] : null;
        }

        /// <summary>The value of an item: its ValueMember field, a ListBoxItem's Value, or the item.</summary>
        public object GetItemValue(int index)
        {
            var item = GetItem(index);
            if (DataSource != null && !string.IsNullOrEmpty(ValueMember)) return FilterItemOnProperty(item, ValueMember);
            var listItem = item as ListBoxItem;
            return listItem != null ? listItem.Value : item;
        }

        public new string GetItemText(object item)
        {
            return base.GetItemText(item);
        }

        private void SyncItems()
        {
            if (DataSource != null) return;
            var selected = SelectedItem;
            BeginUpdate();
            try
            {
                base.Items.Clear();
                foreach (var item in items) base.Items.Add(item);
            }
            finally { EndUpdate(); }
            if (selected != null && base.Items.Contains(selected)) SelectedItem = selected;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// Only the items are copied into the underlying WinForms list, and the ImageList and
    /// ImageIndexMember properties are stored but never read, so this stub draws plain text rows
    /// with no images. DevExpress's ImageListBoxControl draws each item's image beside its text.
    /// </summary>
    public class ImageListBoxControl : ListBoxControl
    {
        private readonly ImageListBoxItemCollection imageItems = new ImageListBoxItemCollection();

        public ImageListBoxControl()
        {
            imageItems.CollectionChanged += delegate
            {
                base.Items.BeginUpdate();
                try
                {
                    base.Items.Clear();
                    foreach (var item in imageItems) base.Items.Add(item);
                }
                finally { base.Items.EndUpdate(); }
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ImageListBoxItemCollection Items
        {
            get { return imageItems; }
        }

        /// <summary>The images the items' ImageIndex picks from (an ImageList or ImageCollection).</summary>
        public object ImageList { get; set; }

        /// <summary>The data source field that holds each row's image index.</summary>
        public string ImageIndexMember { get; set; }
    }

    [DefaultEvent("ItemCheck")]
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        private bool syncing;

        public CheckedListBoxControl()
        {
            items.CollectionChanged += delegate { SyncItems(); };
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
            IntegralHeight = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new CheckedListBoxItemCollection Items
        {
            get { return items; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public IStyleController StyleController { get; set; }

        /// <summary>
        /// As in ListBoxControl, these three hot-tracking settings are only stored in this stub and
        /// never read, so checked-list items never highlight under the mouse as they do in
        /// DevExpress.
        /// </summary>
        public bool HotTrackItems { get; set; }

        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public HighlightStyle HighlightedItemStyle { get; set; }

        public new SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        /// <summary>Raised after an item's check state has changed.</summary>
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        [Browsable(false)]
        public int ItemCount
        {
            get { return items.Count; }
        }

        [Browsable(false)]
        public new IList<int> CheckedIndices
        {
            get { return Enumerable.Range(0, items.Count).Where(i => items[i].CheckState == CheckState.Checked).ToList(); }
        }

        [Browsable(false)]
        public int CheckedItemsCount
        {
            get { return CheckedIndices.Count; }
        }

        [Browsable(false)]
        public new IList<CheckedListBoxItem> CheckedItems
        {
            get { return items.Where(item => item.CheckState == CheckState.Checked).ToList(); }
        }

        public object GetItemValue(int index)
        {
            return index >= 0 && index < items.Count ? items[index].Value : null;
        }

        public object GetItem(int index)
        {
            return index >= 0 && index < items.Count ? items[index] : null;
        }

        public new void SetItemChecked(int index, bool value)
        {
            SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        }

        public new void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= items.Count) return;
            base.SetItemCheckState(index, state);
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < items.Count; i++) SetItemCheckState(i, CheckState.Unchecked);
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (syncing || ice.Index < 0 || ice.Index >= items.Count) return;
            var item = items[ice.Index];
            if (!item.Enabled)
            {
                ice.NewValue = ice.CurrentValue;
                return;
            }
            syncing = true;
            try { item.CheckState = ice.NewValue; }
            finally { syncing = false; }
            var after = ItemCheck;
            if (after != null) after(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        private void SyncItems()
        {
            if (syncing) return;
            syncing = true;
            BeginUpdate();
            try
            {
                base.Items.Clear();
                foreach (var item in items) base.Items.Add(item, item.CheckState);
            }
            finally
            {
                EndUpdate();
                syncing = false;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
