/*
 * Length, info, handle and reserved fields, with NativeSize caching the marshalled size once.
 */
using System;
using System.Runtime.InteropServices;

internal struct NativeStructInfo
{
	public int Length;
	public NativeInfo Info;
	public IntPtr Handle;
	public int Reserved;
	public static readonly int NativeSize = Marshal.SizeOf(typeof(NativeStructInfo));
}
