/*
 * Creates an in-process COM object from a class GUID and an interface GUID by calling
 * CoCreateInstance in ole32, throws the HRESULT as an exception on failure, and returns the raw
 * pointer wrapped as a managed COM object.
 */
using System;
using System.Runtime.Remoting.Services;
using System.Runtime.InteropServices;
/// <summary>
/// Creates COM objects.
/// </summary>
internal sealed class ComObjectFactory
{
	[DllImport("ole32.dll", EntryPoint="CoCreateInstance")]
	private static extern int CoCreateInstance(ref Guid rclsid, IntPtr pUnkOuter, ComClassContext dwClsContext, ref Guid riid, out IntPtr rReturnedComObject);
	
	public static object CreateInstance(ref Guid rclsid, ref Guid riid)
	{
		IntPtr pUnknown;
		// A null outer pointer means the object is not aggregated.
		int num1 = CoCreateInstance(ref rclsid, IntPtr.Zero, ComClassContext.Inproc, ref riid, out pUnknown);
		if ((num1 != 0) || (pUnknown == IntPtr.Zero))
		{
			Marshal.ThrowExceptionForHR(num1);
		}
		// This is the IUnknown interface ID.
		Guid guid1 = new Guid("00000000-0000-0000-C000-000000000046");
		IntPtr pUnknownInner;
		num1 = Marshal.QueryInterface(pUnknown, ref guid1, out pUnknownInner);
		object ob = EnterpriseServicesHelper.WrapIUnknownWithComObject(pUnknown);
		// Releases the reference from CoCreateInstance, and below the one added by QueryInterface,
		// leaving the wrapper to keep the object alive.
		Marshal.Release(pUnknown);
		if (pUnknownInner != IntPtr.Zero)
		{
			Marshal.Release(pUnknownInner);
		}
		return ob;
	}
}
