using System;
using System.Windows.Forms;
using MyData.Components.Security;

namespace MyData.Components.GIS
{
    /// <summary>
    /// GIS configuration window; access is checked through IAccessControllable.
    /// </summary>
    public interface IGISConfigurationService : IAccessControllable
    {
        /// <summary>
        /// Shows MyDataPresenter GISPlugin Dialog
        /// </summary>
        /// <param name="gisProductLocator">The GIS product locator.</param>
        /// <param name="ConfigurationChanged">Handler called when the configuration changes.</param>
        void ShowWindow(IGisProductLocator gisProductLocator, EventHandler ConfigurationChanged);
    }
}
