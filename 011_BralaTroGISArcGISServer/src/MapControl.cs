/*
 * Hosts a browser control that shows an HTML map page copied from an embedded resource to a temp
 * file, and passes .NET calls into that page's scripts. InitializeMapLayer stores the server URL
 * and points the browser at the temp file; when loading completes, initLayers receives that URL,
 * so the URL has to be set before navigation starts. SelectAssetList runs QueryManyIDs and records
 * its arguments so that the parameterless overload can send them again. The temp file is deleted
 * when the control is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using Cysalix.Common;
using log4net;
using System.IO;
using Cysalix.Common.Util;
using System.Reflection;

namespace MyData.GIS.ArcGISServer
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class MapControl : XtraUserControl
    {

        private static readonly ILog logger = LogManager.GetLogger(typeof(MapControl));

        /// <summary>
        /// The application page path to the file that is displayed by the browser
        /// </summary>
        public String _applicationPagePath;

        /// <summary>
        /// Records the most recent layer id (in the AssetCategory slot), query and URL, even when
        /// no document is loaded yet.
        /// </summary>
        public QueryParams lastParams = new QueryParams();

        /// <summary>
        /// Written by InitializeMapLayer and read by the DocumentCompleted handler once the page
        /// has loaded.
        /// </summary>
        public String _serverUrl = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="MapControl"/> class.
        /// </summary>
        public MapControl()
        {
            // This has to run first because it creates MapWebBrowser, which the following lines
            // use.
            this.InitializeComponent();
            this.MapWebBrowser.ScriptErrorsSuppressed = MyData.Util.MDConstants.EnableScriptErrorsSuppressed;
            this.Disposed += MapControl_Disposed;
            // Each control gets its own temp page; a random name such as "x3k2p1ab.q9z" gives a
            // path ending in "x3k2p1ab.q9z.html".
            this._applicationPagePath = String.Format("{0}{1}.html", Path.GetTempPath(), Path.GetRandomFileName());
            AssemblyHelper.CopyResourceToFile(Assembly.GetExecutingAssembly(), "ArcGISServerApplicationFinal.html", this._applicationPagePath);
            // Together with the ComVisible attribute, this lets script in the page call this
            // control's public members.
            this.MapWebBrowser.ObjectForScripting = this;
            // This handler is added on top of the empty one that the designer wires up.
            MapWebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(MapWebBrowser_DocumentCompleted);
        }

        public void MapWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Blocks the UI thread for one second before calling into the page.
            Thread.Sleep(1000);
            logger.Debug("Webbrowser page document completed loading, attempting to intialize map with URL: " + this._serverUrl);
            try
            {
                // Any failure, for example a script that is missing on the page, is caught and
                // only logged at debug level.
                this.MapWebBrowser.Document.InvokeScript("initLayers", new String[] { this._serverUrl });
            }
            catch (Exception ex)
            {
                logger.Debug("Unabled to initialize map layers with URL" + this._serverUrl);
            }

        }

        /// <summary>
        /// Selects the assets matching the query on the given layer, or navigates to the url for integration
        /// </summary>
        /// <param name="layerID">the layer id</param>
        /// <param name="queryString">the query string</param>
        /// <param name="serverURL">the server url</param>
        /// <param name="isIntegration">the integration flag</param>
        internal void SelectAssetList(String layerID, String queryString, String serverURL, bool isIntegration)
        {
            // When integration is false, the loaded map is queried; otherwise the browser
            // navigates straight to serverURL.
            if (!isIntegration)
            {
                logger.Debug("Attempting to select asset(s) from map at URL: " + serverURL);
                logger.Debug("Layer ID = " + layerID);
                logger.Debug("Query String = " + queryString);
                // Before the first navigation there is no document, so the arguments are only
                // recorded for the replay overload.
                if (this.MapWebBrowser.Document != null)
                {
                    this.MapWebBrowser.Document.InvokeScript("QueryManyIDs", new String[] { serverURL, layerID, queryString });
                    lastParams.AssetCategory = layerID;
                    lastParams.QueryString = queryString;
                    lastParams.ServerURL = serverURL;
                }
                else
                {
                    lastParams.AssetCategory = layerID;
                    lastParams.QueryString = queryString;
                    lastParams.ServerURL = serverURL;
                }
            }
            else
            {
                this.MapWebBrowser.Navigate(serverURL);
            }
        }
        /// <summary>
        /// Sends the recorded query again, and does nothing while no document is loaded.
        /// </summary>
        public void SelectAssetList()
        {
            if (this.MapWebBrowser.Document != null)
            {
                logger.Debug("Attempting to select asset(s) from map at URL: " + lastParams.ServerURL);
                logger.Debug("Layer ID = " + lastParams.AssetCategory);
                logger.Debug("Query String = " + lastParams.QueryString);
                this.MapWebBrowser.Document.InvokeScript("QueryManyIDs", new String[] { lastParams.ServerURL, lastParams.AssetCategory, lastParams.QueryString });
            }
        }

        /// <summary>
        /// Initialiazes the GIS map viewer
        /// </summary>
        /// <param name="serverUrl">the arc server url</param>
        internal void InitializeMapLayer(String serverUrl)
        {
            Uri newUrl = null;
            _serverUrl = serverUrl;
            logger.Debug("Initializing web page document to embedded resource at: " + _applicationPagePath);
            // If the temp page is missing, no navigation happens and initLayers is never reached.
            if (File.Exists(this._applicationPagePath))
            {

                try
                {
                    newUrl = new Uri(this._applicationPagePath);
                }
                catch (UriFormatException f)
                {
                    logger.Info("Invalid URI format exception,the invalid URI is " + newUrl);
                    return;
                }
                catch (Exception f)
                {
                    logger.Info(f.Message);
                    return;
                }

                // Setting Url starts navigation, and DocumentCompleted then passes the _serverUrl
                // stored above to initLayers.
                this.MapWebBrowser.Url = newUrl;

            }
            else
            {
                logger.Debug("Embedded resource at: " + _applicationPagePath + " does not exist");
            }

        }

        /// <summary>
        /// Handles the Disposed event of the MapControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MapControl_Disposed(Object sender, EventArgs e)
        {
            // Removes the temp page that the constructor created; File.Delete does not throw if
            // the file is already gone.
            File.Delete(this._applicationPagePath);
        }

        #region New Event Handlers

        /// <summary>
        /// Wired by the designer but empty; the loading work is done in
        /// MapWebBrowser_DocumentCompleted.
        /// </summary>
        private void MapWebBrowser_DocumentCompleted_1(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        #endregion 
    }
}
