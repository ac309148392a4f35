using System;

namespace MyData.Components.AssetMerge
{
    /// <summary>
    /// Marks the merge's steps that the product's aspect weaver gave the database (Type, an
    /// IDBFactory) of the object they run on. No weaver runs here: the merge hands each step its
    /// own open connection, so the mark changes nothing in the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ImportAttribute : Attribute
    {
        public Type Type { get; set; }
    }
}
