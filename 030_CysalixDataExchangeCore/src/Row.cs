/*
 * Wraps one DataRow of a Table and reads, writes and validates its fields through IColumn objects,
 * mapping DBNull to null in both directions. Every field access first checks that the owner table
 * contains the column. Property-change notifications can be suppressed, and BeginEdit and EndEdit
 * turn them off and on around an edit of the underlying row. Validation runs each column's
 * ValidationRule and then the column's empty check.
 */
using System;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    public class Row : IRow
    {
        private readonly Table owner;
        private readonly System.Data.DataRow row;

        public Row(Table owner, System.Data.DataRow row)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner", "Owner can not be null.");
            }

            if (row == null)
            {
                throw new ArgumentNullException("row", "Row can not be null.");
            }

            // The DataRow must belong to the owner's DataTable, so FieldName lookups match the
            // owner's columns.
            if (!row.Table.Equals(owner.DataTable))
            {
                throw new ArgumentException("Invalid owner.");
            }

            this.owner = owner;
            this.row = row;
            PropertyChangedEnabled = true;
        }

        public System.Data.DataRow DataRow
        {
            get { return row; }
        }

        public bool PropertyChangedEnabled { get; set; }

        internal void FirePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // Suppressed between BeginEdit and EndEdit, or whenever a caller sets
            // PropertyChangedEnabled to false.
            if (!PropertyChangedEnabled)
            {
                return;
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new SimplePropertyChangedEventArgs<object>(propertyName, oldValue, newValue));
            }
        }

        #region IRow Members

        public ITable Owner
        {
            get { return owner; }
        }

        public object this[IColumn field]
        {
            get { return GetValue(field); }
            set { SetValue(field, value); }
        }

        public DataType GetValue<DataType>(IColumn field)
        {
            guardInvalidField(field);

            object value = GetValue(field);

            return DataConverter.ConvertData<object, DataType>(value);
        }

        public object GetValue(IColumn field)
        {
            guardInvalidField(field);

            object value = row[field.FieldName];

            // Callers see null rather than DBNull for missing values.
            if (value == DBNull.Value)
            {
                value = null;
            }
            
            return value;
        }

        public void SetValue(IColumn field, object value)
        {
            guardInvalidField(field);
            if (value == null)
            {
                // Null is stored as DBNull, the DataRow's representation of a missing value.
                row[field.FieldName] = DBNull.Value;
                return;
            }
            row[field.FieldName] = value;
        }

        public event EventHandler<SimplePropertyChangedEventArgs<object>> PropertyChanged;

        public void BeginEdit()
        {
            row.BeginEdit();
            // Notifications stay off until EndEdit.
            PropertyChangedEnabled = false;
        }

        public void EndEdit()
        {
            // Re-enabled before the DataRow commits, so FirePropertyChanged calls made during the
            // commit still go out.
            PropertyChangedEnabled = true;
            row.EndEdit();
        }

        public bool IsValid
        {
            // Runs a full validation of all columns on every read.
            get { return Validate().IsValid; }
        }

        public ValidationResults Validate()
        {
            var results = new ValidationResults();

            foreach (IColumn field in Owner.Columns)
            {
                validate(field, results);
            }

            return results;
        }

        public ValidationResults Validate(IColumn field)
        {
            var results = new ValidationResults();
            validate(field, results);
            return results;
        }

        #endregion


        private void validate(IColumn field, ValidationResults results)
        {
            guardInvalidField(field);

            //column level validator function, if one exists
            RowValidationDelegate featureValidation = field.ValidationRule;

            if (featureValidation != null)
            {
                // For unique columns this single call also performs the duplicate check.
                featureValidation(this, field, results);
            }

            if (!field.AllowEmpty)
            {
                // This check tests only for null and empty text, without the column's IsEmpty
                // delegate; for example, a DBNull value reads as null and adds "Can not be empty".
                if (this[field] == null || string.IsNullOrEmpty(this[field].ToString()))
                {
                    var result = new ValidationResult("Can not be empty", this, field.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }
        }
        
        private void guardInvalidField(IColumn field)
        {
            // A column of any other table raises ArgumentOutOfRangeException.
            if (!Owner.ContainsColumn(field))
            {
                throw new ArgumentOutOfRangeException("field", string.Format("Owner does not contain '{0}' column", field.DisplayName));
            }
        }
    }
}
