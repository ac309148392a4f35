using Cysalix.Common.Util;
using System;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Links one source column to one target column of a compatible data type. Instances are built
    /// only inside this assembly, and the constructor rejects any pair that fails its checks.
    /// </summary>
    public class ColumnMapping : IEquatable<ColumnMapping>
    {
        private const bool DEFAULT_TRANSFORM_EMPTY = false;
        private readonly IColumn sourceColumn;
        private readonly IColumn targetColumn;

        internal ColumnMapping(IColumn sourceColumn , IColumn targetColumn)
        {
            if (sourceColumn == null)
            {
                throw new ArgumentNullException("sourceColumn");
            }

            if (targetColumn == null)
            {
                throw new ArgumentNullException("targetColumn");
            }

            // A column cannot feed itself, because the copy would read and write the same field.
            if (sourceColumn.Equals(targetColumn))
            {
                throw new ArgumentException("Source and target column are the same." , "sourceColumn");
            }

            // Incompatible types are refused here rather than at transfer time, so a mapping that
            // exists can always be converted.
            if (!DataConverter.CanConvert(sourceColumn.DataType , targetColumn.DataType))
            {
                throw new ArgumentException(string.Format("Can not convert from '{0}' to '{1}'" ,
                                                          sourceColumn.DataType , targetColumn.DataType));
            }

            // The source column must already belong to its table, because data cannot be read from
            // a column that does not exist.
            if (!sourceColumn.Owner.ContainsColumn(sourceColumn))
            {
                string msg = string.Format("Source column is invalid. The owner '{0}' does not contain '{1}' column." ,
                                           sourceColumn.Owner.TableName , sourceColumn.FieldName);
                throw new ArgumentException(msg , "sourceColumn");
            }

            // A target column missing from its table is accepted only when the owner allows
            // creating columns, presumably so it can be created before the transfer.
            if (!targetColumn.Owner.ContainsColumn(targetColumn) && !targetColumn.Owner.AllowCreateColumn)
            {
                string msg = string.Format("Target column is invalid. The owner '{0}' does not contain '{1}' column." ,
                                           targetColumn.Owner.TableName , targetColumn.FieldName);
                throw new ArgumentException(msg , "targetColumn");
            }

            this.sourceColumn = sourceColumn;
            this.targetColumn = targetColumn;
            // Empty values are not transformed unless a caller sets this after construction.
            TransformEmpty = DEFAULT_TRANSFORM_EMPTY;
        }

        /// <summary>Gets the source column.</summary>
        /// <value>The source.</value>
        public IColumn SourceColumn
        {
            get { return sourceColumn; }
        }


        /// <summary>Gets the target column.</summary>
        /// <value>The target column.</value>
        public IColumn TargetColumn
        {
            get { return targetColumn; }
        }

        /// <summary>
        /// Only stored here; the shown code never reads it.
        /// </summary>
        public bool TransformEmpty { get; set; }

        /// <summary>Determines whether the source and target columns have different data types.</summary>
        /// <returns> <see langword="true" /> if a type conversion is required; otherwise, <see langword="false" />. </returns>
        public bool RequireTypeConversion
        {
            // Compares types only. For example, string to int is true and int to int is false,
            // even when column names differ.
            get { return sourceColumn.DataType != targetColumn.DataType; }
        }
        #region IEquatable<ColumnMapping>

        /// <summary>
        ///   Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other"> An object to compare with this object. </param>
        /// <returns> true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false. </returns>
        public bool Equals(ColumnMapping other)
        {
            if (ReferenceEquals(null , other))
            {
                return false;
            }
            if (ReferenceEquals(this , other))
            {
                return true;
            }

            // Identity is the column pair alone, so TransformEmpty has no effect on equality or
            // hashing.
            return Equals(other.sourceColumn , sourceColumn) && Equals(other.targetColumn , targetColumn);
        }

        /// <summary>Overrides the <see cref = "M:System.Object.Equals" /> method.</summary>
        /// <returns> <see langword="true" /> if the specified <see cref = "T:System.Object" /> is equal to the current <see cref = "T:System.Object" />; otherwise, <see langword="false" />. </returns>
        /// <param name="obj">The <see cref = "T:System.Object" /> to compare with the current <see cref = "T:System.Object" />. </param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null , obj))
            {
                return false;
            }
            if (ReferenceEquals(this , obj))
            {
                return true;
            }
            // An exact type match is required, so an instance of a derived class never equals a
            // ColumnMapping.
            if (obj.GetType() != typeof (ColumnMapping))
            {
                return false;
            }
            return Equals((ColumnMapping) obj);
        }

        /// <summary>Overrides the <see cref = "M:System.Object.GetHashCode" /> method.</summary>
        /// <returns> A hash code for the current <see cref = "T:System.Object" />. </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The constructor rejects null columns, so the null branches only guard against
                // default construction. Multiplying by 397 makes the hash depend on order, so
                // (A,B) and (B,A) usually hash differently.
                return ((sourceColumn != null ? sourceColumn.GetHashCode() : 0)*397) ^
                       (targetColumn != null ? targetColumn.GetHashCode() : 0);
            }
        }

        #endregion IEquatable<ColumnMapping>

        public static bool operator ==(ColumnMapping left , ColumnMapping right)
        {
            return Equals(left , right);
        }

        public static bool operator !=(ColumnMapping left , ColumnMapping right)
        {
            return !Equals(left , right);
        }
    }
}
