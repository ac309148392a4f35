using System;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Describes a GIS provider class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GISProviderAttribute : Attribute
    {
        public string Description { get; set; }
    }
}
