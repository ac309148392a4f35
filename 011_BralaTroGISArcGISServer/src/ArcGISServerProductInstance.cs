/*
 * Holds the persisted settings for one ArcGIS Server connection: display name, server URL,
 * integration and viewable flags, and its owned asset category mappings. ArcGISServerProvider
 * loads this record by InstanceID in a fresh unit of work for each map call, so that it can read
 * the URL and the mappings. Most setters raise OnChanged only when the value really changes, while
 * IsIntegration leaves the comparison and notification to SetPropertyValue.
 */
using System;
using System.Drawing;
using log4net;
using System.ComponentModel;
using DevExpress.Xpo;
namespace MyData.GIS.ArcGISServer
{
    public class ArcGISServerProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ArcGISServerProductInstance));

        /// <summary>
        /// New instances start with empty strings and both flags true until they are configured.
        /// </summary>
        private String displayName = "";
        private String serverUrl = "";
        private bool isIntegration = true;
        private bool isViewable = true;

        public ArcGISServerProductInstance() : base() { }
        public ArcGISServerProductInstance(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        /// <summary>
        /// Aggregated makes the mappings part of the instance, so they are deleted together with
        /// it; the name given to GetCollection must match the property name.
        /// </summary>
        [Association("ArcGISServerProductInstance-AssetCategoryMapping", typeof(ArcGISServerAssetCategoryMapping)), Aggregated]
        public XPCollection<ArcGISServerAssetCategoryMapping> AssetCategoryMappings
        {
            get { return GetCollection<ArcGISServerAssetCategoryMapping>("AssetCategoryMappings"); }
        }

        public String DisplayName
        {
            get { return this.displayName; }
            set
            {
                string oldValue = this.DisplayName;
                if (oldValue != value)
                {
                    this.displayName = value;
                    this.OnChanged("Name", oldValue, this.displayName);
                }
            }
        }

        /// <summary>
        /// Size(-1) maps to an unlimited-length column, so long service URLs are not truncated.
        /// </summary>
        [Size(-1)]
        public String ServerURL
        {
            get { return this.serverUrl; }
            set
            {
                string oldValue = this.ServerURL;
                if (oldValue != value)
                {
                    this.serverUrl = value;
                    this.OnChanged("ServerURL", oldValue, this.serverUrl);
                }
            }
        }

        /// <summary>
        /// Explicit interface member that supplies no image, so callers that read it through
        /// IProductInstance must handle null.
        /// </summary>
        Image IProductInstance.Thumbnail
        {
            get { return null; }
        }

        public bool IsIntegration
        {
            get
            {
                return this.isIntegration;
            }
            set
            {
                // SetPropertyValue compares the values, assigns the field and raises the change
                // notification in a single call.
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
                bool oldValue = this.isViewable;
                if (oldValue != value)
                {
                    this.isViewable = value;
                    this.OnChanged("IsViewable", oldValue, this.isViewable);
                }
            }
        }
    }
}
