using System;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// The Name with which comboboxes can be identified.
    /// Two comboboxes can not be used to edit the same collection at the same time. This is being used to ensure that requirement
    /// </summary>
    public struct ComboBoxCollectionIdentifier
    {
        private readonly string formName;
        private readonly string collectionName;
        private readonly bool isDatabaseSource;
        /// <summary>
        /// Stands in for a form with no name. A null form name and "-1" give equal identifiers,
        /// because FormName maps null to this value.
        /// </summary>
        private static readonly string COLLECTION_PARENT_NAME = "-1";

        /// <summary>
        /// Invalid CollectionIdentifier.
        /// </summary>
        public static ComboBoxCollectionIdentifier InvalidCollectionIdentifier = new ComboBoxCollectionIdentifier("_____INVALID_COLLECITON_NAME");

        /// <summary>
        /// The name value for a parent form that does not have a specified name
        /// </summary>
        public static string GlobalParentFormName
        {
            get { return COLLECTION_PARENT_NAME; }
        }

        /// <summary>
        /// Returns the name of the form. If the name is null returns the GlobalParentFormName
        /// </summary>
        public string FormName
        {
            // Equality and hashing go through this property, so a null formName and
            // GlobalParentFormName count as the same key.
            get { return formName == null ? GlobalParentFormName : formName; }
        }

        /// <summary>
        /// Returns the name of the collection
        /// </summary>
        public string CollectionName
        {
            get { return collectionName; }
        }

        /// <summary>
        /// Returns if the source of the data is database
        /// </summary>
        public bool IsDatabaseSource
        {
            get { return isDatabaseSource; }
        }

        #region Constructors
        /// <summary>
        /// Constructor for the CollectionIdentifier
        /// </summary>
        /// <param name="formName">Name of the parent form whose collection this is. Can not be null.</param>
        /// <param name="collectionName">Name of the collection. Can not be null.</param>
        /// <param name="isDatabaseSource">True if the source of this collection is from the database</param>
        public ComboBoxCollectionIdentifier(String formName, String collectionName, bool isDatabaseSource)
        {
            // Only the collection name is checked. The form name may be null and falls back to
            // GlobalParentFormName on read.
            if (collectionName == null)
            {
                throw new ArgumentNullException("collectionName");
            }

            // A whitespace-only name such as " " passes this check; only the exact empty string is
            // rejected.
            if (collectionName == String.Empty)
            {
                throw new ArgumentOutOfRangeException("collectionName", "Collection name can not be empty.");
            }

            this.collectionName = collectionName;
            this.isDatabaseSource = isDatabaseSource;
            // The struct is immutable after construction, which it must stay while used as a
            // dictionary key by the collection manager.
            this.formName = formName;
        }

        /// <summary>
        /// Constructor for the CollectionIdentifier. In this instance a default formName and isDataBaseSource are used
        /// </summary>
        /// <param name="collectionName">Name of the collection. Can not be null.</param>
        public ComboBoxCollectionIdentifier(String collectionName)
            : this(GlobalParentFormName, collectionName, true)
        {
        }

        /// <summary>
        /// Constructor for the CollectionIdentifier. In this instance the a default form name is used
        /// </summary>
        /// <param name="collectionName">Name of the collection. Can not be null.</param>
        /// <param name="isDatabaseSource">True if the source of this collection is from the database</param>
        public ComboBoxCollectionIdentifier(String collectionName, bool isDatabaseSource)
            : this(GlobalParentFormName, collectionName, isDatabaseSource)
        {
        }

        /// <summary>
        /// Constructor for the CollectionIdentifier. In this instance a default isDataBaseSource is used
        /// </summary>
        /// <param name="formName">Name of the parent form whose collection this is. Can not be null.</param>
        /// <param name="collectionName">Name of the collection. Can not be null.</param>
        public ComboBoxCollectionIdentifier(String formName, String collectionName)
            : this(formName, collectionName, true)
        {
        }
        #endregion

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override String ToString()
        {
            string format = "{0}:" + Environment.NewLine +
                                    "Form Name = {1}" + Environment.NewLine +
                                    "CollectionName = {2}" + Environment.NewLine +
                                    "IsDatabaseSource = {3}" + Environment.NewLine;
            return String.Format(format, GetType().Name, FormName, CollectionName, IsDatabaseSource);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed identifier is only equal to another boxed identifier of the exact same type;
            // any other object gives false.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            return compareMembers((ComboBoxCollectionIdentifier)obj);
        }

        /// <summary>
        /// Compares the current values
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns></returns>
        private bool compareMembers(ComboBoxCollectionIdentifier identifier)
        {
            // String comparison here is ordinal and case-sensitive, so "Main" and "main" name
            // different collections.
            if (this.FormName != identifier.FormName)
            {
                return false;
            }

            if (this.CollectionName != identifier.CollectionName)
            {
                return false;
            }

            if (this.IsDatabaseSource != identifier.IsDatabaseSource)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Standard '==' overwrite
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns></returns>
        public static bool operator ==(ComboBoxCollectionIdentifier left, ComboBoxCollectionIdentifier right)
        {
            // This operator is on a struct, so it never sees null. A
            // default(ComboBoxCollectionIdentifier) has a null collection name and still compares
            // without throwing.
            return left.compareMembers(right);
        }

        /// <summary>
        /// Standard '!=' overwrite.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns></returns>
        public static bool operator !=(ComboBoxCollectionIdentifier left, ComboBoxCollectionIdentifier right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses FormName, not formName, so a null form name hashes like "-1". That
            // keeps it in step with Equals, as the dictionary key needs.
            int returnVal = FormName != null ? FormName.GetHashCode() : 0;//Convention is not to try catch here. Site might not have a name
            // Multiplying by 29 before each addition makes the hash depend on field order, so
            // swapping the form and collection names gives a different hash.
            returnVal = 29 * returnVal + (collectionName != null ? collectionName.GetHashCode() : 0);
            // The collection name may be null only for a default struct, which is why it is
            // guarded here.
            returnVal = 29 * returnVal + isDatabaseSource.GetHashCode();
            return returnVal;
        }
    }
}
