using System;

namespace MyData.Components.GIS
{
  public class IntegrationFiredEventHandlerArgs : EventArgs
  {
    /// <summary>
    /// Event args used when a plugin Integration Point is called
    /// </summary>
    /// <param name="product">Name of the plugin</param>
    /// <param name="instanceName">The name of the Integration Instance</param>
    public IntegrationFiredEventHandlerArgs(string product, string instanceName)
    {
      // Both values are stored without checking, so either one may be null or empty.
      Product = product;
      InstanceName = instanceName;
    }
    /// <summary>
    /// The plugin name
    /// </summary>
    public string Product { get; set; }
    /// <summary>
    /// The name of the IntegrationInstnace that triggered the inegration point
    /// </summary>
    public string InstanceName { get; set; }
  }
}
