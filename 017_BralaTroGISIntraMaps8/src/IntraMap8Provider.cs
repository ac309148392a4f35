/*
 * Defines the plugin entry for the map product and the stored settings object that one configured
 * map connection uses. The plugin class only ties a provider, this settings type and a
 * configuration form together through its generic base, and gives the product name shown to the
 * host. The settings class is an XPO persistent object, and every property setter skips unchanged
 * values before reporting a change, so only real edits mark the object as modified. Its asset
 * category mappings are an aggregated one-to-many association, so they are owned by and saved or
 * deleted with the instance.
 */
using System;
using DevExpress.Xpo;
using System.Drawing;
using log4net;
using MyData.Util;
using System.Web;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyData.GIS.IntraMaps8
{
    /// <summary>
    /// The generic arguments fix which provider, settings object and configuration form the base
    /// plugin creates and pairs together; the only member here is the display name.
    /// </summary>
    public class IntraMapsEmbeddedPlugin : GISBasePlugin<IntraMapsEmbeddedProvider, IntraMaps8EmbeddedProductInstance, IntraMapsEmbeddedConfigurationForm>
    {
        public override string ProductName
        {
            get { return "DMS IntraMaps 8.0"; }
        }
    }

    /// <summary>
    /// Reports each edit through XPO's change tracking, which also raises PropertyChanged for bound
    /// editors.
    /// </summary>
    public class IntraMaps8EmbeddedProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    {
        /// <summary>
        /// IsIntegration controls whether to include product instance data in batch integration program 
        /// </summary>
        bool isIntegration = true;

        /// <summary>
        /// Both flags start as true on every new instance, because field initializers run for both
        /// constructors.
        /// </summary>
        bool isViewable = true;

        /// <summary>
        /// The 4 Links are for some configuration stuff
        /// </summary>
        string applicationUrlLink;

        /// <summary>
        /// Unlimited size maps this column to an unbounded text type instead of XPO's default
        /// limited string length; properties without this attribute get the default length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ApplicationUrlLink
        {
            get { return applicationUrlLink; }
            set { SetPropertyValue("ApplicationUrlLink", ref applicationUrlLink, value); }
        }

        /// <summary>
        /// Has no Size attribute, so values longer than the default column length may not fit when
        /// saved.
        /// </summary>
        string projectNameLink;

        public string ProjectNameLink
        {
            get { return projectNameLink; }
            set { SetPropertyValue("ProjectNameLink", ref projectNameLink, value); }
        }

        string moduleNameLink;

        public string ModuleNameLink
        {
            get { return moduleNameLink; }
            set { SetPropertyValue("ModuleNameLink", ref moduleNameLink, value); }
        }

        string applicationUrl;

        [Size(SizeAttribute.Unlimited)]
        public string ApplicationUrl
        {
            get { return applicationUrl; }
            set
            {
                // Reads the current value first so that assigning an equal string returns without
                // raising a change, and the object is not marked dirty.
                string oldValue = ApplicationUrl;
                if (oldValue == value)
                    return;
                applicationUrl = value;
                this.OnChanged("ApplicationUrl", oldValue, applicationUrl);
            }
        }

        string browserUrl;

        [Size(SizeAttribute.Unlimited)]
        public string BrowserUrl
        {
            get { return browserUrl; }
            set
            {
                string oldValue = BrowserUrl;
                if (oldValue == value)
                    return;
                browserUrl = value;
                this.OnChanged("BrowserUrl", oldValue, browserUrl);
            }
        }

        string projectName;

        public string ProjectName
        {
            get { return projectName; }
            set
            {
                string oldValue = ProjectName;
                if (oldValue == value)
                    return;
                projectName = value;
                this.OnChanged("ProjectName", oldValue, projectName);
            }
        }

        string moduleName;

        public string ModuleName
        {
            get { return moduleName; }
            set
            {
                string oldValue = ModuleName;
                if (oldValue == value)
                    return;
                moduleName = value;
                this.OnChanged("ModuleName", oldValue, moduleName);
            }
        }

        string displayName;

        public string DisplayName
        {
            get { return displayName; }
            set 
            {
                string oldValue = DisplayName;
                if (oldValue == value)
                    return;
                displayName = value;
                this.OnChanged("Name", oldValue, displayName);
            }
        }

        public Image Thumbnail
        {
            get
            {
                // Built from a resource on each read, has no setter and keeps no field, so nothing
                // about the image is stored with the instance.
                return Resource.IntraMaps.ToBitmap();
            }
        }

        public bool IsIntegration
        {
            get { return isIntegration; }
            set { SetPropertyValue("IsIntegration", ref isIntegration, value); }
        }


        public bool IsViewable
        {
            get { return isViewable; }
            set
            {
                // Compares against the backing field directly; an equal value returns early, the
                // same as in the string setters.
                bool oldValue = isViewable;
                if (oldValue == value)
                    return;
                isViewable = value;
                this.OnChanged("IsViewable", oldValue, isViewable);
            }
        }
		string _mapControlUrl;

		public string MapControlUrl
		{
			get
			{
				return this._mapControlUrl;
			}
			set
			{
				string mapControlUrl = this.MapControlUrl;
				if (mapControlUrl == value)
				{
					return;
				}
				this._mapControlUrl = value;
				base.OnChanged("MapControlUrl", mapControlUrl, this._mapControlUrl);
			}
		}

		string _additionalUrls;

		[Size(SizeAttribute.Unlimited)]
		public string AdditionalUrls
		{
			get
			{
				return this._additionalUrls;
			}
			set
			{
				string additionalUrls = this.AdditionalUrls;
				if (additionalUrls == value)
				{
					return;
				}
				this._additionalUrls = value;
				base.OnChanged("AdditionalUrls", additionalUrls, this._additionalUrls);
			}
		}

		/// <summary>
		/// Without a session argument, XPO places the object in its default session.
		/// </summary>
		public IntraMaps8EmbeddedProductInstance()
        {

        }

        /// <summary>
        /// Used when the object is created or loaded inside a specific session, which then tracks
        /// and saves its changes.
        /// </summary>
        public IntraMaps8EmbeddedProductInstance(Session session) : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only for newly created objects, not ones loaded from storage, so defaults
        /// for new instances belong here after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

		string _configId;

		public string ConfigId
		{
			get
			{
				return this._configId;
			}
			set
			{
				string configId = this.ConfigId;
				if (configId == value)
				{
					return;
				}
				this._configId = value;
				base.OnChanged("ConfigId", configId, this._configId);
			}
		}

		string _appEnginePath;

		public string AppEnginePath
		{
			get
			{
				return this._appEnginePath;
			}
			set
			{
				string appEnginePath = this.AppEnginePath;
				if (appEnginePath == value)
				{
					return;
				}
				this._appEnginePath = value;
				base.OnChanged("AppEnginePath", appEnginePath, this._appEnginePath);
			}
		}

		string _spatialEnginePath;

		public string SpatialEnginePath
		{
			get
			{
				return this._spatialEnginePath;
			}
			set
			{
				string spatialEnginePath = this.SpatialEnginePath;
				if (spatialEnginePath == value)
				{
					return;
				}
				this._spatialEnginePath = value;
				base.OnChanged("SpatialEnginePath", spatialEnginePath, this._spatialEnginePath);
			}
		}

		private string _configIdLink;
		public string ConfigIdLink
		{
			get
			{
				return this._configIdLink;
			}
			set
			{
				string configIdLink = this.ConfigIdLink;
				if (configIdLink == value)
				{
					return;
				}
				this._configIdLink = value;
				base.OnChanged("ConfigIdLink", configIdLink, this._configIdLink);
			}
		}

        /// <summary>
        /// The association name must match the one on the mapping class's back-reference;
        /// Aggregated makes the mappings saved and deleted together with this instance.
        /// </summary>
        [Association("IntraMaps8EmbeddedProductInstance-AssetCategoryMapping", typeof(IntraMaps8EmbeddedAssetCategoryMapping)), Aggregated]
        public XPCollection<IntraMaps8EmbeddedAssetCategoryMapping> AssetCategoryMappings
        {
            // The string must equal the property name, because XPO looks up the association
            // metadata by that name when it loads the collection.
            get { return GetCollection<IntraMaps8EmbeddedAssetCategoryMapping>("AssetCategoryMappings"); }
        }
    }
}
