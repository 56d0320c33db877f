using System.Runtime.InteropServices;

/// <summary>IScriptProcedure: one procedure of a script module, as the procedure list gives it.</summary>
[Guid("70841C73-067D-11D0-95D8-00A02463AB28"), TypeLibType((short) 4304)]
public interface IScriptProcedure
{
}
