using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Process exit and the user32 window queries used by WindowInfo (Utils.cs).
/// </summary>
public static class ProcessHost
{
	public enum ExitCode
	{
		Shutdown = 0
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NativeRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public int Width() { return Right - Left; }

		public int Height() { return Bottom - Top; }
	}

	/// <summary>
	/// Ends the process at once with the given code. Under Mono on Linux the process ends through
	/// libc's _exit: Environment.Exit there runs the finalizers of the window's double buffers,
	/// which fail once the window is gone and turn a clean exit into a crash.
	/// </summary>
	public static void Terminate(ExitCode code)
	{
		if (Environment.OSVersion.Platform == PlatformID.Unix)
		{
			_exit((int)code);
		}
		Environment.Exit((int)code);
	}

	[DllImport("libc")]
	private static extern void _exit(int status);

	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

	[DllImport("user32.dll")]
	public static extern bool GetWindowRect(IntPtr hWnd, ref NativeRect rect);

	[DllImport("user32.dll")]
	public static extern IntPtr WindowFromPoint(Point point);
}
