/*
 * COM list of IScriptProcedure objects, indexed by an object key and enumerated through the DispId
 * -4 COM enumerator.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

[TypeLibType((short) 4304), Guid("70841C71-067D-11D0-95D8-00A02463AB28"), DefaultMember("Item")]
public interface IScriptList : IEnumerable
{
    int Count();
    IScriptProcedure GetItem(object data);
    [DispId(-4), TypeLibFunc((short) 64)]
    new IEnumerator GetEnumerator();
}
