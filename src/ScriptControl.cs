using System;
using System.Reflection;
using System.Text;
using Jint;

/// <summary>
/// The script control (IScriptDispatch) on the Jint JavaScript interpreter, which runs the JScript
/// language of the COM script control. Added code runs at once; an added object is reachable
/// under its name, and with addMembers its members are globals as well. The timeout (ms) bounds
/// each run.
/// </summary>
internal sealed class ScriptControl : IScriptDispatch
{
    private Engine engine;
    private bool allowUI = true;
    private int siteWindow;
    private ScriptControlState state;
    private int timeout = 10000;
    private bool safeSubset;

    private Engine GetEngine()
    {
        if (engine == null)
        {
            int limit = timeout;
            engine = new Engine(options =>
            {
                if (limit > 0)
                {
                    options.TimeoutInterval(TimeSpan.FromMilliseconds(limit));
                }
            });
        }
        return engine;
    }

    public void SetEnabled(bool mVal) { allowUI = mVal; }
    public void SetIndex(int lVal) { siteWindow = lVal; }
    public void SetOwner(ScriptControlState mVal) { state = mVal; }
    public void SetLevel(int lVal) { timeout = lVal; }
    public void SetFlag(bool lVal) { safeSubset = lVal; }

    /// <summary>AddCode: runs the code, leaving its functions and variables defined.</summary>
    public void SetName(string name)
    {
        GetEngine().Execute(name);
    }

    /// <summary>AddObject: name for the object; with bVal2 its public members become globals.</summary>
    public void InvokeWithFlag(string bstrPath, object pVal, bool bVal2)
    {
        GetEngine().SetValue(bstrPath, pVal);
        if (!bVal2)
        {
            return;
        }
        StringBuilder code = new StringBuilder();
        foreach (MemberInfo member in pVal.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (member is MethodInfo && !((MethodInfo)member).IsSpecialName)
            {
                code.AppendFormat("function {1}() {{ return {0}.{1}.apply({0}, arguments); }}\n", bstrPath, member.Name);
            }
            else if (member is PropertyInfo || member is FieldInfo)
            {
                code.AppendFormat("Object.defineProperty(globalThis, '{1}', {{ get: function () {{ return {0}.{1}; }}, set: function (v) {{ {0}.{1} = v; }}, configurable: true }});\n", bstrPath, member.Name);
            }
        }
        GetEngine().Execute(code.ToString());
    }

    /// <summary>ExecuteStatement.</summary>
    public void RunNamed(string name)
    {
        GetEngine().Execute(name);
    }

    /// <summary>Run: calls a procedure the added code defined.</summary>
    public object Invoke(string name, object[] prms)
    {
        return GetEngine().Invoke(name, prms ?? new object[0]).ToObject();
    }
}
