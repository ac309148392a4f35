/*
 * Stores one GIS connection for XPO: a URL template, credentials, display settings, and an
 * aggregated set of asset-category mappings. FormURLString turns the template into an address for
 * one asset. It replaces tokens such as {AssetID} with escaped values taken from the first mapping
 * whose category matches, the method arguments, the stored credentials, and the first row of an
 * optional data table. It returns null when there is no template, an empty string when the result
 * is not a well-formed URI, and otherwise the escaped address. Setters skip unchanged values and
 * report changes through OnChanged.
 */
#region Using Directives

using System;
using System.Linq;

using DevExpress.Xpo;
using System.Drawing;

#endregion

namespace MyData.GIS.Generic
{
	  public class GenericGISProductInstance : XPObject, IProductInstance, System.ComponentModel.INotifyPropertyChanged
	  {
        #region Private Constants
        /// <summary>
        /// Tokens that FormURLString looks for in ServerURL. Both the search and the replacement
        /// ignore case, so {assetid} also matches.
        /// </summary>
        private const string UNIQUE_ID = "{InternalID}";
        private const string ASSET_ID = "{AssetID}";
        private const string ASSET_CAT = "{AssetCategory}";
        private const string MAPPING_ITEM1 = "{MappingItem1}";
        private const string MAPPING_ITEM2 = "{MappingItem2}";
        private const string MAPPING_ITEM3 = "{MappingItem3}";
        private const string USER_NAME = "{UserName}";
        private const string USER_PASSWORD = "{Password}";
        private const bool isIntegration = true;
        #endregion

        #region Private Variables
        /// <summary>
        /// Text settings start empty, and viewing is on by default.
        /// </summary>
        private string serverUrl = "";
        private string userName = "";
        private string password = "";
        private string displayName = "";
        private bool isViewable = true;
        #endregion

        #region Constructor
        public GenericGISProductInstance()
		    {
		    }

		    public GenericGISProductInstance(Session session) : base(session)
		    {
		    }

		    public override void AfterConstruction()
		    {
			      base.AfterConstruction();
		    }
        #endregion

        #region <Properties>
            /// <summary>
            /// Aggregated, so XPO deletes these mappings together with the instance. The partner
            /// field is productInstance on the mapping class.
            /// </summary>
            [Association("GenericGISProductInstance-AssetCategoryMapping", typeof(GenericGISAssetCategoryMapping)), Aggregated]
        public XPCollection<GenericGISAssetCategoryMapping> AssetCategoryMappings
        {
            get
            {
                return GetCollection<GenericGISAssetCategoryMapping>("AssetCategoryMappings");
            }
        }

		    /// <summary>
		    /// A write-only setter that replaces the mappings of the association with a whole
		    /// array at once.
		    /// </summary>
		    [NonPersistent]
		    public GenericGISAssetCategoryMapping[] SetAssetCategoryMappings
		    {
			      set
			      {
				        // First removes current mappings that are absent from the new array;
				        // ToList takes a snapshot so the collection is not modified while Except
				        // still enumerates it. Then each array element is added. For example,
				        // current {A,B} and value {B,C} removes A, then adds B and C. A null array
				        // throws from Except.
				        foreach (GenericGISAssetCategoryMapping mapping in AssetCategoryMappings.Except(value).ToList())
					          AssetCategoryMappings.Remove(mapping);
				        foreach (GenericGISAssetCategoryMapping mapping in value)
					          AssetCategoryMappings.Add(mapping);
			      }
		    }

		    /// <summary>
		    /// Size(-1) asks XPO for an unlimited-length column, so long URL templates are not cut
		    /// to the default string size.
		    /// </summary>
		    [Size(-1)]
		    public string ServerURL
		    {
			      get { return this.serverUrl; }
			      set
			      {
				        string oldServerURL = this.ServerURL;
				        if (oldServerURL == value)
					          return;
				        this.serverUrl = value;

				        OnChanged("ServerURL", oldServerURL, this.serverUrl);
			      }
		    }

		    public string UserName
		    {
			      get { return this.userName; }
			      set
			      {
				        string oldUserName = this.UserName;
				        if (oldUserName == value)
					          return;
				        this.userName = value;

				        OnChanged("UserName", oldUserName, this.userName);
			      }
		    }

		    public string Password
		    {
			      get { return this.password; }
			      set
			      {
				        string oldPassword = this.Password;
				        if (oldPassword == value)
					          return;
				        this.password = value;

				        OnChanged("Password", oldPassword, this.password);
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
				        var oldDisplayName = DisplayName;
				        if (oldDisplayName == value)
					          return;
				        this.displayName = value;

				        OnChanged("DisplayName", oldDisplayName, this.displayName);
			      }
		    }

		    /// <summary>
		    /// Always null; no preview image is supplied.
		    /// </summary>
		    public Image Thumbnail
		    {
			      get
			      {
				        return null;
			      }
		    }

		    public bool IsIntegration
		    {
			      get
			      {
                return true;
			      }
            set
            {
                SetPropertyValue<bool>("IsIntegration", value);
            }
		    }

		    /// <summary>
		    /// Can Data be viewed in the GIS
		    /// </summary>
		    public bool IsViewable
		    {
			      get
			      {
				        return this.isViewable;
			      }
			      set
			      {
				        var oldIsViewable = IsViewable;
				        if (oldIsViewable == value)
					          return;
				        this.isViewable = value;

				        OnChanged("IsViewable", oldIsViewable, this.isViewable);
			      }
		    }
        #endregion

        #region Methods
        /// <summary>
        /// Tokens are filled in a fixed order: the three mapping items, category, asset id, user
        /// name, password, unique id, then data-table columns. A token whose value is empty stays
        /// in the text. Values escaped with EscapeDataString turn { into %7B, so they cannot form a
        /// token for a later step.
        /// </summary>
        public string FormURLString(string assetCategory, string assetID, string uniqueID, System.Data.DataTable assetData)
        {
            string mappingValue1 = string.Empty;
            string mappingValue2 = string.Empty;
            string mappingValue3 = string.Empty;

            // With no template the result is null, unlike the empty string returned for a
            // malformed result.
            if (string.IsNullOrEmpty(this.ServerURL))
            {
                return null;
            }

            string formURL = this.ServerURL;

            // Only the first mapping whose category equals assetCategory exactly, case included,
            // is used. With no match, all three values stay empty and their tokens remain.
            foreach (GenericGISAssetCategoryMapping mapping in this.AssetCategoryMappings.Where(mapping => mapping.AssetCategory.Equals(assetCategory)))
            {
                mappingValue1 = mapping.MappingItem1;
                mappingValue2 = mapping.MappingItem2;
                mappingValue3 = mapping.MappingItem3;
                break;
            }
            //----------------
            if (formURL.IndexOf(MAPPING_ITEM1, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(mappingValue1))
            {
                // Replaces every occurrence with the escaped value; for example, "A B" turns
                // {MappingItem1} into A%20B.
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, MAPPING_ITEM1, Uri.EscapeDataString(mappingValue1), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            
            //----------------
            if (formURL.IndexOf(MAPPING_ITEM2, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(mappingValue2))
            {
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, MAPPING_ITEM2, Uri.EscapeDataString(mappingValue2), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            
            //----------------
            if (formURL.IndexOf(MAPPING_ITEM3, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(mappingValue3))
            {
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, MAPPING_ITEM3, Uri.EscapeDataString(mappingValue3), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            
            //---------------
            if (formURL.IndexOf(ASSET_CAT, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(assetCategory))
            {
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, ASSET_CAT, Uri.EscapeDataString(assetCategory), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            //---------------
            if (formURL.IndexOf(ASSET_ID, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(assetID))
            {
                // An asset id of 12/7 becomes 12%2F7, so its slash stays inside one value.
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, ASSET_ID, Uri.EscapeDataString(assetID), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            //---------------
            if (formURL.IndexOf(USER_NAME, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(UserName))
            {
                // The stored user name, and the password below, are placed in the address the same
                // way, URL-escaped.
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, USER_NAME, Uri.EscapeDataString(UserName), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            
            //---------------
            if (formURL.IndexOf(USER_PASSWORD, StringComparison.OrdinalIgnoreCase) > 0 && !string.IsNullOrEmpty(Password))
            {
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, USER_PASSWORD, Uri.EscapeDataString(Password), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            
            //---------------
            if (formURL.IndexOf(UNIQUE_ID, StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(uniqueID))
            {
                formURL = System.Text.RegularExpressions.Regex.Replace(formURL, UNIQUE_ID, uniqueID, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            //---------------
            if (assetData != null && assetData.Rows.Count > 0 && formURL.IndexOf("{", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                foreach (System.Data.DataColumn assetDataColumn in assetData.Columns)
                {
                    if (formURL.IndexOf("{", StringComparison.OrdinalIgnoreCase) < 0)
                        break;

                    if (formURL.IndexOf(assetDataColumn.ColumnName, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        var assetColumnData = assetData.Rows[0][assetDataColumn].ToString().Trim();
                        formURL = System.Text.RegularExpressions.Regex.Replace(formURL, "{" + assetDataColumn.ColumnName + "}", Uri.EscapeDataString(assetColumnData), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    }
                }
            }
            //---------------
            try
            {
                // Each inserted value was escaped as a URL component above, so its ?, & and #
                // stay data. Escaping the whole address then covers the template's own text; the
                // % of an escape already made is not escaped a second time.
                formURL = System.Text.RegularExpressions.Regex.Replace(Uri.EscapeUriString(formURL), "%25([0-9A-Fa-f]{2})", "%$1");
                // Trace: A%20B becomes A%2520B after EscapeUriString, and the %25 pattern turns it
                // back into A%20B. A result that then fails IsWellFormedUriString yields an empty
                // string, not null.
                return Uri.IsWellFormedUriString(formURL, UriKind.RelativeOrAbsolute) ? formURL : string.Empty;
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }
        #endregion
    }
}
