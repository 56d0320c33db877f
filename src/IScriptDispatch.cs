/*
 * COM dispatch interface with setters for enabled state, index, owner, level, flag and name.
 * RunNamed, InvokeWithFlag and Invoke call members by string, and Invoke passes an argument array
 * and returns an object.
 */
using System.Runtime.InteropServices;

[Guid("0E59F1D3-1FBE-11D0-8FF2-00A0D10038BC"), TypeLibType((short) 4304)]
public interface IScriptDispatch
{
    void SetEnabled(bool mVal);
    void SetIndex(int lVal);
    void SetOwner(ScriptControlState mVal);
    void SetLevel(int lVal);
    void SetFlag(bool lVal);
    [DispId(0x7d0)]
    void SetName(string name);
    [DispId(0x9c4)]
    void InvokeWithFlag(string bstrPath, object pVal, bool bVal2);
    [DispId(0x7da)]
    void RunNamed(string name);
    [DispId(0x7db)]
    object Invoke(string name, object[] prms);
}
