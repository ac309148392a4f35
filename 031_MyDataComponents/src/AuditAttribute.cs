using System;

namespace MyData.Components
{
    /// <summary>
    /// Marks the data manager's reads of a record from the database, the calls the product's
    /// aspect weaver audited. No weaver runs here, so the mark changes nothing in the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AuditAttribute : Attribute
    {
    }
}
