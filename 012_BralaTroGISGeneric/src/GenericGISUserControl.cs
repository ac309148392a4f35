/*
 * Hosts an embedded web browser that fills the control and shows GIS pages. InitializeMapLayer
 * sets the starting address and SelectAsset navigates to a given address; each logs the exception
 * message rather than letting a failure escape.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Cysalix.Controls.ExtendedWebBrowser;
using MyData.Util;

#endregion

namespace MyData.GIS.Generic
{
	  public partial class GenericGISUserControl : UserControl
	  {
        #region Private Variables
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(GenericGISUserControl));
        private bool isIntegration;
	      #endregion
        #region Public Properties
        public GenericGISUserControl()
        {
            InitializeComponent();
            // Replaces the designer's value with the shared setting; it must come after
            // InitializeComponent, which creates the browser.
            this.extendedWebBrowser.ScriptErrorsSuppressed = MDConstants.EnableScriptErrorsSuppressed;
        }

        public bool IsIntegration
        {
            get { return isIntegration; }
            set { isIntegration = value; }
        }
        #endregion


        #region Internal Methods
        internal void SelectAsset(string searchUrl)
        {
            try
            {
                extendedWebBrowser.Navigate(searchUrl);
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }

        internal void InitializeMapLayer(string serverUrl)
        {
            try
            {
                // new Uri throws for a null or malformed address such as an empty string. The
                // error is logged and the browser keeps its current page.
                extendedWebBrowser.Url = new Uri(serverUrl);
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }
        #endregion
    }
}
