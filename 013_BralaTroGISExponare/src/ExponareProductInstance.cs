/*
 * Stores the settings of one Exponare instance as an XPO persistent object. These are the server
 * address, invoker and application pages, work context, credentials, display name and the
 * integration and viewable flags, plus an owned collection of asset-category query mappings.
 * String properties start empty, and their setters call OnChanged only when the value really
 * differs, so XPO records a change only on a real edit. ExponareProvider loads this object by key
 * in a fresh unit of work and builds map URLs from ServerUrl joined to AppicationPage or
 * InvokerPage. It uses GetQueryMapping to turn an asset category into a query name and parameter.
 */
namespace MyData.GIS.Exponare
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using log4net;
    using MyData.Data;

    /**
     * ** Exponare Product Instance **
     */
    public class ExponareProductInstance : XPObject, IProductInstance, System.ComponentModel.INotifyPropertyChanged
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ExponareProductInstance));

        /// <summary>
        /// The parameterless form leaves the object in XPO's default session; the overload below
        /// binds it to the session passed in.
        /// </summary>
        public ExponareProductInstance()
        {
        }
        public ExponareProductInstance(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Aggregated makes the mappings owned by this instance, so XPO deletes them with it; the
        /// association name must match the one declared on the AssetQueryMapping side.
        /// </summary>
        [Association("ExponareProductInstance-AssetQueryMapping", typeof(AssetQueryMapping)), Aggregated]
        public XPCollection<AssetQueryMapping> AssetQueryMappings
        {
            get
            {
                // The string handed to GetCollection must equal the property name for XPO to
                // resolve the association.
                return GetCollection<AssetQueryMapping>("AssetQueryMappings");
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Starts as the empty string; the provider places it between ServerUrl and the "?" of
        /// every invoker URL.
        /// </summary>
        private string invokerPage = "";
        public string InvokerPage
        {
            get
            {
                return invokerPage;
            }
            set
            {
                var oldValue = InvokerPage;
                // Values are compared as strings, as in each setter below, so assigning the same
                // text raises no change and leaves the object unmodified.
                if (oldValue != value)
                {
                    invokerPage = value;
                    OnChanged("InvokerPage", oldValue, invokerPage);
                }
            }
        }

        private string applicationPage = "";
        /// <summary>
        /// Joined directly after ServerUrl for the plain map page, and sent unescaped as the page=
        /// value of invoker queries.
        /// </summary>
        public string AppicationPage
        {
            get
            {
                return applicationPage;
            }
            set
            {
                var oldValue = AppicationPage;
                if (oldValue != value)
                {
                    applicationPage = value;
                    // The name passed matches the property as it is spelled, AppicationPage; any
                    // other string would report the change under a name no property has.
                    OnChanged("AppicationPage", oldValue, applicationPage);
                }
            }
        }

        private string serverURL = "";
        public string ServerUrl
        {
            get
            {
                return serverURL;
            }
            set
            {
                var oldValue = ServerUrl;
                if (oldValue != value)
                {
                    serverURL = value;
                    OnChanged("ServerUrl", oldValue, serverURL);
                }
            }
        }

        private string workContext = "";
        /// <summary>
        /// Sent as the Context= value of invoker queries without URL escaping, so it has to be
        /// valid in a query string as stored.
        /// </summary>
        public string WorkContext
        {
            get
            {
                return workContext;
            }
            set
            {
                var oldValue = WorkContext;
                if (oldValue != value)
                {
                    workContext = value;
                    OnChanged("WorkContext", oldValue, workContext);
                }
            }
        }

        private string userName = "";
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                var oldValue = UserName;
                if (oldValue != value)
                {
                    userName = value;
                    OnChanged("UserName", oldValue, userName);
                }
            }
        }

        private string password = "";
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                var oldValue = Password;
                if (oldValue != value)
                {
                    password = value;
                    OnChanged("Password", oldValue, password);
                }
            }
        }

        private string displayName = "";
        public string DisplayName
        {
            get
            {
                return displayName;
            }
            set
            {
                var oldValue = DisplayName;
                if (oldValue != value)
                {
                    displayName = value;
                    OnChanged("DisplayName", oldValue, displayName);
                }
            }
        }
        #endregion

        /// <summary>
        /// This instance's mapping of the category (the first, when several share it); null when
        /// none matches.
        /// </summary>
        internal AssetQueryMapping GetQueryMapping(string assetCategory)
        {
            AssetQueryMapping mapping = null;
            // The query runs in this object's own session, and the using block disposes the
            // collection once the first match has been taken.
            using (XPCollection assetQueryMaps = new XPCollection(Session, typeof(AssetQueryMapping)))
            {
                // Both terms must match, so a mapping for the same category that belongs to
                // another product instance is never returned.
                assetQueryMaps.Filter = CriteriaOperator.And(new BinaryOperator("AssetCategory", assetCategory, BinaryOperatorType.Equal),
                                                             new BinaryOperator("productInstance", this, BinaryOperatorType.Equal));
                // Reading Count loads the filtered collection; with no rows the method keeps and
                // returns null.
                if (assetQueryMaps.Count > 0)
                {
                    mapping = (AssetQueryMapping)assetQueryMaps[0];
                }
            }
            return mapping;
        }

        /// <summary>
        /// Declared explicitly, so it is only reachable through IProductInstance; each read fetches
        /// the bitmap from the resource manager again.
        /// </summary>
        Image IProductInstance.Thumbnail
        {
            get 
            {
                return Resource.exponare1;
            }
        }

        public IAssetRegisterGisFacade AssetRegisterGisFacade
        {
            get;
            set;
        }

        private bool isIntegration = true;
        /// <summary>
        /// Defaults to true; SetPropertyValue stores the value and raises XPO's change notification
        /// in one call, in place of the manual compare used by the other setters.
        /// </summary>
        public bool IsIntegration
        {
            get
            {
                return isIntegration;
            }
            set
            {
                SetPropertyValue<bool>("IsIntegration", ref isIntegration, value);
            }
        }

        private bool isViewable;
        /// <summary>
        /// Defaults to false and follows the same compare-then-OnChanged pattern as the string
        /// properties.
        /// </summary>
        public bool IsViewable
        {
            get
            {
                return isViewable;
            }
            set
            {
                bool oldValue = isViewable;
                if (oldValue != value)
                {
                    isViewable = value;

                    OnChanged("IsViewable", oldValue, isViewable);
                }
            }
        }
    }
}
