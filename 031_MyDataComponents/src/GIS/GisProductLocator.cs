using System;
using System.Collections.Generic;
using MyData.GIS;
using MyData.Components.ApplicationCustomization;

namespace MyData.Components.GIS
{
    /// <summary>
    /// The GisProductLocator class is the main interface between the 
    /// PackageManager and the MyData GIS assemblies. It identifies what assemblies
    /// have been installed and have a GIS assembly as one of its features
    /// </summary>
    /// <remarks>
    /// This class could move to loading various applications rather than
    /// just GIS ones, as no feature is particuarly GIS specific
    /// </remarks>
    public class GisProductLocator : IGisProductLocator
  {
    private readonly GisAssemblyManager _gisAssemblyManager;
    private readonly IMyDataPackageDescriptor _applicationDescriptor;

    private readonly List<IGisPlugin> _plugins = new List<IGisPlugin>();

    public GisProductLocator(GisAssemblyManager gisAssemblyManager, IMyDataPackageDescriptor applicationDescriptor)
    {
      this._gisAssemblyManager = gisAssemblyManager;
      _applicationDescriptor = applicationDescriptor;
    }

    public void InitializeGisPlugins()
    {
      // The list is cleared before loading, so repeated calls replace the plugins rather than
      // adding duplicates, and plugins added through AddPlugin are dropped as well.
      _plugins.Clear();

      List<string> gisAssemblies = new List<string>();
      if (_applicationDescriptor.IsPluginGISArcGISEngineOn)
      {
        gisAssemblies.Add("MyData.GIS.ArcGISEngine");
      }
      if (_applicationDescriptor.IsPluginGISArcGISServerOn)
      {
        gisAssemblies.Add("MyData.GIS.ArcGISServer");
      }
      if (_applicationDescriptor.IsPluginGISDekhoOn)
      {
        gisAssemblies.Add("MyData.GIS.Dekho");
      }
      if (_applicationDescriptor.IsPluginGISEnlightenOn)
      {
        gisAssemblies.Add("MyData.GIS.Enlighten");
      }
      if (_applicationDescriptor.IsPluginGISEnquiryOn)
      {
        gisAssemblies.Add("MyData.GIS.Enquiry");
      }
      if (_applicationDescriptor.IsPluginGISExponareOn)
      {
        gisAssemblies.Add("MyData.GIS.Exponare");
      }
      if (_applicationDescriptor.IsPluginGISGenericOn)
      {
        gisAssemblies.Add("MyData.GIS.Generic");
      }
      if ( _applicationDescriptor.IsPluginGISIFMOn)
      {
        gisAssemblies.Add("MyData.GIS.IFM");
      }
      if (_applicationDescriptor.IsPluginGISIntraMapsOn)
      {
        gisAssemblies.Add("MyData.GIS.IntraMaps");
      }
      if (_applicationDescriptor.IsPluginGISMapXtremeOn)
      {
        gisAssemblies.Add("MyData.GIS.MapXtreme");
      }
      if (_applicationDescriptor.IsPluginGISTechnologyOneOn)
      {
        gisAssemblies.Add("MyData.GIS.TechnologyOne");
      }

      if (_applicationDescriptor.IsPluginGISIntraMaps8On)
      {
        gisAssemblies.Add("MyData.GIS.IntraMaps8");
      }


      // Only assemblies whose flag is on in the package descriptor are requested, in the order
      // listed above.
      foreach (IGisPlugin plugin in this._gisAssemblyManager.LoadGisAssemblies(gisAssemblies))
      {
        this._plugins.Add(plugin);
      }
    }

    /// <summary>
    /// Appends without checking for duplicates; the next InitializeGisPlugins call removes plugins
    /// added this way.
    /// </summary>
    public void AddPlugin (IGisPlugin config)
    {
      _plugins.Add(config);
    }

    public void RefreshGisPlugins()
    {
      // Endure new packages installed into MyDAta resource directory
      // (as opposed to GacInstall directory)
      // are picked up for this instance of the application
      this.InitializeGisPlugins();
    }
    public event EventHandler ConfigurationChangedEvent;

    public void ConfigurationChanged()
    {
      if (ConfigurationChangedEvent != null)
        ConfigurationChangedEvent(this, EventArgs.Empty);
    }

    public event IntegrationFiredEventHandler IntegrationFiredEvent;
    public void IntegrationFired(string integrationProductName, string productInstanceName)
    {
      if (IntegrationFiredEvent != null)
      {
        this.IntegrationFiredEvent(this, new IntegrationFiredEventHandlerArgs(integrationProductName, productInstanceName));
      }
    }
    /// <summary>
    /// Returns the live list, so callers that change it change the locator's own state.
    /// </summary>
    public List<IGisPlugin> GetPlugins()
    {
      return this._plugins;
    }

  }
}
