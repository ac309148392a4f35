// Stand-in for DevExpress.XtraPivotGrid's drill-down data: the data source rows behind one pivot
// cell, as a bindable list whose columns are the grid's fields (named by their FieldName).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Each row keeps only its source row index and reads every value back through the owning
    /// source's getValue callback at each access, so nothing is stored per row; a lookup by name
    /// takes the first field with that FieldName, and an unknown name or a source built without a
    /// callback gives null. The bindable columns are one per distinct non-empty FieldName (the
    /// first such field wins) or, for the OLAP form, one per distinct column name, and those OLAP
    /// columns always give null because they carry no field.
    /// </summary>
    public class PivotDrillDownDataRow
    {
        private readonly PivotDrillDownDataSource owner;

        internal PivotDrillDownDataRow(PivotDrillDownDataSource owner, int listSourceRowIndex)
        {
            this.owner = owner;
            ListSourceRowIndex = listSourceRowIndex;
        }

        /// <summary>The index of the row in the grid's data source.</summary>
        public int ListSourceRowIndex { get; private set; }

        public object this[PivotGridField field]
        {
            get { return owner.Value(field, ListSourceRowIndex); }
        }

        public object this[string fieldName]
        {
            get
            {
                var field = owner.Fields.FirstOrDefault(f => f.FieldName == fieldName);
                return field == null ? null : owner.Value(field, ListSourceRowIndex);
            }
        }
    }

    public class PivotDrillDownDataSource : IList, ITypedList, IDisposable
    {
        private readonly List<PivotDrillDownDataRow> rows;
        private readonly Func<PivotGridField, int, object> getValue;
        private readonly PropertyDescriptorCollection properties;

        internal PivotDrillDownDataSource(IList<PivotGridField> fields, IEnumerable<int> sourceRows, Func<PivotGridField, int, object> getValue)
        {
            Fields = fields;
            this.getValue = getValue;
            rows = sourceRows.Select(i => new PivotDrillDownDataRow(this, i)).ToList();
            properties = new PropertyDescriptorCollection(fields.Where(f => !string.IsNullOrEmpty(f.FieldName))
                .GroupBy(f => f.FieldName).Select(g => (PropertyDescriptor)new FieldProperty(g.First())).ToArray());
        }

        /// <summary>An OLAP drill-down: the named columns and, with no cube reachable, no rows.</summary>
        internal PivotDrillDownDataSource(IEnumerable<string> columns)
        {
            Fields = new PivotGridField[0];
            rows = new List<PivotDrillDownDataRow>();
            properties = new PropertyDescriptorCollection(columns.Distinct().Select(c => (PropertyDescriptor)new FieldProperty(c)).ToArray());
        }

        internal IList<PivotGridField> Fields { get; private set; }

        internal object Value(PivotGridField field, int row)
        {
            return getValue == null ? null : getValue(field, row);
        }

        public int RowCount
        {
            get { return rows.Count; }
        }

        public PivotDrillDownDataRow this[int index]
        {
            get { return rows[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        public void Dispose() { }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return properties;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return string.Empty;
        }

        object IList.this[int index]
        {
            get { return rows[index]; }
            set { throw new NotSupportedException(); }
        }

        int ICollection.Count { get { return rows.Count; } }
        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return true; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        bool IList.Contains(object value) { return rows.Contains(value as PivotDrillDownDataRow); }
        int IList.IndexOf(object value) { return rows.IndexOf(value as PivotDrillDownDataRow); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }

        private class FieldProperty : PropertyDescriptor
        {
            private readonly PivotGridField pivotField;

            public FieldProperty(PivotGridField field) : base(field.FieldName, null)
            {
                pivotField = field;
            }

            public FieldProperty(string name) : base(name, null) { }

            public override string DisplayName
            {
                get { return pivotField == null ? Name : pivotField.DisplayCaption; }
            }

            public override object GetValue(object component)
            {
                var row = component as PivotDrillDownDataRow;
                return row == null || pivotField == null ? null : row[pivotField];
            }

            public override Type ComponentType { get { return typeof(PivotDrillDownDataRow); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { throw new NotSupportedException(); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
