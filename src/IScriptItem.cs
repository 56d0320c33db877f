/*
 * COM item with Select by type string, and Call taking a string and argument array.
 */
using System.Runtime.InteropServices;

[TypeLibType((short) 4304), Guid("70841C70-067D-11D0-95D8-00A02463AB28")]
public interface IScriptItem
{
    [DispId(0x7da)]
    void Select(string bstrType);
    [DispId(0x7db)]
    object Call(string bstrValue, object[] prms);
}
