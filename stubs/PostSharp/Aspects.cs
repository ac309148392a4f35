// Stand-in for PostSharp's aspects (PostSharp.Aspects): there is no weaver here, so an aspect is a
// plain attribute that runs only where code calls it, as the already-woven code does.
using System;
using System.Reflection;

namespace PostSharp.Aspects
{
    public enum FlowBehavior
    {
        Default,
        Return
    }

    /// <summary>The arguments of an intercepted call.</summary>
    public abstract class Arguments
    {
    }

    public class Arguments<TArg0, TArg1> : Arguments
    {
        public TArg0 Arg0;
        public TArg1 Arg1;
    }

    /// <summary>What an OnMethodBoundaryAspect sees of the call it wraps.</summary>
    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments)
        {
            Instance = instance;
            Arguments = arguments;
        }

        public object Instance { get; set; }

        public Arguments Arguments { get; private set; }

        public MethodBase Method { get; set; }

        public object ReturnValue { get; set; }

        /// <summary>Return: the wrapped method is not run and ReturnValue is handed back.</summary>
        public FlowBehavior FlowBehavior { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = true)]
    [Serializable]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        /// <summary>Whether the aspect may be applied to the method (checked by the weaver when there is one).</summary>
        public virtual bool CompileTimeValidate(MethodBase method)
        {
            return true;
        }
    }

    /// <summary>What a MethodInterceptionAspect sees of the call it intercepts.</summary>
    public abstract class MethodInterceptionArgs
    {
        protected MethodInterceptionArgs(object instance, Arguments arguments)
        {
            Instance = instance;
            Arguments = arguments;
        }

        public object Instance { get; set; }

        public Arguments Arguments { get; private set; }

        public MethodBase Method { get; set; }

        public object ReturnValue { get; set; }

        /// <summary>Runs the intercepted method with Instance and Arguments.</summary>
        public abstract void Proceed();
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    [Serializable]
    public abstract class MethodInterceptionAspect : Attribute
    {
        /// <summary>By default the intercepted method runs unchanged.</summary>
        public virtual void OnInvoke(MethodInterceptionArgs args)
        {
            args.Proceed();
        }
    }
}

namespace PostSharp.Aspects.Internals
{
    /// <summary>Calls the original body of an intercepted method (woven code derives one per method).</summary>
    public abstract class MethodBinding
    {
        public abstract void Invoke(ref object instance, Arguments arguments, object aspectArgs);
    }

    public class MethodInterceptionArgsImpl : MethodInterceptionArgs
    {
        public MethodInterceptionArgsImpl(object instance, Arguments arguments)
            : base(instance, arguments)
        {
        }

        public MethodBinding TypedBinding { get; set; }

        public override void Proceed()
        {
            var instance = Instance;
            TypedBinding.Invoke(ref instance, Arguments, this);
            Instance = instance;
        }
    }
}

namespace PostSharp.Aspects.Configuration
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OnMethodBoundaryAspectConfigurationAttribute : Attribute
    {
        public Type SerializerType { get; set; }
    }
}

namespace PostSharp.Aspects.Serialization
{
    /// <summary>Names how a weaver would store an aspect; nothing is stored here.</summary>
    public sealed class MsilAspectSerializer
    {
    }
}
