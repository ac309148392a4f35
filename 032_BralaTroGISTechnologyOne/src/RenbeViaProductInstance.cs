/*
 * Keeps one persisted integration instance: its connection settings (server, database, user name,
 * password, source and target application names), a display name, and a collection of asset
 * category mappings it owns. Every settable property uses the same setter: it compares the old and
 * new values and calls OnChanged only when they differ, so XPO records the change for the next
 * commit. Invoke and DisplayLinkages each build a new AutomationManager from the current field
 * values and pass the work to it, so edits take effect on the next call. IsIntegration and
 * IsViewable read fixed constants.
 */
using Cysalix.Integration.RenbeVia;
using DevExpress.Xpo;
using System.Drawing;

namespace MyData.GIS.TechnologyOne
{
    public class RenbeViaProductInstance : XPObject, IProductInstance
    {
        #region Config Details

        /// <summary>
        /// Links this instance to its owning plugin; the association name must match the other side
        /// of the relationship exactly.
        /// </summary>
        [Association("RenbeViaPlugin-RenbeViaProductInstance")]
        public RenbeViaPlugin RenbeViaPlugin;

        private string _server;
        private string _database;
        private string _username;
        private string _password;
        /// <summary>
        /// Default source and target application names for a new instance, passed as the last two
        /// AutomationManager constructor arguments.
        /// </summary>
        private string _sourceApp = "CYSALIX";
        private string _targetApp = "T1AM";
        private string _displayName = "";

        public RenbeViaProductInstance()
            : base()
        {
        }

        /// <summary>
        /// XPO uses this constructor when it loads or creates the object inside a given Session or
        /// UnitOfWork.
        /// </summary>
        public RenbeViaProductInstance(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Aggregated makes the mappings part of this object, so XPO deletes them together with the
        /// instance.
        /// </summary>
        [Association("RenbeViaProductInstance-RenbeViaAssetCategoryMapping", typeof (RenbeViaAssetCategoryMapping)),Aggregated]
        public XPCollection<RenbeViaAssetCategoryMapping> AssetCategoryMappings
        {
            // GetCollection finds the collection by this exact property name, so renaming the
            // property means changing the string too.
            get { return GetCollection<RenbeViaAssetCategoryMapping>("AssetCategoryMappings"); }
        }

        /// <summary>
        /// Unlimited size maps the column to an unbounded text type rather than the default string
        /// length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Server
        {
            get { return _server; }
            set
            {
                // Reading the old value through the getter and returning early when it is equal
                // avoids a change notification that would mark an unchanged object as modified.
                string oldValue = Server;
                if (oldValue == value)
                    return;
                _server = value;
                OnChanged("Server", oldValue, _server);
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Database
        {
            get { return _database; }
            set
            {
                string oldValue = Database;
                if (oldValue == value)
                    return;
                _database = value;
                OnChanged("Database", oldValue, _database);
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string UserName
        {
            get { return _username; }
            set
            {
                string oldValue = UserName;
                if (oldValue == value)
                    return;
                _username = value;
                OnChanged("UserName", oldValue, _username);
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Password
        {
            get { return _password; }
            set
            {
                string oldValue = Password;
                if (oldValue == value)
                    return;
                _password = value;
                OnChanged("Password", oldValue, _password);
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string SourceApp
        {
            get { return _sourceApp; }
            set
            {
                string oldValue = SourceApp;
                if (oldValue == value)
                    return;
                _sourceApp = value;
                OnChanged("SourceApp", oldValue, _sourceApp);
            }
        }

        [Size(SizeAttribute.Unlimited)]
        public string TargetApp
        {
            get { return _targetApp; }
            set
            {
                string oldValue = TargetApp;
                if (oldValue == value)
                    return;
                _targetApp = value;
                OnChanged("TargetApp", oldValue, _targetApp);
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                string oldValue = DisplayName;
                if (oldValue == value)
                    return;
                _displayName = value;
                OnChanged("Name", oldValue, _displayName);
            }
        }


        public System.Drawing.Image Thumbnail
        {
            // The image comes from an embedded resource, so every instance shows the same logo and
            // nothing is stored.
            get { return Resource.t1logo; }
        }

        /// <summary>
        /// No connection is kept between calls; a new AutomationManager gets the stored settings
        /// each time, and any exception it throws goes to the caller.
        /// </summary>
        internal void Invoke(string assetCategory, string assetId)
        {
            // Create the automation manager
            AutomationManager am = new AutomationManager(_server, _database, _username, _password, _sourceApp, _targetApp);

            // Call the Invoke method with the asset category and the assetid
            am.InvokeLink(assetCategory, assetId);
        }
        /// <summary>
        /// Returns whatever list of linkage strings the AutomationManager produces for the current
        /// settings.
        /// </summary>
        public string[] DisplayLinkages()
        {
            AutomationManager am = new AutomationManager(_server, _database, _username, _password, _sourceApp, _targetApp);
            return am.DisplayLinkages();
        }
        #endregion // Config Details

        public IAssetRegisterGisFacade AssetRegisterGisFacade { get; set; }
        /// <summary>
        /// Fixed values behind the IsIntegration and IsViewable getters; the instance counts as an
        /// integration that is not shown in a map window.
        /// </summary>
        private const bool INTEGRATION = true;
        private const bool VIEWABLE = false;

        

        /// <summary>
        /// Returns the Is Integration flag. This is a hardcoded Property that should always be true
        /// This is used to let the hypermodel know which product type is being used if in integration mode
        /// </summary>
        public bool IsIntegration
        {
            get
            {
                return INTEGRATION;
            }
            set
            {
                this.SetPropertyValue("IsIntegration", value);
            }
        }

        /// <summary>
        /// Returns the Is Viewable flag. This is a hardcoded Property that should always be false,
        /// i.e. this is an integration and therefore not viewable in the GIS window
        /// This is used to let the hypermodel know which product type is being used if in integration mode
        /// </summary>
        public bool IsViewable
        {
            get
            {
                return VIEWABLE;
            }
            set
            {
                this.SetPropertyValue("IsViewable", value);
            }
        }
    }
}
