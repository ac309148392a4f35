/*
 * Event arguments that keep a product name in a private property set by the constructor.
 */
using System;

namespace MyData.Components.GIS
{
  public class SelectedProductChangedEventArgs : EventArgs
  {
    private string ProductName { get; set; }

    public SelectedProductChangedEventArgs(string name)
    {
      ProductName = name;
    }
  }
}
