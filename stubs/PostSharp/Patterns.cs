// Stand-in for PostSharp Patterns' attributes (PostSharp.Patterns.Threading, .Diagnostics): with no
// weaver they mark code only; a [Dispatched] method runs on its caller's thread, nothing is logged.
using System;

namespace PostSharp.Patterns.Threading
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DispatchedAttribute : Attribute
    {
    }
}

namespace PostSharp.Patterns.Diagnostics
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class LogAttribute : Attribute
    {
        /// <summary>Takes the element out of logging that an outer Log attribute would add.</summary>
        public bool AttributeExclude { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class DiagnosableAttribute : Attribute
    {
        public bool ExcludeByDefault { get; set; }
    }
}
