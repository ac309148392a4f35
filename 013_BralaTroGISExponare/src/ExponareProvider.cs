/*
 * Drives an embedded Exponare web map by building URLs from the settings of the product instance
 * whose key is InstanceID. Every URL builder opens its own GIS unit of work and loads that
 * instance, so InstanceID must be set before any highlight or initialise call. An asset category
 * is resolved to a query mapping. Its query name and parameter, with the asset ID, are encoded by
 * generateInvokerQuery into ServerUrl + InvokerPage + "?" + query string. Without a usable
 * mapping, the string-based path falls back to ServerUrl + AppicationPage. The result is loaded
 * either in the hosted ExtendedWebBrowser or, once the control is in integration mode, also
 * through the shell.
 */
namespace MyData.GIS.Exponare
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Xpo;
    using log4net;
    using Asset = MyData.Data.Asset;

    /**
     * ** Exponare Provider **
     */
    public class ExponareProvider : IGISProvider, IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ExponareProvider));

        public ExponareProvider()
        {
        }

        /// <summary>
        /// WinINet option code that ends the current browser session; it is passed with no buffer,
        /// hence the zero pointer and length at each call.
        /// </summary>
        const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        /// <summary>
        /// Bound under another managed name so the platform-checking wrapper below can take the
        /// native function's name.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true)]
        static extern bool WinInetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// WinINet holds the embedded browser's session on Windows; where there is none (Mono on
        /// Linux), there is no session to end.
        /// </summary>
        static bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && WinInetSetOption(hInternet, dwOption, lpBuffer, lpdwBufferLength);
        }

        /// <summary>
        /// One control per provider, handed out by GetControl; after Dispose it is null, so no
        /// method that touches it may run afterwards.
        /// </summary>
        private ExponareUserControl _mapControl = new ExponareUserControl();

        public System.Windows.Forms.UserControl GetControl()
        {
            return _mapControl;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public bool IsIntegration
        {
            get;
            set;
        }

        public Image Thumbnail
        {
            get;
            set;
        }

        public bool IsViewable
        {
            get;
            set;
        }

        /// <summary>
        /// Key of the ExponareProductInstance row that every URL builder loads; it is the only one
        /// of these provider properties this class reads.
        /// </summary>
        public int InstanceID
        {
            get;
            set;
        }

        public IAssetRegisterGisFacade AssetRegisterGisFacade
        {
            get;
            set;
        }

        public event NotifyLayersChanged notifyLayersChanged;

        public event ReverseLinkEventHandler ReverseLinkExecuted;

        public event MapZoomValueChangedEvent mapZoomValueChanged;

        public event AssetSelectedWorkManagementEventHandler AssetSelectedInWorkManagementEventFired;

        public event NotifyAssetDetailsViewEvent AssetDetailsViewEvent;

        public void Dispose()
        {
            // The null check lets Dispose run more than once without failing.
            if (_mapControl != null)
            {
                _mapControl.Dispose();
            }
            _mapControl = null;
        }

        public void HighlightSelectedAsset(Asset asset)
        {
            // A null URI (no mapping, no instance or a bad address) means the map is left as it
            // is.
            Uri query = GenerateQueryUri(asset);
            if (query != null)
            {
                gotoUri(query);
            }
        }

        public void HighlightSelectedAssetList(System.Collections.Generic.List<Asset> assets)
        {
            if (assets == null || assets.Count == 0)
            {
                return;
            }
            // Only the first asset is ever highlighted; with several, the parent's caption gets a
            // "Warning : " prefix, once more on each such call, so the control must already have a
            // parent.
            if (assets.Count > 1)
            {
                _mapControl.Parent.Text = "Warning : " + _mapControl.Parent.Text;
            }
            HighlightSelectedAsset(assets[0]);

        }

        public void InitialiseMap()
        {
            // Shows the instance's start page with no query, built from ServerUrl and
            // AppicationPage alone.
            Uri query = GenerateQueryUri();
            if (query != null)
            {
                gotoUri(query);
            }
        }

        private void gotoUri(Uri uri)
        {
            logger.Debug("Attempting to navigate to: " + uri);

            // In integration mode the URI is also handed to the operating system shell, so it
            // opens outside this control as well.
            if (_mapControl.IsIntegration)
            {
                Process.Start(uri.ToString());
            }

            // A browser that has loaded no document yet is not navigated here, so before the first
            // page only the shell launch, if any, takes place.
            if (_mapControl.WebBrowser.Document != null)
            {
                _mapControl.WebBrowser.Document.Window.Navigate(uri);
            }
        }

        #region IGISProvider Members
        private Uri GenerateQueryUri()
        {
            Uri query = null;

            // If no instance has this key, the property reads below throw, the general catch logs
            // the message, and null is returned.
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);

                try
                {
                    logger.Debug(string.Format("Attempting to create URI for {0}{1}",
                                               instance.ServerUrl, instance.AppicationPage));

                    query = new Uri(string.Format("{0}{1}", instance.ServerUrl, instance.AppicationPage));
                }
                catch (UriFormatException e)
                {
                    logger.Debug("Invalid URI format exception,the invalid URI is " + query);
                }
                catch (Exception e)
                {
                    logger.Debug(e.Message);
                }
            }
            return query;
        }

        public List<Layer> GetMapLayers()
        {
            // A new empty list on each call; this provider reports no layers.
            return new List<Layer>();
        }

        public void SetMapLayers(Layer mapLayer)
        {
        }

        public void HighlightSelectedAssetList(string assetCategory, List<string> assetIDs)
        {
            if (assetIDs == null || assetIDs.Count == 0)
            {
                return;
            }
            // Several IDs only record a message in the control's Tag; only the first ID is
            // highlighted.
            if (assetIDs.Count > 1)
            {
                _mapControl.Tag = MessageResource.MultipleSelectionNotSupported;
            }
            // After the guard above only the category test can fail here; an empty or null
            // category highlights nothing, though the Tag may already be set.
            if (!string.IsNullOrEmpty(assetCategory) && assetIDs != null && assetIDs.Count > 0)
            {
                HighlightSelectedAsset(assetCategory, assetIDs[0]);
            }
        }

        public Uri GenerateQueryUri(Asset asset)
        {
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);

                try
                {
                    // With no mapping, GetQueryMapping returns null and the next line throws;
                    // that, a missing instance or a null parameter name all end in the catch, and
                    // null is returned rather than a fallback page.
                    AssetQueryMapping mapping = instance.GetQueryMapping(asset.AssetCategory);
                    String queryName = mapping.QueryName;
                    String parameter = mapping.Parameter;
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    // For example, category "Pipe" mapped to query "FindPipe" with parameter
                    // "PipeId" and asset ID "P-17" gives the single pair PipeId to P-17.
                    parameters.Add(parameter, asset.AssetID);
                    return GenerateQueryUri(queryName, parameters);
                }
                catch (Exception e)
                {
                    return null;
                }
            }
        }
        #endregion

        #region IExternalLink Members

        public void ExecuteReverseLink(string assetType, string assetID)
        {
            //Do nothing!
        }

        #endregion

        #region IExternalMap Members

        /**
         * Generate a query URI to obtain an HTML map invocation URL
         * - queryName: The query name used to query the result layer.
         */
        internal Uri GenerateQueryUri(string queryName, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            Uri query = null;

            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // This is a separate unit of work from any the caller holds, so the instance is
                // loaded again here.
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);
                /**
                 * The format of the HTLM map invocation URL is
                 * http://host[:port]/exponare-server/Handlers/GenerateMap.ashx?page=HTMLPage&Context=HTMLContext&QueryName=QueryName&ParamNameArray=ParameterName&ParamValueArray=ParameterValue
                 * host: The host of the exponare-server
                 * port: The port on which the web application is served. Optional.
                 */
                try
                {
                    // Address is ServerUrl + InvokerPage + "?" + query string. The query name and
                    // the parameter names and values are inserted URL-encoded.
                    logger.Debug(string.Format("Attempting to create URI for {0}{1}?{2}",
                                               instance.ServerUrl, instance.InvokerPage, queryName));
                    // The query name and parameter pairs are escaped inside generateInvokerQuery,
                    // but AppicationPage and WorkContext go in as stored.
                    string queryString = generateInvokerQuery(instance.AppicationPage, instance.WorkContext, queryName, parameters);
                    query = new Uri(string.Format("{0}{1}?{2}", instance.ServerUrl, instance.InvokerPage, queryString));
                }
                catch (UriFormatException e)
                {
                    logger.Debug("Invalid URI format exception,the invalid URI is " + query);
                }
                catch (Exception e)
                {
                    logger.Debug(e.Message);
                }
            }
            return query;
        }

        /**
         * Generate the HTML map invocation URL
         * - appPage: The invoked HTML page name
         * - workContext: The invoked HTML context
         * - queryName: The invoked query name
         * - parameters: Parameter names and the list of parameter values
         */
        private static string generateInvokerQuery(string appPage, string workContext, string queryName, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            /**
             * The format of the HTLM map invocation URL is
             * http://host[:port]/exponare-server/Handlers/GenerateMap.ashx?page=HTMLPage&Context=HTMLContext&QueryName=QueryName&ParamNameArray=ParameterName&ParamValueArray=ParameterValue
             * host: The host of the exponare-server
             * port: The port on which the web application is served. Optional.
             */
            string queryString = string.Format("page={0}&Context={1}&QueryName={2}",
                                                appPage, workContext, Uri.EscapeDataString(queryName));
            // Parameter of exponare-server 4.0.1.0 is "&ParamName0=NameArray:ParamName"
            StringBuilder pars = new StringBuilder(queryString);

            // The counter is the shared suffix that pairs each name with its value: the first pair
            // becomes ParamName0/ParamValue0, the second ParamName1/ParamValue1, and so on.
            int i = 0;
            foreach (KeyValuePair<string, string> param in parameters)
            {
                // Uri.EscapeDataString throws on null, so a null key, value or query name raises
                // ArgumentNullException, which the caller's general catch turns into a null URI.
                pars.Append(string.Format("&ParamName{0}={1}&ParamValue{0}={2}", i, Uri.EscapeDataString(param.Key), Uri.EscapeDataString(param.Value)));
                i++;
            }

            return pars.ToString();
        }

        public void HighlightSelectedAsset(string assetCategory, string assetID)
        {
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);
                // A mapping is needed with both AssetCategory and Parameter set; each
                // GetQueryMapping call runs its own database query, so up to three run here. When
                // no instance has the key, the first call throws out of this method.
                if (instance.GetQueryMapping(assetCategory) != null
                && instance.GetQueryMapping(assetCategory).AssetCategory != null
                && instance.GetQueryMapping(assetCategory).Parameter != null)
                {
                    Uri query = GenerateQueryUri(assetCategory, assetID);
                    logger.Debug("Attempting to navigate to " + query);
                        // With no document or window loaded yet, the URI is assigned to Url to
                        // start the first load; otherwise it is navigated in the existing window,
                        // which happens only when the URI is not null.
                        if (_mapControl.WebBrowser.Document == null || _mapControl.WebBrowser.Document.Window == null)
                        {
                            // Ends the WinINet session before loading; the wrapper makes this a
                            // no-op off Windows.
                            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
                            // Unlike gotoUri, neither branch checks IsIntegration, so this path
                            // never launches the shell.
                            _mapControl.WebBrowser.Url = query;
                        }
                        else if (query != null)
                        {
                            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
                            _mapControl.WebBrowser.Document.Window.Navigate(query);
                        }


                }
            }
        }

        private Uri GenerateQueryUri(string assetCategory, string assetID)
        {
            Uri query = null;

            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                // A missing instance throws here with no catch; HighlightSelectedAssetIntegration
                // catches it, while HighlightSelectedAsset has already failed on the same lookup.
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);
                AssetQueryMapping mapping = instance.GetQueryMapping(assetCategory);
                // No mapping for the category falls back to the start page, so the map still
                // opens, just without a query.
                if (mapping == null)
                {
                    logger.Debug(string.Format("There was not AssetCategoryMapping for {0}, {1}", assetCategory, assetID));
                    try
                    {
                        query = new Uri(string.Format("{0}{1}", instance.ServerUrl, instance.AppicationPage));
                    }
                    catch (UriFormatException e)
                    {
                        logger.Debug("Invalid URI format exception,the invalid URI is " + query);
                    }
                    catch (Exception e)
                    {
                        logger.Debug(e.Message);
                    }
                    return query;
                }
                String queryName = mapping.QueryName;
                String parameter = mapping.Parameter;
                // A mapping with an empty query name or parameter gets the same start-page
                // fallback rather than a query with blank fields.
                if (string.IsNullOrEmpty(queryName) || string.IsNullOrEmpty(parameter))
                {
                    logger.Debug(string.Format("There should be query name and parameter in {0}, {1}", assetCategory, assetID));
                    try
                    {
                        query = new Uri(string.Format("{0}{1}", instance.ServerUrl, instance.AppicationPage));

                    }
                    catch (UriFormatException e)
                    {
                        logger.Debug("Invalid URI format exception,the invalid URI is " + query);
                    }
                    catch (Exception e)
                    {
                        logger.Debug(e.Message);
                    }
                    return query;
                }
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add(parameter, assetID);
                // Only the full mapping case reaches the encoded invoker query.
                return GenerateQueryUri(queryName, parameters);
            }
        }

        public void SetMapLayers()
        {
        }

        public string GetAssetCategoryMapping(string gisLayer)
        {
            using (var uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                ExponareProductInstance instance = uow.GetObjectByKey<ExponareProductInstance>(InstanceID);
                // Returns the category of the first mapping in collection order whose Layer equals
                // the given layer; a mapping with a null Layer throws when it is reached.
                foreach (AssetQueryMapping mapping in instance.AssetQueryMappings)
                {
                    if (mapping.Layer.Equals(gisLayer))
                    {
                        return mapping.AssetCategory;
                    }
                }
            }
            // The empty string, not null, signals that no mapping names this layer.
            return "";
        }

        public void HighlightSelectedAssetIntegration(string AssetCategory, string AssetID)
        {
            Uri query = null;
            // The flag is set on the shared control and not reset here, so from now on gotoUri
            // also starts the shell and the control no longer cancels new-window requests.
            _mapControl.IsIntegration = true;
            try
            {
                // Exceptions from building the URI, including a missing instance, are logged and
                // leave query null, so nothing is navigated.
                query = GenerateQueryUri(AssetCategory, AssetID);
            }
            catch (UriFormatException e)
            {
                logger.Debug("Invalid URI format exception,the invalid URI is " + query);
            }
            catch (Exception e)
            {
                logger.Debug(e.Message);
            }
            if (query != null)
            {
                gotoUri(query);
            }
        }

        public void GotoGPSCoordinates(string latitude, string longitude)
        {
        }

        public void SetMapLayers(List<Layer> layers)
        {
        }

        #endregion
    }
}
