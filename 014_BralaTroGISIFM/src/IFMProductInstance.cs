/*
 * Persistent XPO configuration for one IFM product instance: server URL, application page, display
 * name, two flags and an owned collection of asset category mappings. Some setters compare values
 * and call OnChanged themselves, and others use SetPropertyValue; both paths mark the object
 * modified and raise change notification.
 */
using System;
using MyData.Data;
using MyData.Util;
using DevExpress.Xpo;
using System.Drawing;
using System.ComponentModel;
using log4net;

namespace MyData.GIS.IFM
{
    public class IFMProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    {
        /// <summary>
        /// Aggregated makes the mappings part of this instance, so XPO deletes them together with
        /// it.
        /// </summary>
        [Association("IFMProductInstance-IFMAssetCategoryMapping")]
        [Aggregated]
        public XPCollection<IFMAssetCategoryMapping> AssetCategoryMappings
        {
            // The name passed here must equal the property name, because XPO looks the association
            // collection up by that name.
            get { return GetCollection<IFMAssetCategoryMapping>("AssetCategoryMappings"); }
        }

        private String serverUrlField;

        private String appicationPageField;

        public string ServerUrl
        {
            get { return serverUrlField; }
            // Returning early on an equal value skips OnChanged, so assigning the current URL does
            // not mark the object modified.
            set { string oldValue = serverUrlField;
            if (oldValue == value) return;
            serverUrlField = value;
            this.OnChanged("ServerUrl", oldValue, serverUrlField);
            }
        }

        public string AppicationPage
        {
            get { return appicationPageField; }
            set
            {
                string oldValue = appicationPageField;
                if (oldValue == value) return;
                appicationPageField = value;
                this.OnChanged("AppicationPage", oldValue, appicationPageField);
            }
        }
        private static readonly ILog logger = LogManager.GetLogger(typeof(IFMProductInstance));

        public IFMProductInstance() : base() { }
        public IFMProductInstance(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        private string instanceName = "";
        public string DisplayName
        {
            get { return instanceName; }
            set
            {
                string oldValue = instanceName;
                if (oldValue == value) return;
                instanceName = value;
                this.OnChanged("DisplayName", oldValue, instanceName);
            }
        }
        /// <summary>
        /// Explicit interface implementation that always returns null, because no thumbnail is
        /// supplied for this product.
        /// </summary>
        Image IProductInstance.Thumbnail { get { return null; } }

        /// <summary>
        /// New instances start as integrations and as viewable until the configuration changes
        /// them.
        /// </summary>
        private bool isIntegration = true;
        public bool IsIntegration
        {
            get { return isIntegration; }
            set { SetPropertyValue<bool>("IsIntegration", ref isIntegration, value); }
        }

        private bool isViewable = true;
        public bool IsViewable
        {
            get { return isViewable; }
            set { SetPropertyValue<bool>("IsViewable", ref isViewable, value); }
        }

        
    }
}
