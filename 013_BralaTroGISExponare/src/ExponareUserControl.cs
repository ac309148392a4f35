/*
 * Hosts an ExtendedWebBrowser that fills the control and applies the shared script-error
 * suppression setting to it. The IsIntegration flag is set by the provider and read both there and
 * by the new-window handler below.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using MyData.Util;
using Asset = MyData.Data.Asset;

namespace MyData.GIS.Exponare
{
    [ComVisible(true)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
    public partial class ExponareUserControl : UserControl
    {
        private bool isIntegration = false;

        public ExponareUserControl()
        {
            InitializeComponent();
            WebBrowser.ScriptErrorsSuppressed = MDConstants.EnableScriptErrorsSuppressed;
        }

        public bool IsIntegration
        {
            get { return isIntegration; }
            set { isIntegration = value; }
        }
        private void WebBrowser_NewWindow(object sender, CancelEventArgs e)
        {
        }

        private void extendedWebBrowser1_StartNewWindow(object sender, Cysalix.Controls.ExtendedWebBrowser.BrowserExtendedNavigatingEventArgs e)
        {
            if (!IsIntegration)
            {
                // Outside integration mode the separate window is cancelled; in either mode the
                // requested URL is then loaded in the embedded browser.
                e.Cancel = true;
            }
            WebBrowser.Navigate(e.Url);
        }
    }
}
