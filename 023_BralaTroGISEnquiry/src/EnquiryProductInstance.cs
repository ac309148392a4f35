/*
 * Stores, through XPO, the settings of one Exponare Enquiry link: program location, context name,
 * an optional user name and password, and an aggregated collection of asset category mappings. The
 * property setters store a new value and report it through OnChanged only when it differs from the
 * old one, so XPO records only real edits. FormArgumentsString turns these settings and a link
 * file path into the command-line arguments for the launched program. It does this by filling
 * placeholders in one of two fixed templates. The provider loads an instance by key, reads its
 * mappings to find a layer alias, and then calls FormArgumentsString.
 */
using log4net;
using DevExpress.Xpo;
using System;
using System.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace MyData.GIS.Enquiry
{
    public class EnquiryProductInstance : XPObject, IProductInstance
    {
        public EnquiryProductInstance()
        {

        }

        private string _displayName = string.Empty;
        private string _programURL = string.Empty;

        private string _contextName = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;

        /// <summary>
        /// Built once from the placeholder constants declared below; constants are compile-time
        /// values, so their later position is fine. Every placeholder follows some leading text,
        /// which FormArgumentsString relies on when it tests IndexOf &gt; 0.
        /// </summary>
        private readonly static string DEFAULT_ENQUIRY_URL_WITH_USER_PARAMS = string.Format(" /username:{0} /password:{1}  /context:\"{2}\" /linkfile:\"{3}\" /reuse ", USER_NAME, USER_PASSWORD, CONTEXT_NAME, LINK_FILENAME);
        /// <summary>
        /// Used when neither user name nor password is supplied, so it carries no credential
        /// placeholders.
        /// </summary>
        private readonly static string DEFAULT_ENQUIRY_URL_WITHOUT_USER_PARAMS = string.Format(" /context:\"{0}\" /linkfile:\"{1}\" /reuse", CONTEXT_NAME, LINK_FILENAME);

        public EnquiryProductInstance(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// Aggregated makes XPO treat the mappings as parts of this instance, deleted along with
        /// it.
        /// </summary>
        [Aggregated, Association("EnquiryProductInstance-EnquiryAssetCategoryMapping-AssetCategoryMapping"
            , typeof(EnquiryAssetCategoryMapping))]
        public XPCollection<EnquiryAssetCategoryMapping> AssetCategoryMappings
        {
            get
            {
                return GetCollection<EnquiryAssetCategoryMapping>("AssetCategoryMappings");
            }
        }

        #region IProductInstance
        
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                var oldValue = DisplayName;
                if (oldValue != value)
                {
                    _displayName = value;
                    OnChanged("Name", oldValue, _displayName);
                }
            }
        }

        public System.Drawing.Image Thumbnail
        {
            get { return MyData.GIS.Enquiry.Resource.exponare_enquiry_logo; }
        }

        #endregion

        #region ctor

        const bool _isViewable = false;
        const bool _IsIntegration = true;

        #endregion


        #region IGisProductPlugin Implementation

        [NonPersistent]
        public EnquiryAssetCategoryMapping[] SetAssetCategoryMappings
        {
            set
            {
                // The Except result is copied with ToList before removing, because removing from
                // AssetCategoryMappings while enumerating it would fail. Mappings missing from
                // value are removed first, then every item of value is added. A null value makes
                // Except throw.
                foreach (EnquiryAssetCategoryMapping mapping in AssetCategoryMappings.Except(value).ToList())
                    AssetCategoryMappings.Remove(mapping);
                foreach (EnquiryAssetCategoryMapping mapping in value)
                    AssetCategoryMappings.Add(mapping);
            }
        }

        #endregion

        #region IGIS_API Implementations

        /// <summary>
        /// The getter returns the constant true; the value given to the setter goes to
        /// SetPropertyValue, not to the getter.
        /// </summary>
        public bool IsIntegration { get { return _IsIntegration; } set { SetPropertyValue("IsIntegration", value); } }

        /// <summary>
        /// The getter returns the constant false.
        /// </summary>
        public bool IsViewable { get { return _isViewable; } set { SetPropertyValue("IsViewable", value); } }

        #endregion

        #region properties
        
        /// <summary>
        /// Unlimited size lets XPO map the column without a length limit. The provider expands
        /// environment variables in this value before starting it as the program.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ProgramLocation
        {
            get
            {
                return _programURL;
            }
            set
            {
                var oldValue = ProgramLocation;
                if (oldValue != value)
                {
                    _programURL = value;
                    OnChanged("ProgramLocation", oldValue, _programURL);
                }
            }
        }

        /// <summary>
        /// Filled into the /context argument; if it is empty, FormArgumentsString returns null.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ContextName
        {
            get
            {
                return _contextName;
            }
            set
            {
                var oldValue = ContextName;
                if (oldValue != value)
                {
                    _contextName = value;
                    OnChanged("ContextName", oldValue, _contextName);
                }
            }
        }
        
        [Size(SizeAttribute.Unlimited)]
        public string UserName
        {
            get
            {
                return _username;
            }
            set
            {
                var oldValue = UserName;
                if (oldValue != value)
                {
                    _username = value;
                    OnChanged("UserName", oldValue, _username);
                }
            }
        }
        

        /// <summary>
        /// Must be set together with UserName. If only one of the two is set, FormArgumentsString
        /// returns null and nothing is launched.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                var oldValue = Password;
                if (oldValue != value)
                {
                    _password = value;
                    OnChanged("Password", oldValue, _password);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns null if the context or link file path is empty, or if only one of user name and
        /// password is given. With both credentials, for example user "bob", password "p$1",
        /// context "Main" and file "C:\t\a.xml", the result is " /username:bob /password:p$1
        /// /context:"Main" /linkfile:"C:\t\a.xml" /reuse ".
        /// </summary>
        public string FormArgumentsString(string contextName, string userName, string userPassword, string xmlFilePath)
        {
            if (string.IsNullOrEmpty(contextName) || string.IsNullOrEmpty(xmlFilePath))
            {
                return null;
            }

            if ((!string.IsNullOrEmpty(userName) && string.IsNullOrEmpty(userPassword)) || (string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword)))
            {
                return null;
            }

            string urlString = "";

            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword))
            {
                urlString = DEFAULT_ENQUIRY_URL_WITH_USER_PARAMS;
                // Each replacement is guarded by IndexOf > 0. A match at index 0 is impossible
                // here, because both templates begin with a space.
                if (urlString.IndexOf(USER_NAME, StringComparison.OrdinalIgnoreCase) > 0 && !string.IsNullOrEmpty(USER_NAME))
                {
                    // "$" is doubled because Regex.Replace reads "$" in a replacement as a group
                    // reference. A value such as "a$1" therefore stays literal instead of being
                    // substituted.
                    urlString = Regex.Replace(urlString, USER_NAME, userName.Replace("$", "$$"), RegexOptions.IgnoreCase);
                }

                if (urlString.IndexOf(USER_PASSWORD, StringComparison.OrdinalIgnoreCase) > 0 && !string.IsNullOrEmpty(USER_PASSWORD))
                {
                    urlString = Regex.Replace(urlString, USER_PASSWORD, userPassword.Replace("$", "$$"), RegexOptions.IgnoreCase);
                }
            }
            else
            {
                urlString = DEFAULT_ENQUIRY_URL_WITHOUT_USER_PARAMS;
            }

            // Context and link file are filled for both templates, after any credentials.
            if (urlString.IndexOf(CONTEXT_NAME, StringComparison.OrdinalIgnoreCase) > 0 && !string.IsNullOrEmpty(CONTEXT_NAME))
            {
                urlString = Regex.Replace(urlString, CONTEXT_NAME, contextName.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }

            if (urlString.IndexOf(LINK_FILENAME, StringComparison.OrdinalIgnoreCase) > 0 && !string.IsNullOrEmpty(LINK_FILENAME))
            {
                urlString = Regex.Replace(urlString, LINK_FILENAME, xmlFilePath.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }

            return urlString;
        }

        /// <summary>
        /// The placeholder tokens, used both as text in the templates and as case-insensitive regex
        /// patterns in FormArgumentsString.
        /// </summary>
        private const string USER_NAME = "{USER_NAME}";
        private const string USER_PASSWORD = "{PASSWORD}";
        private const string CONTEXT_NAME = "{CONTEXT_NAME}";
        private const string LINK_FILENAME = "{LINK_FILE_NAME}";
    }
}
