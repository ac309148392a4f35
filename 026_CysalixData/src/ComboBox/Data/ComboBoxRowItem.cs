using System;
using System.Data;
using Cysalix.Common.Text;
using Cysalix.Data.Entity;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// A Object used to represent a combo or drop down box to be used throughout the application.
    /// </summary>
    public sealed class ComboBoxRowItem : IComboBoxRowItem, IPersistenceObject
    {
        #region Constants
        #region Class Constants
        #region Properties Constants
        /// <summary>
        /// The name of the 'CollectionName' property.
        /// </summary>
        public static readonly string CollectionName_PropertyName = "CollectionName";

        /// <summary>
        /// The name of the 'ParentFormName' property.
        /// </summary>
        public static readonly string ParentFormName_PropertyName = "ParentFormName";

        /// <summary>
        /// The name of the 'CollectionIdentifier' property.
        /// </summary>
        public static readonly string CollectionIdentifier_PropertyName = "CollectionIdentifier";

        /// <summary>
        /// The name of the 'Value' property.
        /// </summary>
        public static readonly string Value_PropertyName = "Value";
        #endregion
        #endregion
        #endregion
        #region Fields
        #region Readonly Fields
        /// <summary>
        /// The data that is held here
        /// </summary>
        private readonly ComboBoxCollectionIdentifier collectionIdentifier;
        /// <summary>
        /// The value item
        /// </summary>
        private readonly string value;
        #endregion
        #endregion
        #region Properties
        #region Accessor Properties
        #region Public Accessors (Properties)
        /// <summary>
        /// The name of the collectionIdentifier 
        /// </summary>
        public string CollectionName { get { return CollectionIdentifier.CollectionName; } }

        /// <summary>
        /// The Name of the form that the collection Belongs to.
        /// </summary>
        public string ParentFormName { get { return CollectionIdentifier.FormName; } }

        /// <summary>
        /// The value in the collectionIdentifier
        /// </summary>
        public string Value
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// The indentifier of the collection.
        /// </summary>
        public ComboBoxCollectionIdentifier CollectionIdentifier
        {
            get
            {
                return collectionIdentifier;
            }
        }
        #endregion
        #endregion
        #endregion
        #region Class Implementation
        #region Constructor
        /// <summary>
        /// Creates an item of the given collection holding the given value.
        /// </summary>
        /// <param name="collectionIdentifier"></param>
        /// <param name="value"></param>
        internal ComboBoxRowItem(ComboBoxCollectionIdentifier collectionIdentifier, string value)
        {
            // No checks are made, and only this assembly can call this. A null identifier makes
            // CollectionName, ParentFormName, Equals and GetHashCode throw.
            this.collectionIdentifier = collectionIdentifier;
            this.value = value;
        }
        /// <summary>
        /// If the value of this object is equal to the value
        /// </summary>
        /// <param name="v">Value to check.</param>
        /// <returns>true/falue</returns>
        public bool IsEqual(string v)
        {
            // Both sides are trimmed before the comparison, so leading and trailing spaces never
            // count. Neither Value nor v may be null, because Trim would throw.
            string v1 = Value.Trim();
            string v2 = v.Trim();
            return StringHelper.IsEqual(v1, v2);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns the class converted into comboView object.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static ComboBoxRowItem ConvertFrom(ComboBoxCollectionIdentifier identifier, DataRow row)
        {
            // ToString gives a non-null string even for a DBNull cell, so items built from rows
            // never hold a null value.
            string value = row[ComboBoxItemCollectionManager.CollectionManager.Value_ColumnName].ToString();
            return new ComboBoxRowItem(identifier, value);
        }


        #endregion
        #region Operators
        /// <summary>
        /// String representation of the class
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // The text spans several lines and ends with a newline. The identifier appears through
            // its own ToString.
            return string.Format
                    (
                       "{0}:" + Environment.NewLine +
                        "Value = {1}" + Environment.NewLine +
                        "Collection Identifier = {2}" + Environment.NewLine,
                        GetType().Name, this.Value, this.CollectionIdentifier
                    );
        }
        /// <summary>
        /// Is the object equal the one passed in.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact type must match, and the class is sealed, so only another ComboBoxRowItem
            // passes and the cast below yields a non-null item.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            return compareMembers(obj as ComboBoxRowItem);
        }
        /// <summary>
        /// Compares the members of the object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool compareMembers(ComboBoxRowItem item)
        {
            if (item == null)
            {
                return false;
            }
            // The identifier is checked first. The value is then compared through IsEqual, so
            // trimming applies to equality.
            if (!this.CollectionIdentifier.Equals(item.CollectionIdentifier))
            {
                return false;
            }
            if (!this.IsEqual(item.Value))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates a hashcode representation of the object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The identifier hash plus 29 times the trimmed value's hash ignoring case, as IsEqual
            // compares, with a null value adding 0. For
            // example, an identifier hash of 10 and a value hash of 3 give 10 + 87 = 97. The sum
            // wraps around on overflow instead of throwing. collectionIdentifier must not be null
            // here.
            int hash = collectionIdentifier.GetHashCode();
            hash += 29 * ((value != null) ? StringComparer.CurrentCultureIgnoreCase.GetHashCode(value.Trim()) : 0);
            return hash;
        }
        #endregion
        #endregion
        #region IPersistable Members
        /// <summary>
        /// These setters are private and never called in this class, so UniqueId stays null and
        /// both flags stay false.
        /// </summary>
        public object UniqueId { get; private set; }

        public bool IsPersistent { get; private set; }

        public bool IsDeleted { get; private set; }
        /// <summary>
        /// Delete, Save and Reload are empty, so an item exists only in memory.
        /// </summary>
        public void Delete()
        {
            
        }
        public void Save()
        {
            
        }

        public void Reload()
        {
         
        }

    
        #endregion
    }
}
