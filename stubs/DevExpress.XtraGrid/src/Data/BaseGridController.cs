// Stand-in for DevExpress.Data.BaseGridController (the grid's data controller): the list a view
// shows, read from its data source (DataTable, DataView, DataSet member or first table, BindingSource, IList,
// IListSource, XPO collections, other enumerables), the fields of its rows, their values, the
// rows' error texts, and the events of the list (ListChanged) and of the view's refresh
// (Refreshed). It lives with the grid because only the grid views use it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Data
{
    /// <summary>The control a data controller's client is shown in.</summary>
    public interface IDataControllerValidationSupport
    {
        Control BoundControl { get; }
    }

    public class BaseGridController
    {
        private readonly ColumnView view;
        private IList list = new ArrayList();
        private IBindingList bindingList;
        private IBindingList firstTable;
        private PropertyDescriptorCollection properties = PropertyDescriptorCollection.Empty;

        internal BaseGridController(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The view this controller serves.</summary>
        public object CurrentClient
        {
            get { return view; }
        }

        public IDataControllerValidationSupport ValidationClient
        {
            get { return view; }
        }

        /// <summary>Raised when the list reports a change of its rows.</summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>Raised after the view has read its rows again.</summary>
        public event EventHandler Refreshed;

        internal IList List
        {
            get { return list; }
        }

        internal PropertyDescriptorCollection Properties
        {
            get { return properties; }
        }

        internal int ListCount
        {
            get { return list.Count; }
        }

        internal void SetDataSource(object dataSource, string dataMember)
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            list = ResolveList(dataSource, dataMember ?? string.Empty);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            ShowFirstTable();
            ReadProperties();
        }

        /// <summary>A DataSet without a member, bound directly or through a BindingSource (whose list is set later), shows its first table.</summary>
        private void ShowFirstTable()
        {
            if (firstTable != null) firstTable.ListChanged -= OnListChanged;
            var source = list as BindingSource;
            var manager = (source != null ? source.List : list) as DataViewManager;
            firstTable = manager != null && manager.DataSet.Tables.Count > 0 ? manager.DataSet.Tables[0].DefaultView : null;
            if (manager != null) list = (IList)firstTable ?? new ArrayList();
            if (firstTable != null) firstTable.ListChanged += OnListChanged;
        }

        private static IList ResolveList(object dataSource, string dataMember)
        {
            if (dataSource == null) return new ArrayList();
            object resolved;
            try
            {
                resolved = ListBindingHelper.GetList(dataSource, dataMember);
            }
            catch (ArgumentException)
            {
                resolved = ListBindingHelper.GetList(dataSource);
            }
            var result = resolved as IList;
            if (result != null) return result;
            var items = new ArrayList();
            var enumerable = resolved as IEnumerable;
            if (enumerable != null && !(resolved is string))
            {
                foreach (object item in enumerable) items.Add(item);
            }
            else if (resolved != null)
            {
                items.Add(resolved);
            }
            return items;
        }

        private void ReadProperties()
        {
            properties = ListBindingHelper.GetListItemProperties(list) ?? PropertyDescriptorCollection.Empty;
            if (properties.Count == 0 && list.Count > 0 && list[0] != null)
                properties = TypeDescriptor.GetProperties(list[0]);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (sender == bindingList && e.ListChangedType == ListChangedType.Reset)
            {
                list = (IList)bindingList;
                ShowFirstTable();
                ReadProperties();
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                ReadProperties();
            }
            var handler = ListChanged;
            if (handler != null) handler(this, e);
            view.OnListChanged(e);
        }

        internal void RaiseRefreshed()
        {
            var handler = Refreshed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        internal object GetListRow(int listIndex)
        {
            return listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;
        }

        internal PropertyDescriptor FindProperty(string name, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return properties.Find(name, ignoreCase);
        }

        /// <summary>Whether some field of the rows is reached through the given path and a dot.</summary>
        internal bool IsPathPrefix(string path)
        {
            string prefix = path + ".";
            foreach (PropertyDescriptor pd in properties)
                if (pd.Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        internal Type GetFieldType(string fieldName)
        {
            var pd = FindProperty(fieldName, false) ?? FindProperty(fieldName, true);
            if (pd != null) return pd.PropertyType;
            if (list.Count > 0)
            {
                object value = GetValue(0, fieldName);
                if (value != null) return value.GetType();
            }
            return null;
        }

        /// <summary>A field's value in a row of the list, through the list's fields or along a path of members.</summary>
        internal object GetValue(int listIndex, string fieldName)
        {
            object row = GetListRow(listIndex);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var pd = FindProperty(fieldName, false) ?? FindProperty(fieldName, true);
            object value;
            if (pd != null)
            {
                value = pd.GetValue(row);
            }
            else
            {
                value = row;
                foreach (string part in fieldName.Split('.'))
                {
                    if (value == null || value is DBNull) return null;
                    if (part == "This") continue;
                    var member = TypeDescriptor.GetProperties(value).Find(part, true);
                    if (member == null) return null;
                    value = member.GetValue(value);
                }
            }
            return value is DBNull ? null : value;
        }

        internal void SetValue(int listIndex, string fieldName, object value)
        {
            object row = GetListRow(listIndex);
            var pd = FindProperty(fieldName, false) ?? FindProperty(fieldName, true);
            if (row == null || pd == null || pd.IsReadOnly) return;
            pd.SetValue(row, ConvertTo(value, pd.PropertyType));
            var rowView = row as DataRowView;
            if (rowView != null && rowView.IsEdit) rowView.EndEdit();
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) return DBNull.Value;
                return value;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value) || target == typeof(object)) return value;
            if (target.IsEnum) return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            try
            {
                var converter = TypeDescriptor.GetConverter(target);
                if (value is string && converter.CanConvertFrom(typeof(string))) return converter.ConvertFromString((string)value);
                return Convert.ChangeType(value, target);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>The error text of a row, or of one of its cells (a column handle of -1 asks for the row's).</summary>
        public string GetErrorText(int rowHandle, int columnHandle)
        {
            object row = view.GetRow(rowHandle);
            var info = row as IDataErrorInfo;
            if (info == null)
            {
                var dataRow = row as DataRow;
                if (dataRow == null) return string.Empty;
                if (columnHandle < 0) return dataRow.RowError;
                var column = view.GetColumnByHandle(columnHandle);
                return column != null && dataRow.Table.Columns.Contains(column.FieldName)
                    ? dataRow.GetColumnError(column.FieldName) : string.Empty;
            }
            if (columnHandle < 0) return info.Error ?? string.Empty;
            var gridColumn = view.GetColumnByHandle(columnHandle);
            if (gridColumn == null || string.IsNullOrEmpty(gridColumn.FieldName)) return string.Empty;
            return info[gridColumn.FieldName] ?? string.Empty;
        }
    }
}
