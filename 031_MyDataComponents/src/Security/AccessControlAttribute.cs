/*
 * PostSharp aspect that guards an instance method. Before the body runs, OnEntry takes the current
 * user from the instance's access control manager and checks the configured right against the
 * descriptor identifier. If the check fails, or there is no manager or user, it logs the refusal
 * and may show a warning through the instance's MessageService. It then sets the method's return
 * value to ReturnValue and makes the method return at once. CompileTimeValidate rejects static
 * methods and types not implementing IAccessControllable at build time, which is what lets OnEntry
 * cast args.Instance without checking.
 */
using System;
using PostSharp.Aspects;
using PostSharp.Aspects.Configuration;
using PostSharp.Aspects.Serialization;
using System.Reflection;
using log4net;

namespace MyData.Components.Security
{
    [Serializable]
    [OnMethodBoundaryAspectConfiguration( SerializerType = typeof( MsilAspectSerializer ) )]
    public class AccessControlAttribute : OnMethodBoundaryAspect
    {
        private readonly ComponentType componentType;
        private readonly string accessControlDescriptorIdentifier;
        private readonly AccessRight accessRight;
        /// <summary>
        /// Handed back to the caller in place of the guarded method's result whenever access is
        /// refused.
        /// </summary>
        private readonly object returnValue;

        private static readonly ILog logger = LogManager.GetLogger(typeof(AccessControlAttribute));

        /// <summary>
        /// Three-argument form: refused calls return null.
        /// </summary>
        public AccessControlAttribute(ComponentType componentType, string accessControlDescriptorIdentifier, AccessRight accessRight)
            : this(componentType, accessControlDescriptorIdentifier, accessRight, null)
        {
        }

        public AccessControlAttribute(ComponentType componentType, string accessControlDescriptorIdentifier, AccessRight accessRight, object returnValue)
        {
            // Warnings are shown by default; the public property lets an attribute usage switch
            // them off with a named argument.
            ShowMessage = true;
            this.componentType = componentType;
            this.accessControlDescriptorIdentifier = accessControlDescriptorIdentifier;
            this.accessRight = accessRight;
            this.returnValue = returnValue;
        }

        public ComponentType ComponentType
        {
            get { return componentType; }
        }

        public string AccessControlDescriptorIdentifier
        {
            get { return accessControlDescriptorIdentifier; }
        }

        public AccessRight AccessRight
        {
            get { return accessRight; }
        }

        public object ReturnValue
        {
            get { return returnValue; }
        }

        public bool ShowMessage { get; set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            // Starts false, so a missing manager or a missing user counts as a refusal.
            bool accessAllowed = false;
            IUser user = null;

            // The instance of the current method must be IAccessControllable.
            IAccessControllable instance = (IAccessControllable)args.Instance;

            // check the current user's permission
            if (instance.Manager != null)
            {
                user = instance.Manager.CurrentUser;
                if (user != null)
                {
                    // The access type comes from the attribute's ComponentType, or from the
                    // instance itself for any other type.
                    string accessType = getAccessType(instance);
                    accessAllowed = user.CheckPermission(accessType, AccessControlDescriptorIdentifier, AccessRight);
                }
            }

            // if not allowed access, set the return value to the class member and
            // flow the behaviour to immediately return to the caller.
            if (!accessAllowed)
            {
                logger.DebugFormat("Current user: '{0}' does not have the sufficient rights to invoke '{1}'", user, args.Method.Name);
                if (ShowMessage && instance.MessageService != null)
                {
                    instance.MessageService.ShowMessage("You are not authorised to perform this action.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                // Set before the flow change so the early return hands back the configured value.
                args.ReturnValue = returnValue;

                // FlowBehavior.Return skips the method body and returns straight to the caller.
                args.FlowBehavior = FlowBehavior.Return;
            }
        } 

        /// <summary>
        /// System, StrategicMaintenancePlanning, Integration and Matrix map to fixed strings. Any
        /// other value uses the instance's AccessType; for example, ComponentType.Matrix always
        /// checks "Matrix", whatever class it decorates.
        /// </summary>
        private string getAccessType(IAccessControllable instance)
        {
            switch (this.ComponentType)
            { 
                case ComponentType.System:
                    return "System";
                case ComponentType.StrategicMaintenancePlanning:
                    return "StrategicMaintenancePlanning";
                case ComponentType.Integration:
                    return "Integration";
                case ComponentType.Matrix:
                    return "Matrix";
                default:
                    return instance.AccessType;                 
            }
             
        }

        public override bool CompileTimeValidate(MethodBase method)
        {
            // Runs when the aspect is applied at build time; static methods have no instance to
            // cast.
            if (method.IsStatic || !typeof(IAccessControllable).IsAssignableFrom(method.DeclaringType))
            {
                string message = string.Format(
                    "Cannot apply AccessControlAttribute to method {0}.{1} because it is not an instance method of a type implementing IAccessControllable", method.DeclaringType.FullName, method.Name);
                // Reporting at Error severity fails the build, and returning false keeps the
                // aspect off the method.
                PostSharp.Extensibility.Message.Write(PostSharp.MessageLocation.Of(method), PostSharp.Extensibility.SeverityType.Error, "Class Not IAccessControllable", message);
                return false;
            }
            return true;
        }
    }
}
