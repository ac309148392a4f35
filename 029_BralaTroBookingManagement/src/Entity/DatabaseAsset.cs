namespace MyData.BookingManagement.Entity
{
    /// <summary>
    /// The DatabaseAsset is a class which combines the assetCategory and the uniqueId.
    /// </summary>
    public class DatabaseAsset
    {
        #region Fields

        /// <summary>
        /// This is a plain value pair. Booking builds a new instance on every read of its
        /// DatabaseAsset property, so compare the two values, not references.
        /// </summary>
        private string assetCategory;
        private int uniqueId;

        #endregion

        /// <summary>
        /// Initialize a new instance of the DatabaseAsset class.
        /// </summary>
        /// <param name="assetCategory">Asset Category property</param>
        /// <param name="uniqueId">The UniqueId property</param>
        public DatabaseAsset(string assetCategory, int uniqueId)
        {
            this.assetCategory = assetCategory;
            this.uniqueId = uniqueId;
        }

        #region Public Properties

        /// <summary>
        /// Gets the Asset Category.
        /// </summary>
        public string AssetCategory
        {
            get { return assetCategory; }
        }

        /// <summary>
        /// Gets the UniqueId.
        /// </summary>
        public int UniqueId
        {
            get { return uniqueId;  }
        }

        #endregion
    }
}
