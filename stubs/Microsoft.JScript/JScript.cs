// Stand-in for Microsoft.JScript (the .NET Framework's JScript .NET engine), which Mono does not
// ship: the members 039's JScriptEval calls. Eval.JScriptEvaluate runs the script with Jint.
using System;
using System.Collections.Generic;
using Jint;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    /// <summary>
    /// An object that is given the engine it runs in.
    /// </summary>
    public interface INeedEngine
    {
        VsaEngine GetEngine();

        void SetEngine(VsaEngine engine);
    }

    public enum JSFunctionAttributeEnum
    {
        None = 0,
        HasStackFrame = 8
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class JSFunctionAttribute : Attribute
    {
        public JSFunctionAttribute(JSFunctionAttributeEnum attributeValue)
        {
            AttributeValue = attributeValue;
        }

        public JSFunctionAttributeEnum AttributeValue { get; private set; }
    }

    /// <summary>
    /// A script scope; the global scope of an engine has no parent.
    /// </summary>
    public class ScriptObject
    {
        public VsaEngine engine;

        internal ScriptObject(ScriptObject parent, VsaEngine engine)
        {
            Parent = parent;
            this.engine = engine;
        }

        internal ScriptObject Parent { get; private set; }
    }

    public class GlobalScope : ScriptObject
    {
        public GlobalScope(GlobalScope parent, VsaEngine engine)
            : base(parent, engine)
        {
        }
    }

    /// <summary>
    /// A local variable of a method with a stack frame, by name, type and slot.
    /// </summary>
    public class JSLocalField
    {
        public JSLocalField(string name, RuntimeTypeHandle handle, int slotNumber)
        {
            Name = name;
            FieldType = Type.GetTypeFromHandle(handle);
            SlotNumber = slotNumber;
        }

        public string Name { get; private set; }

        public Type FieldType { get; private set; }

        public int SlotNumber { get; private set; }
    }

    /// <summary>
    /// The frame of a method call: its this object and the slots of its local variables.
    /// </summary>
    public sealed class StackFrame : ScriptObject
    {
        public object[] localVars;

        private StackFrame(ScriptObject parent, object thisObject, JSLocalField[] fields, VsaEngine engine)
            : base(parent, engine)
        {
            ThisObject = thisObject;
            localVars = new object[fields.Length];
        }

        public object ThisObject { get; private set; }

        public static void PushStackFrameForMethod(object thisob, JSLocalField[] locals, VsaEngine engine)
        {
            engine.PushScriptObject(new StackFrame(engine.ScriptObjectStackTop(), thisob, locals, engine));
        }
    }

    public static class Eval
    {
        /// <summary>
        /// Evaluates the source as a script and gives the value of its last statement: a number as a
        /// double, a string, a boolean, or null for null and undefined.
        /// </summary>
        public static object JScriptEvaluate(object source, object unsafeOption, VsaEngine engine)
        {
            if (!(source is string))
            {
                return source;
            }
            var value = engine.Interpreter.Evaluate((string)source);
            return value.IsNull() || value.IsUndefined() ? null : value.ToObject();
        }
    }

    public static class Convert
    {
        public static string ToString(object value, bool explicitOK)
        {
            if (value == null)
            {
                return explicitOK ? "undefined" : null;
            }
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }
            return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace Microsoft.JScript.Vsa
{
    /// <summary>
    /// A script engine: its scope stack and the interpreter that runs its scripts.
    /// </summary>
    public class VsaEngine
    {
        private readonly Stack<ScriptObject> scopes = new Stack<ScriptObject>();

        private VsaEngine()
        {
            Interpreter = new Jint.Engine();
            scopes.Push(new GlobalScope(null, this));
        }

        internal Jint.Engine Interpreter { get; private set; }

        public static VsaEngine CreateEngineWithType(RuntimeTypeHandle callingTypeHandle)
        {
            return new VsaEngine();
        }

        public ScriptObject ScriptObjectStackTop()
        {
            return scopes.Peek();
        }

        public void PushScriptObject(ScriptObject scriptObject)
        {
            scopes.Push(scriptObject);
        }

        public ScriptObject PopScriptObject()
        {
            return scopes.Pop();
        }
    }
}
