namespace MyData.Components.Helper
{
    /// <summary>
    /// Asset Category Name and Unique Id data container
    /// </summary>
	public class AssociationInfo
	{
        private readonly string assetCategoryName;

        private readonly int assetUniqueId;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssociationInfo"/> class.
        /// </summary>
        /// <param name="assetCategoryName">Name of the asset category.</param>
        /// <param name="assetUniqueId">The asset unique id.</param>
        public AssociationInfo(string assetCategoryName, int assetUniqueId)
        {
            this.assetCategoryName = assetCategoryName;
            this.assetUniqueId = assetUniqueId;
        }

        /// <summary>
        /// Gets the name of the asset category.
        /// </summary>
        /// <value>
        /// The name of the asset category.
        /// </value>
        public string AssetCategoryName
        {
            get
            {
                return assetCategoryName;
            }
        }

        /// <summary>
        /// Gets the asset unique id.
        /// </summary>
        /// <value>
        /// The asset unique id.
        /// </value>
        public int AssetUniqueId
        {
            get 
            {
                return assetUniqueId;
            }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Validate());
            }
        }

        /// <summary>
        /// Reports an error if the data is invalid.
        /// </summary>
        /// <returns></returns>
        public string Validate()
        {
            string assetCategoryNameMessage = validateAssetCategoryName();
            if (!string.IsNullOrEmpty(assetCategoryNameMessage))
            {
                return assetCategoryNameMessage;
            }

            string uniqueIdMessage = validateUniqueId();
            if (!string.IsNullOrEmpty(uniqueIdMessage))
            {
                return uniqueIdMessage;
            }

            return string.Empty;
        }

        private string validateUniqueId()
        {
            // Zero and negative ids are invalid. For example, 0 fails and 1 passes.
            return AssetUniqueId < 1 ? "Unique Id must be greater than or equal to 1" : string.Empty;
        }

        private string validateAssetCategoryName()
        {
            // This check runs before the id check, so an empty name is reported even when the id
            // is also invalid.
            return string.IsNullOrEmpty(AssetCategoryName) ? "Asset category name can not be empty" : string.Empty;
        }

        public bool Equals(AssociationInfo other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Names are compared with ordinal, case-sensitive string equality. "Road" and "road"
            // are different assets.
            return Equals(other.assetCategoryName, assetCategoryName) && other.assetUniqueId == assetUniqueId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type match, so a subclass instance never equals an AssociationInfo.
            if (obj.GetType() != typeof (AssociationInfo)) return false;
            return Equals((AssociationInfo) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash combines the name and id consistently with Equals. With a null name,
                // the hash is just the id.
                return ((assetCategoryName != null ? assetCategoryName.GetHashCode() : 0)*397) ^ assetUniqueId;
            }
        }
    }
}
