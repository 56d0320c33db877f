/*
 * Detects and surfaces an already running copy of this application and reads basic facts about
 * windows through native calls. SingleInstance uses a named mutex to tell whether another copy
 * exists, and separately scans processes with the same name and executable path to restore and
 * focus that copy's main window. WindowInfo passes window handles and points to ProcessHost calls
 * and turns their output into strings or a Rectangle.
 */
using System;
using System.Management;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;

// ------ WinAPI.cs ------

public static class WindowInfo {
    public static string GetWindowTitle(IntPtr g) {
        // The buffer's capacity is passed as the limit, so titles longer than 256 characters come
        // back cut short.
        StringBuilder i = new StringBuilder(256);
        ProcessHost.GetWindowText(g, i, 256);
        return i.ToString();
    }
    public static string GetWindowClassName(IntPtr g) {
        StringBuilder i = new StringBuilder(256);
        ProcessHost.GetClassName(g, i, 256);
        return i.ToString();
    }
    
    public static Rectangle GetWindowBounds(IntPtr g) {
        ProcessHost.NativeRect i = default(ProcessHost.NativeRect);
        ProcessHost.GetWindowRect(g, ref i);
        // Rectangle wants a size, so width and height are derived from the native edges.
        return new Rectangle(i.Left, i.Top, i.Width(), i.Height());
    }
    public static IntPtr GetWindowAtPoint(Point g) {
        return ProcessHost.WindowFromPoint(g);
    }
}

// ------ OnlyOneInstance.cs ------

public sealed class SingleInstance {
    /// <summary>
    /// ShowWindow command that restores a minimized window.
    /// </summary>
    private const int SW_RESTORE = 9;

    /// <summary>
    /// Kept in a static field so the mutex stays referenced, and its name stays held, for the life
    /// of the process.
    /// </summary>
    private static Mutex instanceMutex;
    
    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern int ShowWindow(IntPtr g, int i);
    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern int SetForegroundWindow(IntPtr g);
    [DllImport("user32.dll", EntryPoint = "IsIconic")]
    private static extern int IsIconic(IntPtr g);

    /// <summary>
    /// ищет запущенные копии приложения и возвращает дескриптор главного окна первой найденной
    /// </summary>
    /// <returns>IntPtr.Zero - если запущенное приложение с главным окном не найдено.</returns>
    private static IntPtr FindExecutedAppWindow() {
        IntPtr g = IntPtr.Zero;
        Process i = Process.GetCurrentProcess();
        Process[] j = Process.GetProcessesByName(i.ProcessName);
        
        foreach (Process m in j) {
            if (m.Id != i.Id) {
                string k;
                // Reading another process's module can throw, for example when access is denied or
                // the process has exited; such processes are skipped.
                try { k = m.MainModule.FileName; }
                catch (System.ComponentModel.Win32Exception) { continue; }
                catch (InvalidOperationException) { continue; }
                // A matching process name alone is not enough; the executable path must match too,
                // and a copy without a main window is passed over.
                if (k == i.MainModule.FileName) {
                    if (m.MainWindowHandle != IntPtr.Zero) {
                        g = m.MainWindowHandle;
                        break;
                    }
                }
            }
        }
        
        return g;
    }
    public static IntPtr ActivateExistingInstance() {
        IntPtr g = FindExecutedAppWindow();
        if (g != IntPtr.Zero) {
            // A nonzero result means the window is minimized, so it is restored before it is
            // brought forward.
            if (0 != IsIconic(g)) {
                ShowWindow(g, SW_RESTORE);
            }
            SetForegroundWindow(g);
        }
        return g;
    }
    public static bool IsAnotherInstanceRunning() {
        string g = "CNCUSBController";
        bool i;
        // i is true only when this call created the named mutex, meaning no other copy holds that
        // name.
        instanceMutex = new Mutex(true, "Instance_ID_" + g, out i);
        // Ownership is released at once; the mutex only marks presence and never guards anything.
        if (i) instanceMutex.ReleaseMutex();
        return !i;
    }
}
