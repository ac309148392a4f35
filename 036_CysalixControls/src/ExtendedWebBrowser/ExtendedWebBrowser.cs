using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cysalix.Controls.ExtendedWebBrowser
{
    /// <summary>
    /// A web browser that tells, before a page opens a new window, which address the window
    /// would show: StartNewWindow may cancel the window (the host then usually shows the address
    /// itself).
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNewWindow;

        /// <summary>
        /// The window would show the link the pointer is on, which the status text holds.
        /// </summary>
        protected override void OnNewWindow(CancelEventArgs e)
        {
            Uri url;
            Uri.TryCreate(StatusText, UriKind.Absolute, out url);
            var args = new BrowserExtendedNavigatingEventArgs(url, null, UrlContext.None);
            if (StartNewWindow != null)
            {
                StartNewWindow(this, args);
            }
            e.Cancel = args.Cancel;
            if (!e.Cancel)
            {
                base.OnNewWindow(e);
            }
        }
    }

    /// <summary>
    /// The address a new window would show, the frame it was asked for and how it was asked;
    /// Cancel stops the window.
    /// </summary>
    public class BrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        public BrowserExtendedNavigatingEventArgs(Uri url, string frame, UrlContext navigationContext)
        {
            Url = url;
            Frame = frame;
            NavigationContext = navigationContext;
        }

        public Uri Url { get; private set; }

        public string Frame { get; private set; }

        public UrlContext NavigationContext { get; private set; }
    }
}
