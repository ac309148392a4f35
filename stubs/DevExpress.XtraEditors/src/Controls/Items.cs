// Stand-in for the item collections of DevExpress.XtraEditors.Controls: combo box items, image
// combo box items, radio group items, list box and checked list box items, and look-up columns.
// Each collection reports changes so that its editor shows the new items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A list of editor items that reports its changes (batched between BeginUpdate and EndUpdate).</summary>
    public class EditorItemCollection<T> : Collection<T>
    {
        private int updateCount;
        private bool changedWhileLocked;

        public event CollectionChangeEventHandler CollectionChanged;

        public virtual void AddRange(T[] items)
        {
            if (items == null) return;
            BeginUpdate();
            try { foreach (var item in items) Add(item); }
            finally { EndUpdate(); }
        }

        public void AddRange(IEnumerable<T> items)
        {
            if (items != null) AddRange(items.ToArray());
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedWhileLocked) OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        public void CancelUpdate()
        {
            if (updateCount > 0) updateCount--;
        }

        protected virtual void OnCollectionChanged(CollectionChangeAction action, object element)
        {
            if (updateCount > 0)
            {
                changedWhileLocked = true;
                return;
            }
            changedWhileLocked = false;
            var handler = CollectionChanged;
            if (handler != null) handler(this, new CollectionChangeEventArgs(action, element));
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnItemAdded(item);
            OnCollectionChanged(CollectionChangeAction.Add, item);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnItemAdded(item);
            OnCollectionChanged(CollectionChangeAction.Refresh, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            OnCollectionChanged(CollectionChangeAction.Remove, item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        protected virtual void OnItemAdded(T item) { }

        internal void RaiseItemChanged(object item)
        {
            OnCollectionChanged(CollectionChangeAction.Refresh, item);
        }

        public virtual void Assign(IEnumerable<T> source)
        {
            BeginUpdate();
            try
            {
                Clear();
                foreach (var item in source.ToList()) Add(item);
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>The items of a ComboBoxEdit: any objects, shown by their text.</summary>
    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
        public ComboBoxItemCollection() { }

        /// <summary>
        /// The owner argument is ignored in this stub. DevExpress's collection keeps its owning
        /// repository item, so that item learns of changes to the items.
        /// </summary>
        public ComboBoxItemCollection(object owner) { }

        /// <summary>Adds each element of any collection (an array of numbers, say) as an item.</summary>
        public void AddRange(System.Collections.ICollection items)
        {
            if (items != null) base.AddRange(items.Cast<object>().ToArray());
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() : this(string.Empty, null, -1) { }

        public ImageComboBoxItem(object value) : this(Convert.ToString(value), value, -1) { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(object value, int imageIndex) : this(Convert.ToString(value), value, imageIndex) { }

        public ImageComboBoxItem(string description, int imageIndex) : this(description, description, imageIndex) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class ImageComboBoxItemCollection : EditorItemCollection<ImageComboBoxItem>
    {
        public ImageComboBoxItemCollection() { }

        /// <summary>
        /// As with the combo box items, the owner is ignored here. DevExpress keeps the owning
        /// repository item so that item learns of changes to the items.
        /// </summary>
        public ImageComboBoxItemCollection(object owner) { }

        public void Add(object value)
        {
            var item = value as ImageComboBoxItem;
            base.Add(item ?? new ImageComboBoxItem(value));
        }

        public void AddRange(object[] items)
        {
            BeginUpdate();
            try { foreach (var item in items) Add(item); }
            finally { EndUpdate(); }
        }

        /// <summary>Adds an item for each value of an enumeration.</summary>
        public void AddEnum(Type enumType)
        {
            BeginUpdate();
            try { foreach (var value in Enum.GetValues(enumType)) Add(new ImageComboBoxItem(value.ToString(), value, -1)); }
            finally { EndUpdate(); }
        }

        public void AddEnum<TEnum>()
        {
            AddEnum(typeof(TEnum));
        }

        public ImageComboBoxItem GetItem(object value)
        {
            return this.FirstOrDefault(item => Equals(item.Value, value) || (item.Value != null && value != null && item.Value.ToString() == value.ToString() && item.Value.GetType() == value.GetType()));
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() : this(null, string.Empty) { }

        public RadioGroupItem(object value, string description) : this(value, description, true) { }

        public RadioGroupItem(object value, string description, bool enabled)
        {
            Value = value;
            Description = description;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
                if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }

        public ListBoxItem(object value)
        {
            Value = value;
        }

        public ListBoxItem(object value, object tag) : this(value)
        {
            Tag = tag;
        }

        public object Value { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem() { ImageIndex = -1; }

        public ImageListBoxItem(object value) : base(value) { ImageIndex = -1; }

        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }

        public ImageListBoxItem(object value, string description, int imageIndex) : base(value)
        {
            Description = description;
            ImageIndex = imageIndex;
        }

        public int ImageIndex { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? base.ToString();
        }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        private CheckState checkState;
        internal event EventHandler CheckStateChanged;

        public CheckedListBoxItem() : this(null) { }

        public CheckedListBoxItem(object value) : this(value, false) { }

        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked) { }

        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }

        public CheckedListBoxItem(object value, CheckState checkState) : this(value, null, checkState) { }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true) { }

        public CheckedListBoxItem(object value, CheckState checkState, bool enabled) : this(value, null, checkState, enabled) { }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : base(value)
        {
            Description = description;
            this.checkState = checkState;
            Enabled = enabled;
        }

        public string Description { get; set; }
        public bool Enabled { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                var handler = CheckStateChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? base.ToString() : Description;
        }
    }

    public class ListBoxItemCollection : EditorItemCollection<object>
    {
    }

    public class ImageListBoxItemCollection : EditorItemCollection<object>
    {
        public void Add(object value, int imageIndex)
        {
            Add(new ImageListBoxItem(value, imageIndex));
        }
    }

    public class CheckedListBoxItemCollection : EditorItemCollection<CheckedListBoxItem>
    {
        public void Add(object value)
        {
            base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        }

        /// <summary>Adds values (each in an item of its own unless it is one).</summary>
        public void AddRange(object[] values)
        {
            if (values == null) return;
            base.AddRange(values.Select(value => value as CheckedListBoxItem ?? new CheckedListBoxItem(value)).ToArray());
        }

        public void Add(object value, bool isChecked)
        {
            Add(new CheckedListBoxItem(value, isChecked));
        }

        public void Add(object value, string description)
        {
            Add(new CheckedListBoxItem(value, description));
        }

        public void Add(object value, CheckState checkState, bool enabled)
        {
            Add(new CheckedListBoxItem(value, checkState, enabled));
        }

        public void Add(object value, string description, CheckState checkState, bool enabled)
        {
            Add(new CheckedListBoxItem(value, description, checkState, enabled));
        }

        public new CheckedListBoxItem this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        public CheckedListBoxItem this[object value]
        {
            get { return this.FirstOrDefault(item => Equals(item.Value, value)); }
        }

        protected override void OnItemAdded(CheckedListBoxItem item)
        {
            item.CheckStateChanged -= Item_CheckStateChanged;
            item.CheckStateChanged += Item_CheckStateChanged;
        }

        private void Item_CheckStateChanged(object sender, EventArgs e)
        {
            RaiseItemChanged(sender);
        }
    }

    /// <summary>A column of a LookUpEdit's drop-down: the field it shows and how.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty) { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20) { }

        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName, width) { }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default) { }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, ColumnSortOrder.None) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
        }

        /// <summary>
        /// The allowSort argument is ignored in this stub. In DevExpress this constructor stores it
        /// in the column's AllowSort property.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }

        public string GetDisplayText(object value)
        {
            return new FormatInfo { FormatType = FormatType, FormatString = FormatString }.GetDisplayText(value);
        }

        public override string ToString()
        {
            return FieldName;
        }
    }

    public class LookUpColumnInfoCollection : EditorItemCollection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName]
        {
            get { return this.FirstOrDefault(column => string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public LookUpColumnInfo CreateColumn()
        {
            return new LookUpColumnInfo();
        }

        public int VisibleCount
        {
            get { return this.Count(column => column.Visible); }
        }
    }
}
