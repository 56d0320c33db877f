/*
 * Record of a kind, two handles and an extra int; Size caches its marshaled byte size.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

internal struct NativeRecord
{
	public int Kind;

	public NativeHandle First;

	public NativeHandle Second;

	public int Extra;

	public static readonly int Size = Marshal.SizeOf(typeof(NativeRecord));
}
