/*
 * Hosts an embedded web browser that shows Enlighten map pages and navigates it to URIs supplied
 * by the provider. Callers go through SelectAsset or Navigate. Navigation failures are logged at
 * debug level and swallowed. Any request from a page to open a separate window is cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

using MyData.Util;
using System.Diagnostics;
using System.Security.Permissions;
using Cysalix.Controls.ExtendedWebBrowser;
using System.Security.Policy;


namespace MyData.GIS.Enlighten
{
    public partial class EnlightenMapControl : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EnlightenMapControl));
        public EnlightenMapControl()
        {
            InitializeComponent();
            // Whether script error dialogs appear comes from a shared application-wide setting,
            // not from this control.
            EnlightenWebBrowser.ScriptErrorsSuppressed = MDConstants.EnableScriptErrorsSuppressed;
        }

        public void Navigate(Uri uri)
        {
            logger.Debug("Attempting to navigate to URI : "+uri);
            // Every exception is caught and logged, so a bad or unreachable URI does not reach the
            // caller.
            try
            {
                EnlightenWebBrowser.Navigate(uri);
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to navigate to URI : " + uri);
                logger.Debug("Exception thrown: " + ex.Message);
            }
        }

        public void SelectAsset(Uri uri)
        {
            Navigate(uri);
        }

        /// <summary>
        /// Both window-opening events are cancelled, so pages cannot open pop-up or new browser
        /// windows from the control.
        /// </summary>
        void EnlightenWebBrowser_StartNewWindow(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            e.Cancel = true;
        }

        void EnlightenWebBrowser_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The handlers are detached whatever the disposing flag is, before the base class
            // disposes the child controls.
            if (this.EnlightenWebBrowser != null)
            {
                this.EnlightenWebBrowser.StartNewWindow -= EnlightenWebBrowser_StartNewWindow;
                this.EnlightenWebBrowser.NewWindow -= EnlightenWebBrowser_NewWindow;
            }
            base.Dispose(disposing);
        }
    }
}
