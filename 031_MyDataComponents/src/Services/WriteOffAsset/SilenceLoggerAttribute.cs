using System;

namespace MyData.Components.Services.WriteOffAsset
{
    /// <summary>
    /// Marks the write-off service's calls whose logging the product's aspect weaver silenced. No
    /// weaver runs here, so the mark changes nothing in the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SilenceLoggerAttribute : Attribute
    {
    }
}
