/*
 * COM collection of IScriptItem objects, with Count, lookup by key and FindItem by type string.
 * GetEnumerator sits at DispId -4, the COM enumerator id, so foreach works over it.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

[TypeLibType((short) 4304), DefaultMember("Item"), Guid("70841C6F-067D-11D0-95D8-00A02463AB28")]
public interface IScriptCollection : IEnumerable
{
    int Count();
    IScriptItem GetItem(object data);
    [DispId(2)]
    IScriptItem FindItem(string strType, ref object data);
    [TypeLibFunc((short) 64), DispId(-4)]
    new IEnumerator GetEnumerator();
}
