/*
 * Declares the GIS plugin registry and three event delegates. Plugins are initialized, added one
 * at a time, listed and refreshed. The ConfigurationChanged and IntegrationFired methods sit
 * beside events of matching names, and IntegrationFired takes an integration product instance and
 * a product instance name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.GIS;

namespace MyData.Components.GIS
{
    public delegate void SelectedProductChanged(object sender, SelectedProductChangedEventArgs e);
    public delegate void SelectedProductInstanceChanged(object sender, SelectedProductInstanceChangedEventArgs e);
    public delegate void IntegrationFiredEventHandler(object sender, IntegrationFiredEventHandlerArgs e);
    public interface IGisProductLocator
    {
        event IntegrationFiredEventHandler IntegrationFiredEvent;
        void InitializeGisPlugins();
        void AddPlugin(IGisPlugin config);
        List<IGisPlugin> GetPlugins();
        void RefreshGisPlugins();
        void ConfigurationChanged();
        event EventHandler ConfigurationChangedEvent;
        void IntegrationFired(string integrationProductInstance, string productInstanceName);
    }
}
