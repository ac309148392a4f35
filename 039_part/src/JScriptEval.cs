/*
 * Evaluates a JScript source string at run time on a lazily created VsaEngine, running it inside a
 * pushed JScript stack frame whose locals mirror the method's argument and result.
 * GlobalScopeWrapper builds a global scope on a parent scope and that parent's engine.
 */
using Microsoft.JScript;
using Microsoft.JScript.Vsa;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class GlobalScopeWrapper : Microsoft.JScript.GlobalScope
{
    public GlobalScopeWrapper(Microsoft.JScript.GlobalScope parent) : base(parent, parent.engine)
    {
    }
    public object GetNullValue()
    {
        return null;
    }
}

[Serializable]
public class JScriptEval : Microsoft.JScript.INeedEngine
{
    [NonSerializedAttribute()]
    private VsaEngine engine;
    static JScriptEval()
    {
    }
    private void InitializeInstance()
    {
    }
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public virtual object Evaluate(string evalString)
    {
        object returnValue = null;
        // Pushes a frame with slot 0 for evalString and slot 1 for the result; the finally block
        // pops it even when evaluation throws.
        Microsoft.JScript.StackFrame.PushStackFrameForMethod((Object)this, new JSLocalField[]{new JSLocalField("evalString", typeof(String).TypeHandle, 0), new JSLocalField("return value", typeof(Object).TypeHandle, 1)}, ((INeedEngine)this).GetEngine());
        try
        {
            // Seeds the frame locals before evaluating so the script sees the current values.
            Object[] enteringLocals = (((Microsoft.JScript.StackFrame)(Object)((INeedEngine)this).GetEngine().ScriptObjectStackTop())).localVars;enteringLocals[0U] = evalString;enteringLocals[1U] = returnValue;
            object evalResult = Microsoft.JScript.Eval.JScriptEvaluate(evalString, null, ((INeedEngine)this).GetEngine());
            // Reads the locals back because the script may have reassigned them; the returned
            // value is still replaced by evalResult on the next line.
            Object[] currentLocals = (((Microsoft.JScript.StackFrame)(Object)((INeedEngine)this).GetEngine().ScriptObjectStackTop())).localVars;evalString = (Microsoft.JScript.Convert.ToString(currentLocals[0U], true));returnValue = currentLocals[1U];
            returnValue = evalResult;
            Object[] leavingLocals = (((Microsoft.JScript.StackFrame)(Object)((INeedEngine)this).GetEngine().ScriptObjectStackTop())).localVars;leavingLocals[0U] = evalString;leavingLocals[1U] = returnValue;
        }
        finally
        {
            ((INeedEngine)this).GetEngine().PopScriptObject();
        }

        return returnValue;
    }
    public JScriptEval()
    {
        InitializeInstance();
    }
    VsaEngine INeedEngine.GetEngine()
    {
        // The engine is not serialized, so a deserialized instance builds a fresh one here on
        // first use.
        if ( engine == null )
        {
            engine = VsaEngine.CreateEngineWithType(typeof(JScriptEval).TypeHandle);
        }

        return engine;
    }
    void INeedEngine.SetEngine(VsaEngine e)
    {
        engine = e;
    }
}
