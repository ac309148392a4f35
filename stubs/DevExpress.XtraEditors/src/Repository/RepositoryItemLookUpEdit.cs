// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase and
// RepositoryItemLookUpEdit: a drop-down list of the rows of a data source (a DataTable, a
// BindingSource, a list of objects); the editor's value is a row's ValueMember field and its text
// the row's DisplayMember field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;

        public RepositoryItemLookUpEditBase()
        {
            DropDownRows = 7;
            TextEditStyle = TextEditStyles.Standard;
            NullText = "[EditValue is null]";
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public int DropDownRows { get; set; }

        public int PopupWidth { get; set; }

        public bool ImmediatePopup { get; set; }

        public bool CaseSensitiveSearch { get; set; }

        public BestFitMode BestFitMode { get; set; }

        public SearchMode SearchMode { get; set; }

        public HighlightStyle HighlightedItemStyle { get; set; }

        public event ProcessNewValueEventHandler ProcessNewValue;
        public event EventHandler DataSourceChanged;

        protected internal virtual void RaiseProcessNewValue(ProcessNewValueEventArgs e)
        {
            var handler = ProcessNewValue;
            if (handler != null) handler(OwnerEdit, e);
        }

        protected virtual void OnDataSourceChanged()
        {
            var handler = DataSourceChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            OnPropertiesChanged();
        }

        // ---- reading the data source ----

        /// <summary>The rows of the data source, in order.</summary>
        public IList GetRows()
        {
            var list = ListBindingHelper.GetList(dataSource);
            if (list == null) return new object[0];
            var rows = list as IList;
            if (rows != null) return rows;
            var enumerable = list as IEnumerable;
            return enumerable != null ? enumerable.Cast<object>().ToList() : (IList)new[] { list };
        }

        /// <summary>A field of a row: the row itself for an empty name.</summary>
        public object GetRowValue(object row, string fieldName)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(fieldName)) return row;
            var property = ListBindingHelper.GetListItemProperties(dataSource).Find(fieldName, true) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (property == null) return null;
            try { return property.GetValue(row); }
            catch (ArgumentException) { return TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row); }
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var rows = GetRows();
            return rowIndex >= 0 && rowIndex < rows.Count ? GetRowValue(rows[rowIndex], fieldName) : null;
        }

        public object GetDataSourceValue(LookUpColumnInfo column, int rowIndex)
        {
            return GetDataSourceValue(column == null ? null : column.FieldName, rowIndex);
        }

        /// <summary>The index of the first row whose field equals the value, or -1.</summary>
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            var rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
                if (ValuesEqual(GetRowValue(rows[i], fieldName), value)) return i;
            return -1;
        }

        public int GetDataSourceRowIndex(LookUpColumnInfo column, object value)
        {
            return GetDataSourceRowIndex(column == null ? null : column.FieldName, value);
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = GetDataSourceRowIndex(ValueMember, keyValue);
            return index < 0 ? null : GetRows()[index];
        }

        /// <summary>The key of the row whose display text is the given text (case as CaseSensitiveSearch says), or null.</summary>
        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in GetRows())
            {
                var text = Convert.ToString(GetRowValue(row, DisplayMember));
                if (string.Equals(text, displayText, CaseSensitiveSearch ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase))
                    return GetRowValue(row, ValueMember);
            }
            return null;
        }

        public string GetDataSourceDisplayName()
        {
            return dataSource == null ? string.Empty : ListBindingHelper.GetListName(dataSource, null);
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is IConvertible && b is IConvertible && a.GetType() != b.GetType())
            {
                try { return Equals(a, Convert.ChangeType(b, a.GetType())); }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return false; }
            }
            return false;
        }

        protected override string GetFormattedText(FormatInfo format, object editValue)
        {
            if (IsNullValue(editValue)) return NullText;
            if (dataSource == null) return base.GetFormattedText(format, editValue);
            var row = GetDataSourceRowByKeyValue(editValue);
            if (row == null) return string.Empty;
            return format.GetDisplayText(GetRowValue(row, DisplayMember));
        }

        /// <summary>
        /// The body is empty in this stub, so a call changes nothing. In DevExpress, this method
        /// makes the item finish its initialization right away instead of waiting for the editor to
        /// do it.
        /// </summary>
        public virtual void ForceInitialize() { }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEditBase;
                if (source == null) return;
                dataSource = source.DataSource;
                DisplayMember = source.DisplayMember;
                ValueMember = source.ValueMember;
                DropDownRows = source.DropDownRows;
                PopupWidth = source.PopupWidth;
                SearchMode = source.SearchMode;
                ProcessNewValue = source.ProcessNewValue;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            ShowHeader = true;
            ShowFooter = true;
            ShowLines = true;
            AutoSearchColumnIndex = 0;
        }

        public override string EditorTypeName
        {
            get { return "LookUpEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookUpColumnInfoCollection Columns
        {
            get { return columns; }
        }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowLines { get; set; }

        public int AutoSearchColumnIndex { get; set; }

        /// <summary>The index of the visible column the drop-down's rows are sorted by; -1 keeps the data source's order.</summary>
        public int SortColumnIndex { get; set; } = -1;

        /// <summary>Fills Columns with one column for each field of the data source.</summary>
        public virtual void PopulateColumns()
        {
            columns.BeginUpdate();
            try
            {
                columns.Clear();
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(DataSource))
                {
                    if (!property.IsBrowsable) continue;
                    columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
                }
            }
            finally { columns.EndUpdate(); }
        }

        /// <summary>The columns the drop-down shows: the visible ones, or the display field alone.</summary>
        public IList<LookUpColumnInfo> GetVisibleColumns()
        {
            var visible = columns.Where(column => column.Visible).ToList();
            if (visible.Count == 0) visible.Add(new LookUpColumnInfo(DisplayMember, DisplayMember));
            return visible;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEdit;
                if (source == null) return;
                columns.Assign(source.Columns);
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
                ShowLines = source.ShowLines;
                SortColumnIndex = source.SortColumnIndex;
            }
            finally { EndUpdate(); }
        }
    }
}
