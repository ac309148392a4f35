/*
 * An XPO persistent object that holds the settings for one embedded map product and is exposed
 * through IProductInstance. The map control reads ApplicationUrl, ProjectName and ModuleName from
 * it to call Init. Each setter records changes for XPO, either through SetPropertyValue or by
 * comparing the old and new values and calling OnChanged. In both cases, assigning an equal value
 * records no change. The object also owns a collection of asset category mappings.
 */
using System.Drawing;

using DevExpress.Xpo;

namespace MyData.GIS.IntraMaps
{
    public class IntraMapsEmbeddedProductInstance :    XPObject, IProductInstance
    {

        private string applicationUrlLink;
        private string projectNameLink;
        private string moduleNameLink;
        private string applicationUrl;
        private string browserUrl;
        private string projectName;
        private string moduleName;
        private string displayName;
        /// <summary>
        /// New objects start with both flags true; values loaded from storage replace these
        /// defaults.
        /// </summary>
        private bool isIntegration = true;
        private bool isViewable = true;

        public IntraMapsEmbeddedProductInstance()
        {
           
        }

        /// <summary>
        /// The session passed here is the one the object is loaded and saved through.
        /// </summary>
        public IntraMapsEmbeddedProductInstance(Session session):base(session)
        {
         
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }
      
    

        /// <summary>
        /// Aggregated makes the mappings owned by this instance, so they are deleted with it. The
        /// association name must match the attribute on the other end, and the GetCollection
        /// argument must match this property's name.
        /// </summary>
        [Aggregated, Association("IntraMapsEmbeddedProductInstance-AssetCategoryMapping", typeof(IntraMapsEmbeddedAssetCategoryMapping))]
        public XPCollection<IntraMapsEmbeddedAssetCategoryMapping> AssetCategoryMappings
        {
            get { return GetCollection<IntraMapsEmbeddedAssetCategoryMapping>("AssetCategoryMappings"); }
        }

        /// <summary>
        /// Size(-1) maps the column as unlimited length rather than the default string size; the
        /// two Link properties that follow have no Size and use the default.
        /// </summary>
        [Size(-1)]
        public string ApplicationUrlLink
        {
            get
            {
                return this.applicationUrlLink;
            }
            set
            {
                this.SetPropertyValue("ApplicationUrlLink", ref this.applicationUrlLink, value);
            }
        }

        public string ProjectNameLink
        {
            get
            {
                return this.projectNameLink;
            }
            set
            {
                this.SetPropertyValue("ProjectNameLink", ref this.projectNameLink, value);
            }
        }

        public string ModuleNameLink
        {
            get
            {
                return this.moduleNameLink;
            }
            set
            {
                this.SetPropertyValue("ModuleNameLink", ref this.moduleNameLink, value);
            }
        }

        [Size(-1)]
        public string ApplicationUrl
        {
            get
            {
                return this.applicationUrl;
            }
            set
            {
                // Comparing first means that setting "abc" over "abc" returns without calling
                // OnChanged, so XPO records no change.
                var oldValue = this.ApplicationUrl;
                if (oldValue == value)
                    return;

                this.applicationUrl = value;
                this.OnChanged("ApplicationUrl", oldValue, this.applicationUrl);
            }
        }

        [Size(-1)]
        public string BrowserUrl
        {
            get
            {
                return this.browserUrl;
            }
            set
            {
                var oldValue = this.BrowserUrl;
                if (oldValue == value)
                    return;

                this.browserUrl = value;
                this.OnChanged("BrowserUrl", oldValue, this.browserUrl);
            }
        }

        public string ProjectName
        {
            get
            {
                return this.projectName;
            }
            set
            {
                var oldValue = this.ProjectName;
                if (oldValue == value)
                    return;

                this.projectName = value;
                this.OnChanged("ProjectName", oldValue, this.projectName);
            }
        }

        public string ModuleName
        {
            get
            {
                return this.moduleName;
            }
            set
            {
                var oldValue = this.ModuleName;
                if (oldValue == value)
                    return;

                this.moduleName = value;
                this.OnChanged("ModuleName", oldValue, this.moduleName);
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                var oldValue = this.DisplayName;
                if (oldValue == value)
                    return;

                this.displayName = value;
                this.OnChanged("Name", oldValue, this.displayName);
            }
        }

        public System.Drawing.Image Thumbnail
        {
            // No field backs this property; ToBitmap runs on every read, so each caller gets the
            // result of a new conversion.
            get { return Resource.IntraMaps.ToBitmap(); }
        }

        public bool IsIntegration
        {
            get
            {
                return this.isIntegration;
            }
            set
            {
                // SetPropertyValue does the comparison and the change notification itself.
                this.SetPropertyValue("IsIntegration", ref this.isIntegration, value);
            }
        }

        public bool IsViewable
        {
            get
            {
                return this.isViewable;
            }
            set
            {
                // Same compare-then-notify pattern as the string setters, applied to the bool.
                var oldValue = this.isViewable;
                if (oldValue == value)
                    return;

                this.isViewable = value;
                this.OnChanged("IsViewable", oldValue, this.isViewable);
            }
        }



    }
}
