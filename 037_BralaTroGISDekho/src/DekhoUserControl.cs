/*
 * Wraps a docked web browser that shows the Dekho map page and navigates it to selection URLs,
 * logging failures rather than throwing them.
 */
using System;
using System.Windows.Forms;
using log4net;
using MyData.Util;

namespace MyData.GIS.Dekho
{
    public partial class DekhoUserControl : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DekhoUserControl));

        public DekhoUserControl()
        {
            InitializeComponent();
            // Script error dialogs are shown or hidden according to a shared constant.
            extendedWebBrowser.ScriptErrorsSuppressed = MDConstants.EnableScriptErrorsSuppressed;
        }

        internal void SelectAsset(string searchUrl)
        {
            try
            {
                extendedWebBrowser.Navigate(searchUrl);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        internal void InitializeMapLayer(string serverUrl)
        {
            try
            {
                // A null, empty or relative address makes the Uri constructor throw. The error is
                // logged and the browser keeps its previous page.
                extendedWebBrowser.Url = new Uri(serverUrl);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
    }
}
