/*
 * Describes one field of data metadata. Name, type, size and the primary, unique and auto flags
 * are fixed by the constructor, while description, help text, source, default value, combo box
 * collection and the internal, persistent, read-only, SPI and contact flags change only through
 * Set methods, each of which stores the value and then raises its matching event. The constructor
 * rejects a missing name or type and normalizes the size through guardFieldSize, logging any size
 * it replaces.
 */
using System;
using Cysalix.Common.Util;
using log4net;
using Cysalix.Data.ComboBox.Data;
using PostSharp.Aspects;
using PostSharp.Extensibility;
namespace MyData.Metadata
{
    /// <summary>
    /// FieldItem : IFieldItem
    /// </summary>
    public class FieldItem : IMutableFieldItem
    {
        static readonly ILog logger = LogManager.GetLogger(typeof (FieldItem));
        /// <summary>
        /// Size stored for every non-string field; guardFieldSize forces it whatever length is
        /// requested.
        /// </summary>
        public const int DEFAULT_NON_STRING_LENGTH = -1;
        /// <summary>
        /// Size used for a string field when a negative length is requested.
        /// </summary>
        public const int DEFAULT_STRING_LENGTH = 254;

        private readonly string refName;
        private readonly Type fieldType;
        private readonly int fieldSize;

        private readonly bool isPrimary;
        private readonly bool isUnique;
        private readonly bool isAuto;
        private bool isInternal;
        private bool readOnly;
        private bool isPersistent; 
        private bool isSpiField;
        private bool isContactField;

        private string description;
        private string helpString;
        private string fieldSource;

        private object defaultValue;
        private ComboBoxCollectionIdentifier comboBoxCollectionIdentifier;

        #region fieldItem construction

        #region Constructors
        /// <summary>
        /// Optional parameters default to a persistent, internal, non-key field with no default
        /// value; for a string field the default size of -1 is negative, so it becomes 254 unless a
        /// size is given.
        /// </summary>
        public FieldItem( string refName,
                          Type fieldType,
                          bool isPersistent = true,
                          Object defaultValue = null,
                          int fieldSize = DEFAULT_NON_STRING_LENGTH,
                          bool isPrimary = false,
                          bool isUnique = false,
                          bool isAuto = false,
                          bool isInternal = true)
        {
            // A null or empty name is rejected because RefName serves as the column name when rows
            // are read or marked with errors.
            if (string.IsNullOrEmpty(refName))
            {
                throw new ArgumentException("Reference can not be empty.", "refName");
            }

            if (fieldType == null)
            {
                throw new ArgumentException("Field must have a defined type.", "fieldType");
            }

            this.refName = refName;
            this.fieldType = fieldType;
            this.isPersistent = isPersistent;
            this.defaultValue = defaultValue;
            // Runs after fieldType and refName are assigned because guardFieldSize reads FieldType
            // and its logging reads RefName.
            this.fieldSize = guardFieldSize(fieldSize);
            this.isPrimary = isPrimary;
            this.isUnique = isUnique;
            this.isAuto = isAuto;
            this.isInternal = isInternal;

            // Starts with the invalid identifier, so IsComboBoxField is false until
            // SetComboBoxCollectionIdentifier stores another one.
            comboBoxCollectionIdentifier = ComboBoxCollectionIdentifier.InvalidCollectionIdentifier;
        }
        #endregion

        #region IMutableFieldItem Members

        /// <summary>
        /// Each event fires from its Set method with null event arguments, even when the new value
        /// equals the old one.
        /// </summary>
        public event EventHandler ComboBoxCollectionIdentifierChanged;
        public event EventHandler DescriptionChanged;
        public event EventHandler HelpStringChanged;
        public event EventHandler FieldSourceChanged;
        public event EventHandler DefaultValueChanged;
        public event EventHandler IsInternalChanged;
        public event EventHandler IsPersistentChanged;
        public event EventHandler ReadOnlyChanged;
        public event EventHandler IsSpiFieldChanged;
        public event EventHandler IsContactFieldChanged;

        #endregion

        #region IFieldItem Members
        public string RefName
        {
            get { return refName; }
        }

        public string Description
        {
            get { return description; }
        }

        public string HelpString
        {
            get { return helpString; }
        }

        public string FieldSource
        {
            get { return fieldSource; }
        }

        public Type FieldType
        {
            get { return fieldType; }
        }

        public Object DefaultValue
        {
            get { return defaultValue; }
        }

        public int FieldSize
        {
            get { return fieldSize; }
        }

        public bool IsPersistent
        {
            get { return isPersistent; }
        }

        public bool IsPrimary
        {
            get { return isPrimary; }
        }

        public bool IsUnique
        {
            get { return isUnique; }
        }

        public bool IsAuto
        {
            get { return isAuto; }
        }

        public bool IsInternal
        {
            get { return isInternal; }
        }

        public bool IsReadOnly
        {
            get { return readOnly; }
        }

        public bool IsSpiField
        {
            get { return isSpiField; }
        }

        public bool IsContactField
        {
            get { return isContactField; }
        }

        public ComboBoxCollectionIdentifier ComboBoxCollectionIdentifier
        {
            get { return comboBoxCollectionIdentifier; }
        }

        public bool IsComboBoxField
        {
            // A field counts as a combo box field whenever a collection identifier other than the
            // invalid one has been set.
            get { return ComboBoxCollectionIdentifier != ComboBoxCollectionIdentifier.InvalidCollectionIdentifier; }
        }

        public bool IsSPIEditField
        {
            // Uses the same test as IsComboBoxField, so both properties always agree.
            get { return ComboBoxCollectionIdentifier != ComboBoxCollectionIdentifier.InvalidCollectionIdentifier; }
        }

        public void SetComboBoxCollectionIdentifier(ComboBoxCollectionIdentifier identifier)
        {
            comboBoxCollectionIdentifier = identifier;

            // Raised only when at least one handler is attached; the value is stored either way.
            if (ComboBoxCollectionIdentifierChanged != null)
            {
                ComboBoxCollectionIdentifierChanged(this, null);
            }
        }
        public void SetDescription(string value)
        {
            description = value;

            if (DescriptionChanged != null)
            {
                DescriptionChanged(this, null);
            }
        }

        public void SetHelpString(string value)
        {
            helpString = value;

            if (HelpStringChanged != null)
            {
                HelpStringChanged(this, null);
            }
        }

        public void SetFieldSource(string value)
        {
            fieldSource = value;

            if (FieldSourceChanged != null)
            {
                FieldSourceChanged(this, null);
            }
        }

        public void SetDefaultValue(object value)
        {
            defaultValue = value;

            if (DefaultValueChanged != null)
            {
                DefaultValueChanged(this, null);
            }
        }

        public void SetIsInternal(bool value)
        {
            isInternal = value;

            if (IsInternalChanged != null)
            {
                IsInternalChanged(this, null);
            }
        }

        public void SetIsPersistent(bool value)
        {
            isPersistent = value;

            if (IsPersistentChanged != null)
            {
                IsPersistentChanged(this, null);
            }
        }

        public void SetIsReadOnly(bool isReadonly)
        {
            // Stored in readOnly and read back through IsReadOnly.
            readOnly = isReadonly;

            if (ReadOnlyChanged != null)
            {
                ReadOnlyChanged(this, null);
            }
        }

        public void SetIsSpiField(bool value)
        {
            isSpiField = value;

            if (IsSpiFieldChanged != null)
            {
                IsSpiFieldChanged(this, null);
            }
        }

        public void SetIsContactField(bool value)
        {
            isContactField = value;

            if (IsContactFieldChanged != null)
            {
                IsContactFieldChanged(this, null);
            }
        }
        #endregion

        #region Private Helpers
        /// <summary>
        /// Returns the size to store: -1 for any non-string type, 254 for a negative string length,
        /// otherwise the length unchanged. For example typeof(int) with 10 logs a warning and gives
        /// -1, a string with -5 gives 254, and a string with 0 keeps 0.
        /// </summary>
        private int guardFieldSize(int length)
        {
            if (FieldType != typeof (string))
            {
                if (length != DEFAULT_NON_STRING_LENGTH)
                {
                    logInvalidFieldSize(length, DEFAULT_NON_STRING_LENGTH);
                }

                return DEFAULT_NON_STRING_LENGTH;
            }
            
            if(length < 0)
            {
                logInvalidFieldSize(length, DEFAULT_STRING_LENGTH);
                return DEFAULT_STRING_LENGTH;
            }
			
			return length;
        }

        /// <summary>
        /// Helper method for guardFieldSize()
        /// </summary>
		private void logInvalidFieldSize(int inputLength, int returnValue)
		{
            // Warns with the field name, type and rejected length, then logs the substituted size
            // at Debug level.
            logger.WarnFormat("Field '{0}' is of type {1}, but is describe to have a length of {2}.",
                                RefName,
                                FieldType,
                                inputLength);

            logger.DebugFormat("Returning length of {0} instead.",
                                returnValue);
		}

        public override string ToString()
        {
            // Returns null until SetDescription has stored a description.
            return Description;
        }

        #endregion
        #endregion
    }
}
