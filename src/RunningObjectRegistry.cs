/*
 * Registers a COM object in the running object table under an item moniker built from its IUnknown
 * address and the process id, and revokes it later by the returned cookie. Both methods turn any
 * failure, including HRESULT errors rethrown by ThrowExceptionForHR, into false and release the
 * table and moniker in finally. RevokeObject resets the cookie to zero only on success.
 */
using System;
using System.Runtime.InteropServices;

[ComVisible(false)]
internal sealed class RunningObjectRegistry
{
	[DllImport("ole32.dll", EntryPoint = "GetRunningObjectTable", ExactSpelling = true)]
	private static extern int GetRunningObjectTable(int reserved, out UCOMIRunningObjectTable table);

	[DllImport("ole32.dll", EntryPoint = "CreateItemMoniker", ExactSpelling = true, CharSet = CharSet.Unicode)]
	private static extern int CreateItemMoniker(string delimiter, string item, out UCOMIMoniker moniker);

	[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
	private static extern int GetCurrentProcessId();

	public static bool RegisterObject(object target, out int cookie)
	{
		cookie = 0;
		int hr = 0;
		UCOMIRunningObjectTable table = null;
		UCOMIMoniker moniker = null;
		try
		{
			hr = GetRunningObjectTable(0, out table);
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
			}
			int processId = GetCurrentProcessId();
			IntPtr unknown = Marshal.GetIUnknownForObject(target);
			// The address is widened to the pointer size of the process, so 64-bit addresses are
			// not truncated; the IUnknown reference is released at once because only its numeric
			// value is used.
			IFormattable address = (IntPtr.Size == 4) ? (IFormattable)unknown.ToInt32() : unknown.ToInt64();
			Marshal.Release(unknown);
			string item = string.Format(StringTable.Get(1491413393), address.ToString(StringTable.Get(1491413427), null), processId.ToString(StringTable.Get(1491413427)));
			hr = CreateItemMoniker(StringTable.Get(1491413434), item, out moniker);
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
			}
			// The cookie filled here is the value RevokeObject needs; on any earlier failure it
			// stays 0.
			table.Register(1, target, moniker, out cookie);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
		finally
		{
			if (moniker != null)
			{
				Marshal.ReleaseComObject(moniker);
			}
			moniker = null;
			if (table != null)
			{
				Marshal.ReleaseComObject(table);
			}
			table = null;
		}
	}

	public static bool RevokeObject(ref int cookie)
	{
		UCOMIRunningObjectTable table = null;
		try
		{
			int hr = GetRunningObjectTable(0, out table);
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
			}
			// If Revoke throws, the catch returns false and the cookie keeps its old value.
			table.Revoke(cookie);
			cookie = 0;
			return true;
		}
		catch (Exception)
		{
			return false;
		}
		finally
		{
			if (table != null)
			{
				Marshal.ReleaseComObject(table);
			}
			table = null;
		}
	}
}
