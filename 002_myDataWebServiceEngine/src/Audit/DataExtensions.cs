using System;
using Cysalix.Common.Util;

namespace myDataWebService.Audit.Util
{
    /// <summary>
    /// The extension form in which the engine reads a type's default value.
    /// </summary>
    public static class DataExtensions
    {
        /// <summary>Null for reference types, the zero value for value types.</summary>
        public static object GetDefaultValue(this Type type)
        {
            return CysalixUtilities.GetDefaultValue(type);
        }
    }

    /// <summary>
    /// Marks a method that archives asset rows. No weaver runs here: the marked method does its
    /// work itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ArchiveAttribute : Attribute
    {
    }
}
