/*
 * Wraps one DataColumn of a Table and adds field metadata used for validation: required, unique
 * and empty-allowed flags, a category, and a caption-based display name. Some settings live in the
 * DataColumn's ExtendedProperties (validation rule, read-only flag, emptiness test) and the rest
 * in fields of this wrapper. Rows obtain the column's ValidationRule. For unique columns that rule
 * is a combined delegate that checks for duplicates through a DataView sorted on this column and
 * then runs the custom rule. Equality and hashing use data type, field name, required flag and
 * owner, while sorting uses the display name.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// This type encapsulates a <see cref="DataColumn"/>.
    /// </summary>
    public class Column : IColumn, IEquatable<IColumn>, IComparable<IColumn>, IComparable
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(Column));
        /// <summary>
        /// Keys into DataColumn.ExtendedProperties, so values stored under them are read back from
        /// the DataColumn rather than from this wrapper.
        /// </summary>
        public const string VALIDATION_RULE = "ValidationRule";
        public const string IS_READ_ONLY = "IsReadOnly";
        public const string IS_EMPTY_DELEGATE = "IsEmpty";
        private readonly Table parentTable;
        private readonly DataColumn column;
        private bool isRequired;
        private bool isUnique;
        private bool allowEmpty;
        private string category;
        /// <summary>
        /// Set only while IsUnique is true: a view of current rows sorted on this column, used to
        /// count the rows that share a value.
        /// </summary>
        private DataView viewWithColumnAsKey;

        public Column(Table parentTable, DataColumn column) : this(parentTable, column, false)
        {
        }

        public Column(Table parentTable, DataColumn column, bool isRequired)
        {
            if (parentTable == null)
            {
                throw new ArgumentNullException("parentTable", "Parent table not be null.");
            }

            if (column == null)
            {
                throw new ArgumentNullException("column", "Column can not be null.");
            }

            // The DataColumn must belong to the parent's DataTable, so row lookups by FieldName
            // and the uniqueness view refer to the same table.
            if (!parentTable.DataTable.Equals(column.Table))
            {
                throw new ArgumentException("Column must be from the parent table.");
            }

            this.parentTable = parentTable;
            this.column = column;
            this.isRequired = isRequired;
            // New columns start in a category named after their table, are not unique and allow
            // empty values.
            category = parentTable.TableName;
            isUnique = false;
            allowEmpty = true;
            checkDefaultValue();
        }

        /// <summary>
        /// Optional extra emptiness test, read from ExtendedProperties on every access; null when
        /// none is stored.
        /// </summary>
        private Func<object, bool> isEmptyDelegate
        {
            get
            {
                if (column.ExtendedProperties[IS_EMPTY_DELEGATE] != null)
                {
                    return (Func<object, bool>) column.ExtendedProperties[IS_EMPTY_DELEGATE];
                }

                return null;
            }
        }

        #region IColumn Members

        public DataColumn DataColumn
        {
            get { return column; }
        }

        public ITable Owner
        {
            get { return parentTable; }
        }

        public string FieldName
        {
            get { return column.ColumnName; }
        }

        public string DisplayName
        {
            get { return column.Caption; }
            set { column.Caption = value; }
        }

        public Type DataType
        {
            get { return column.DataType; }
        }

        /// <summary>
        /// Gets a value indicating whether null value is allowed in the corresponding data field.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is nullable; otherwise, <c>false</c>.
        /// </value>
        public bool IsRequired
        {
            get { return isRequired; }
            set { isRequired = value; }
        }

        /// <summary>
        /// Get or set a value indicating whether the column allow empty field while validating.
        /// </summary>
        public bool AllowEmpty
        {
            get { return allowEmpty; }
            set { allowEmpty = value; }
        }

        public bool IsReadOnly
        {
            get
            {
                // A missing property means the column is not read-only.
                return (column.ExtendedProperties[IS_READ_ONLY] != null && (bool) column.ExtendedProperties[IS_READ_ONLY]);
            }
        }

        public bool IsUnique
        {
            get { return isUnique; }
            set
            {
                // Returning early when nothing changes keeps OnIsUniqueChanged from creating a
                // second view or disposing one that is already gone.
                if (value == IsUnique)
                {
                    return;
                }
                isUnique = value;
                OnIsUniqueChanged();
            }
        }

        private void OnIsUniqueChanged()
        {
            if (IsUnique)
            {
                // Uses an empty row filter and this column as the sort key over current rows only,
                // so FindRows can look up a value directly; a DataView follows later edits to its
                // table.
                viewWithColumnAsKey = new DataView(parentTable.DataTable, string.Empty, FieldName, DataViewRowState.CurrentRows);
            }
            else
            {
                viewWithColumnAsKey.Dispose();
                viewWithColumnAsKey = null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the category of the corresponding field.
        /// </summary>
        /// <value>The category.</value>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating the default value for the corresponding field.
        /// </summary>
        /// <returns>
        /// A object that contains the <see cref="P:System.Data.DataColumn.DefaultValue"/> value, or a <see cref="P:System.DBNull.Value"/> if the <see cref="P:System.Data.DataColumn.DefaultValue"/> was not previously set.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">The <see cref="P:System.Data.DataColumn.DataType"/> does not match the type of the value being set.
        ///   </exception><filterpriority>1</filterpriority>
        public object DefaultValue
        {
            get { return column.DefaultValue; }
            set
            {
                column.DefaultValue = value;
                // Re-checked after every assignment because the new default may be empty while
                // AllowEmpty is false.
                checkDefaultValue();
            }
        }        

        public RowValidationDelegate ValidationRule
        {
            get
            {
                //used to force a single validation execution in the scenario
                //where column is marked as unique and a custom validation
                //function has been specified
                if (!IsUnique)
                {                    
                    return getValidator();
                }
                else
                {
                    // For unique columns the returned delegate does the duplicate check and then
                    // calls the stored rule itself, so callers such as Row.validate get both from
                    // one call.
                    return new RowValidationDelegate(addIsUniqueRowValidator);
                }
            }
            set
            {
                // Stored in ExtendedProperties; getValidator reads it back each time
                // ValidationRule is read.
                column.ExtendedProperties[VALIDATION_RULE] = value;
            }
        }

        /// <summary>
        /// Checks in order: null, DBNull, a value whose ToString is empty, then the stored
        /// emptiness delegate. The delegate only sees values that passed the first three tests; for
        /// example, " " is not empty unless the delegate says so.
        /// </summary>
        public bool IsEmpty(object value)
        {
            if (value == null)
            {
                return true;
            }

            if (value == DBNull.Value)
            {
                return true;
            }

            if (string.IsNullOrEmpty(value.ToString()))
            {
                return true;
            }

            if (isEmptyDelegate != null)
            {
                return isEmptyDelegate(value);
            }

            return false;
        }

        #endregion

        #region IEquatable<IColumn> Members

        public bool Equals(IColumn obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Two columns are equal when data type, field name, required flag and owner all match;
            // display name, uniqueness and default value are ignored.
            return Equals(obj.DataType, DataType) && Equals(obj.FieldName, FieldName) && obj.IsRequired.Equals(isRequired) && Equals(obj.Owner, Owner);
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Accepts any IColumn implementation, not only Column.
            if (!typeof (IColumn).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }

            return Equals((IColumn) obj);
        }

        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            int result = DataType.GetHashCode();
            // Combines the same four values that Equals compares, multiplying by 397 between
            // steps, so equal columns hash alike.
            result = (result*397) ^ FieldName.GetHashCode();
            result = (result*397) ^ isRequired.GetHashCode();
            result = (result*397) ^ Owner.GetHashCode();
            return result;
            // ReSharper restore NonReadonlyFieldInGetHashCode
        }

        public static bool operator ==(Column left, Column right)
        {
            // object.Equals handles null on either side and then calls the virtual Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Column left, Column right)
        {
            return !Equals(left, right);
        }

        #region IComparable<IColumn> Members

        public int CompareTo(object obj)
        {
            // Null fails the type test, so it also throws ArgumentException.
            if (obj is IColumn)
            {
                return CompareTo(obj as IColumn);
            }

            throw new ArgumentException("Object must be IColumn.");
        }

        public int CompareTo(IColumn other)
        {
            // Orders by DisplayName, the DataColumn caption, using culture-sensitive string
            // comparison.
            return DisplayName.CompareTo(other.DisplayName);
        }

        #endregion

        public override string ToString()
        {
            return DisplayName;
        }

        private void checkDefaultValue()
        {
            // Only logs a warning; the default value is kept as set.
            if (!AllowEmpty && IsEmpty(DefaultValue))
            {
                var info = String.Format(@"{0}: '{1}'-'{2}' is not allowed to be empty, but default value is empty.", "{AEB7E976-30F3-42f9-8F7B-B742861AB78D}", Owner.TableName, DisplayName);
                logger.Warn(info);
            }
        }

        private bool checkIsUnique(object value)
        {
            // FindRows uses the view's sort key, which is this column. The row being validated is
            // itself in the view, so a count of 1 means the value is unique and 2 or more means a
            // duplicate; for example, value 7 in two current rows gives Length 2 and returns true.
            DataRowView[] result = viewWithColumnAsKey.FindRows(value);
            return result.Length > 1;
        }

        private void addIsUniqueRowValidator(IRow row, IColumn column, ValidationResults results)
        {
            object columnValue = row[column];

            //don't validate uniqueness for empty values   
            if (!column.AllowEmpty || !column.IsEmpty(columnValue))
            {
                // The cast requires the passed column to be a Column with IsUnique true; otherwise
                // its view is null.
                if (((Column)column).checkIsUnique(row[column]))
                {
                    string format = string.Format("Can not have duplicates");
                    var result = new ValidationResult(format, row, column.FieldName, string.Empty, null);
                    results.AddResult(result);
                }
            }

            //now invoke the column level validator function if one has been specified
            RowValidationDelegate validationRule = getValidator();

            if (validationRule != null)
            {
                validationRule(row, column, results);
            }
        }

        private RowValidationDelegate getValidator()
        {
            RowValidationDelegate validationRule = null;

            // Returns null when no rule is stored, which callers treat as no custom validation.
            if (column.ExtendedProperties[VALIDATION_RULE] != null)
            {
                validationRule = (RowValidationDelegate)column.ExtendedProperties[VALIDATION_RULE];
            }

            return validationRule;
        }
    }
}
