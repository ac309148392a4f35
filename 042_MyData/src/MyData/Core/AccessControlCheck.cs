using System;
using System.Reflection;
using MyData.Components.Security;
using PostSharp.Aspects;

namespace MyData.Core
{
    /// <summary>
    /// The permission check that 031's AccessControl aspect makes on entry to the methods of a
    /// class it marks. No aspect weaver runs here, so the marked services call it themselves.
    /// </summary>
    internal static class AccessControlCheck
    {
        /// <summary>
        /// Whether the current user holds the right the AccessControl attribute of the instance's
        /// class asks for; when not, the user is told so if showMessage is set.
        /// </summary>
        public static bool Allows(IAccessControllable instance, MethodBase method, bool showMessage)
        {
            var aspect = (AccessControlAttribute)Attribute.GetCustomAttribute(instance.GetType(), typeof(AccessControlAttribute));
            aspect.ShowMessage = showMessage;
            var args = new MethodExecutionArgs(instance, null) { Method = method };
            aspect.OnEntry(args);
            return args.FlowBehavior != FlowBehavior.Return;
        }
    }
}
