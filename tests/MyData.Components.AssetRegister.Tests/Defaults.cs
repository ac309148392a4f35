using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace MyData.Tests
{
    /// <summary>
    /// An interface whose every member answers its type's default (0, null) and a flag's given
    /// answer: a service the job does not use, or a package with every feature on or off.
    /// </summary>
    internal class Defaults<T> : RealProxy
    {
        private readonly bool flags;

        private Defaults(bool flags) : base(typeof(T))
        {
            this.flags = flags;
        }

        public static T Create(bool flags = false)
        {
            return (T)new Defaults<T>(flags).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            object value = type == typeof(bool) ? flags : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }
    }
}
