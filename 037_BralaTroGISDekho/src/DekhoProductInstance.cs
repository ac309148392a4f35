/*
 * Stores one configured Dekho map source as an XPO persistent object: its display name, server
 * address, visibility and integration flags, and the set of asset category mappings it owns, which
 * the provider reads. The string and bool setters raise a change notification only when the new
 * value differs from the old one. XPO therefore marks the object as changed only for real edits.
 */
using System.Drawing;
using DevExpress.Xpo;
using System.Linq;

namespace MyData.GIS.Dekho
{
    public class DekhoProductInstance : XPObject, IProductInstance
    {
        public DekhoProductInstance() { }

        public DekhoProductInstance(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Aggregated makes each mapping owned by this instance, so XPO deletes the mappings
        /// together with it.
        /// </summary>
        [Aggregated, Association("DekhoProductInstance-AssetCategoryMapping", typeof(DekhoAssetCategoryMapping))]
        public XPCollection<DekhoAssetCategoryMapping> AssetCategoryMappings
        {
            get { return GetCollection<DekhoAssetCategoryMapping>("AssetCategoryMappings"); }
        }

        /// <summary>
        /// Write-only setter that replaces the mappings of the association as a whole.
        /// </summary>
        [NonPersistent]
        public DekhoAssetCategoryMapping[] SetAssetCategoryMappings
        {
            set
            {
                // Removals are collected with ToList first, because removing items from the
                // collection while enumerating it would fail. For current {A, B} and value {B, C},
                // A is removed and then B and C are added. A null value throws here.
                foreach (DekhoAssetCategoryMapping mapping in AssetCategoryMappings.Except(value).ToList())
                    AssetCategoryMappings.Remove(mapping);
                foreach (DekhoAssetCategoryMapping mapping in value)
                    AssetCategoryMappings.Add(mapping);
            }
        }

        private bool isViewable;
        public bool IsViewable
        {
            get { return isViewable; }
            set
            {
                bool oldIsViewable = isViewable;
                if (oldIsViewable == value)
                {
                    return;
                }
                isViewable = value;
                OnChanged("IsViewable", oldIsViewable, isViewable);
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, as serverUrl does. A new instance therefore
        /// fails the provider's IsNullOrEmpty checks on ServerURL, and no link is built for it.
        /// </summary>
        private string displayName = "";
        public string DisplayName
        {
            get { return displayName; }
            set
            {
                string oldDisplayName = DisplayName;
                if (oldDisplayName == value)
                {
                    return;
                }
                displayName = value;
                OnChanged("Name", oldDisplayName, displayName);
            }
        }

        private string serverUrl = "";

        /// <summary>
        /// Unlimited size lets XPO map this to an unbounded text column, so long server addresses
        /// are stored whole.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ServerURL
        {
            get { return serverUrl; }
            set
            {
                string oldServerURL = ServerURL;
                if (oldServerURL == value)
                {
                    return;
                }
                serverUrl = value;
                OnChanged("ServerURL", oldServerURL, serverUrl);
            }
        }

        public Image Thumbnail
        {
            get { return Resource.dekho; }
        }

        /// <summary>
        /// Defaults to true. Unlike the other setters, SetPropertyValue does the compare and the
        /// change notification itself.
        /// </summary>
        bool isIntegration = true;
        public bool IsIntegration
        {
            get { return isIntegration; }
            set { SetPropertyValue("IsIntegration", ref isIntegration, value); }
        }
    }
}
