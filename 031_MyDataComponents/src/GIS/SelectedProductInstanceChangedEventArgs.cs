/*
 * Event arguments that keep a product name and an instance name, each in a private property set by
 * the constructor.
 */
using System;

namespace MyData.Components.GIS
{
  public class SelectedProductInstanceChangedEventArgs : EventArgs
  {
    private string InstanceName { get; set; }
    private string ProductName { get; set; }

    public SelectedProductInstanceChangedEventArgs(string productName,
      string instanceName)
    {
      ProductName = productName;
      InstanceName = instanceName;
    }
  }
}
