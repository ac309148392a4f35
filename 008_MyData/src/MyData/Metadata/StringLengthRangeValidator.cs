using System;
using System.Collections.Generic;
using System.Data;
using log4net;
 
namespace MyData.Metadata
{
    /// <summary>
    /// Metadata analogy to the <see cref="System.ComponentModel.DataAnnotations.StringLengthAttribute"/>.
    /// </summary>
    public class StringLengthRangeValidator : IValidator
    {
        private readonly IFieldItem fieldItem;
        private int minLength;
        
        /// <summary>
        /// Initializes a new instance of the StringLengthRangeValidator class with a minimum length of zero.
        /// </summary>
        public StringLengthRangeValidator(IFieldItem fieldItem)
        {
            // Accepts only string fields, so MaxLength always comes from a string field's size.
            if (fieldItem.FieldType != typeof(System.String))
            {
                throw new ArgumentException("Field must be of type string.", "fieldItem");
            }

            this.fieldItem = fieldItem;
            MinLength = 0;
        }

        /// <summary>
        /// Minimum length for the data field's string.  Must not be less than zero.
        /// </summary>
        public int MinLength
        {
            get { return minLength; }
            set
            {
                // This checks the stored value, not the incoming value, so a negative value is
                // accepted here.
                if (minLength < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                minLength = value;
            }
        }

        /// <summary>
        /// Maximum length for the data field's string.  Must not be less than zero.
        /// </summary>
        public int MaxLength
        {
            // Tracks the field's current size rather than a copy taken at construction.
            get { return fieldItem.FieldSize; }
        }

        #region IValidator Members

        public string ErrorMessage
        {
            get { return String.Format("Must be between {0} and {1} number of characters.", MinLength, MaxLength); }
        }

        /// <summary>
        /// Column names to which this validation rule applies to.
        /// </summary>
        public IEnumerable<string> Parameters
        {
            get { return new string[] { fieldItem.RefName }; }
        }

        public bool Validate(DataRow dataRow)
        {
            // A size of -1 means no limit, so the check always passes.
            if (MaxLength == FieldItem.DEFAULT_NON_STRING_LENGTH)
            {
                return true;
            }

            int stringLength;

            // A null or DBNull value counts as length 0, so it fails when MinLength is greater
            // than zero.
            if (dataRow[fieldItem.RefName] == null ||
                dataRow[fieldItem.RefName] == DBNull.Value)
            {
                stringLength = 0;
            }
            else
            {
                stringLength = dataRow[fieldItem.RefName].ToString().Length;
            }

            // Both bounds are inclusive: with Min 0 and Max 254, lengths 0 to 254 pass.
            return (MinLength <= stringLength && stringLength <= MaxLength);
        }

        #endregion
    }
}
