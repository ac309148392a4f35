/*
 * Records a single asset disposal. The user, the parent name and the parent unique id are checked
 * and fixed at construction, together with an optional flag. The sale details can be changed
 * afterwards, and the disposal date defaults to the time of construction.
 */
using System;

namespace MyData.Components.AssetDisposal
{
    public class DisposedAsset
    {
        #region Constructors

        /// <summary>
        /// Chains to the three-argument constructor first, so the same argument checks run before
        /// the flag is stored; that constructor alone leaves the flag false.
        /// </summary>
        public DisposedAsset(string username, string parentName, int parentUniqueId, bool disposedBetweenC1andC2):this(username,parentName,parentUniqueId)
        {
            this.disposedBetweenC1andC2 = disposedBetweenC1andC2;
        }

        public DisposedAsset(string username, string parentName, int parentUniqueId)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Can not be empty.", "username");
            }

            if (string.IsNullOrEmpty(parentName))
            {
                throw new ArgumentException("Can not be empty.", "parentName");
            }

            // Only positive ids pass, so 0 or -5 both throw ArgumentException.
            if (parentUniqueId <= 0)
            {
                throw new ArgumentException("Can not be zero or negative number.", "parentUniqueId");
            }

            this.username = username;
            this.parentName = parentName;
            this.parentUniqueId = parentUniqueId;
            // Stamped with local clock time when the object is built; callers can overwrite it
            // through the public setter.
            this.DisposalDate = DateTime.Now;
        }

        #endregion

        #region Public Members

        private readonly string username;
        public string Username
        {
            get { return this.username; }
        }

        private readonly string parentName;
        /// <summary>
        /// The name of parent in which the asset belongs to.
        /// </summary>
        public string ParentName
        {
            get { return this.parentName; }
        }

        private readonly int parentUniqueId;

        public int ParentUniqueId
        {
            get { return this.parentUniqueId; }
        }

        /// <summary>
        /// These sale fields are not validated and stay null or 0 until a caller sets them.
        /// </summary>
        public string Comments { get; set; }
        public string Buyer { get; set; }
        public double SellValue { get; set; }
        public DateTime DisposalDate { get; set; }

        private readonly bool disposedBetweenC1andC2;

        public bool DisposedBetweenC1andC2
        {
            get { return this.disposedBetweenC1andC2; }
        }

        #endregion
    }
}
