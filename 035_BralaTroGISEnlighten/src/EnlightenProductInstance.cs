/*
 * Persists one configured Enlighten server through XPO. Each instance holds a display name, a
 * server address, flags, and an aggregated set of mappings from asset categories to a map layer,
 * column and integration function. GenerateUri and GenerateUriMultiSelect find the mapping for an
 * asset category and turn it, with one or many asset IDs, into an IntegrationLogon.cfm address on
 * that server. When no mapping exists, or its layer is empty, both return a generic logon address
 * with empty layer, column and keys. Property setters raise XPO change notifications, so the
 * session tracks and saves edits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Xpo;
using MyData.GIS;
using log4net;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.DB;
using MyData.Util;

using System.Security.Cryptography;
using System.ComponentModel;


namespace MyData.GIS.Enlighten
{
    /// <summary>
    /// EnlightenProductInstance that extends XPObject and implements IProductInstance and all its members
    /// </summary>
    public class EnlightenProductInstance : XPObject, IProductInstance, INotifyPropertyChanged
    
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EnlightenProductInstance));
        private string instanceName = "";

        /// <summary>
        /// Setting the same value returns early, so no change notification is raised and the object
        /// is not marked modified.
        /// </summary>
        public string DisplayName
        {
            get { return  instanceName; }
            set {
                string oldDisplayName = instanceName;
                   if (oldDisplayName == value) 
                    return;

                     
                instanceName = value;
                OnChanged("DisplayName",oldDisplayName,instanceName);
               
             
            }
        }

        public EnlightenProductInstance()
        {

        }
        /// <summary>
        /// XPO uses this session-bound constructor when it loads or creates instances inside a unit
        /// of work.
        /// </summary>
        public EnlightenProductInstance(Session session)
            : base(session)
        {

        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        private string serverUrl = "";

        public string ServerURL
        {
            get { return serverUrl; }
            set { 
                 string oldServerURL = serverUrl;
                    if (oldServerURL == value)
                        
                        return;


                    serverUrl = value;
                    OnChanged("ServerURL", oldServerURL, serverUrl);              
            }
        }

        /// <summary>
        /// Aggregated means the mappings belong to this instance and are deleted along with it.
        /// </summary>
        [Association("EnlightenProductInstance-EnlightenAssetCategoryMappings", typeof(EnlightenAssetCategoryMapping)), Aggregated]
        public XPCollection<EnlightenAssetCategoryMapping> EnlightenAssetCategoryMappings
        {
            get { return GetCollection<EnlightenAssetCategoryMapping>("EnlightenAssetCategoryMappings"); }
        }

        internal void Dispose()
        {

        }

        internal Uri GenerateUri(string assetCategory, string assetID) 
        {
            
            EnlightenAssetCategoryMapping assetMapping = null;

            // The loop does not stop at the first match. When several mappings share the category
            // name, the last one in collection order is used.
            foreach (EnlightenAssetCategoryMapping mapping in EnlightenAssetCategoryMappings)
            {

                if (mapping.AssetCategoryName == assetCategory)
                {
                    assetMapping = mapping;
                }
            }

            // A category with no mapping, or a mapping without a layer, falls back to the generic
            // logon page. On this path only a malformed server URL makes the method return null.
            if (assetMapping == null || String.IsNullOrEmpty(assetMapping.Layer))
            {
                string strUri = string.Format("{0}/IntegrationLogon.cfm?application=Cysalix&function=\"&layer=''&column=''&keys=''&refresh=YES", serverUrl);
                try
                {
                    Uri uri = new Uri(strUri);
                    return uri;
                }
                catch (UriFormatException) { }
                
                return null;

            }
            string myUri = "{0}/IntegrationLogon.cfm?application=Cysalix&function={1}&layer={2}&column={3}&keys={4}&refresh=YES";
            string strMyUri = string.Format(myUri, serverUrl, Uri.EscapeDataString(assetMapping.IntegrationFunction ?? ""), Uri.EscapeDataString(assetMapping.Layer), Uri.EscapeDataString(assetMapping.Column ?? ""), Uri.EscapeDataString(assetID));
            try
            {
                Uri uri = new Uri(strMyUri);
                return uri;
            }
            catch (Exception) {
                return null;
            }

        }

        internal Uri GenerateUriMultiSelect(string assetCategory, List<string> assetIDs)
        {
            
            EnlightenAssetCategoryMapping assetMapping = null;
            Uri uri = null;
            string strUri = "";

            StringBuilder assetIDsBuilder = new StringBuilder();

            // Each ID is escaped and followed by a caret, the last one included. ["A 1","B"]
            // becomes "A%201^B^", and an empty list yields empty keys.
            foreach (string assetID in assetIDs)
            {
                assetIDsBuilder.Append(Uri.EscapeDataString(assetID) + "^");
            }

            string strassetIDs = assetIDsBuilder.ToString();

            foreach (EnlightenAssetCategoryMapping mapping in EnlightenAssetCategoryMappings)
            {

                if (mapping.AssetCategoryName == assetCategory)
                {
                    assetMapping = mapping;
                }
            }

            // This is the same fallback as GenerateUri, and the collected IDs are not used on this
            // path.
            if (assetMapping == null || String.IsNullOrEmpty(assetMapping.Layer))
            {
                strUri = string.Format("{0}/IntegrationLogon.cfm?application=Cysalix&function=\"&layer=''&column=''&keys=''&refresh=YES", serverUrl);
                try
                {
                    uri = new Uri(strUri);
                   
                }
                catch (UriFormatException) {
                    logger.Debug("Invalid URI format exception,the invalid URI is "+strUri);
                    return null;
                }
                catch (Exception e)
                {
                    logger.Debug(e.Message);
                    return null;
                }

                return uri;
            }
            string myUri = "{0}/IntegrationLogon.cfm?application=Cysalix&function={1}&layer={2}&column={3}&keys={4}&refresh=YES";
            // The keys value is the caret-separated list built above, whose IDs are already
            // escaped, so it is not escaped again.
            string strMyUri = string.Format(myUri, serverUrl, Uri.EscapeDataString(assetMapping.IntegrationFunction ?? ""), Uri.EscapeDataString(assetMapping.Layer), Uri.EscapeDataString(assetMapping.Column ?? ""), strassetIDs);
            
 
                try
                {
                    uri = new Uri(strMyUri);
                    
                }
                catch (UriFormatException) {
                    // The fallback branch logs at debug level, while failures here log at info
                    // level.
                    logger.Info("Invalid URI format exception,the invalid URI is " + strMyUri);
                    
                    return null;
                }
                 catch (Exception e)
                {
                     logger.Info(e.Message);
                    return null;
                }
                
                return uri;
           
        }
       
        #region IGISProductInstance Members


        public System.Drawing.Image Thumbnail
        {
            // No preview image is provided, so this always returns null.
            get { return null; }
        }
        private bool isIntegration=true;

     
        public bool IsIntegration
        {
            get
            {
                return isIntegration;
            }
            set

            {
                // SetPropertyValue assigns the field and raises the change notification through
                // XPO, as the hand-written setters do.
                SetPropertyValue<bool>("IsIntegration", ref isIntegration, value);
            }
        }

       private bool isViewable=true;
  
        public bool IsViewable
        {
            get
            {
                return isViewable;
            }
            set
            {

                bool oldIsViewable = isViewable;
                    
                if (oldIsViewable == value) 
                    return;
               isViewable = value;
               OnChanged("IsViewable", oldIsViewable, isViewable);


            }
        }





      

        #endregion IGISProductInstance Members

    }

}
