using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

/// <summary>
/// The program's shared objects: the loaded program (motion plan and line list), the loader and
/// parser behind them, the application name and title, the log and the debug and expert
/// switches. Each member is written once; the other names callers use are one-line forwards.
/// The controller and connection accessors are in AppContext.Device.cs.
/// </summary>
static partial class AppContext
{
    private static MotionPlan program;
    private static LineDocument lines;
    private static ProgramParser parser;
    private static ProgramLoader loader;
    /// <summary>Debug output and details; off unless something turns it on.</summary>
    private static bool debugMode;
    /// <summary>Shows the expert menu items; off unless something turns it on.</summary>
    private static bool expertMode;

    public static MotionPlan GetProgram()
    {
        if (program == null)
        {
            program = new MotionPlan();
        }
        return program;
    }

    public static LineDocument GetLines()
    {
        if (lines == null)
        {
            lines = new LineDocument();
        }
        return lines;
    }

    public static ProgramParser Parser()
    {
        if (parser == null)
        {
            parser = new ProgramParser();
        }
        return parser;
    }

    public static ProgramLoader GetLoader()
    {
        if (loader == null)
        {
            loader = new ProgramLoader(Parser());
        }
        return loader;
    }

    /// <summary>Name of the program file without extension.</summary>
    public static string GetAppName()
    {
        return Assembly.GetExecutingAssembly().GetName().Name;
    }

    /// <summary>Folder of the program file, with a trailing separator.</summary>
    public static string GetAppDirectory()
    {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    /// <summary>Window and message box caption.</summary>
    public static string GetTitle()
    {
        return GetAppName();
    }

    public static void Log(string text)
    {
        Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
    }

    /// <summary>Logs text with the exception and returns the message to show.</summary>
    public static string LogError(string text, Exception exception)
    {
        string message = text + Environment.NewLine + exception.Message;
        Log(message + Environment.NewLine + exception);
        return message;
    }

    public static bool IsDebug()
    {
        return debugMode;
    }

    public static bool IsExpertMode()
    {
        return expertMode;
    }

    // Names used by other callers for the same members.
    public static MotionPlan GetPlan() { return GetProgram(); }
    public static MotionPlan Program() { return GetProgram(); }
    public static MotionPlan Plan() { return GetProgram(); }
    public static MotionPlan zhg() { return GetProgram(); }
    public static MotionPlan GetProgramStats() { return GetProgram(); }
    public static MotionPlan GetProgramBounds() { return GetProgram(); }
    public static LineDocument zhf() { return GetLines(); }
    public static LineDocument Document() { return GetLines(); }
    public static LineDocument GetOutputFormat() { return GetLines(); }
    public static ProgramLoader GetDocument() { return GetLoader(); }
    public static ProgramLoader GetLoadedFile() { return GetLoader(); }
    public static string Caption() { return GetTitle(); }
    public static string zhn() { return GetTitle(); }
    public static string Title() { return GetTitle(); }
    public static string GetAppTitle() { return GetTitle(); }
    public static bool IsDebugMode() { return IsDebug(); }
    public static bool IsDebugOutputEnabled() { return IsDebug(); }
    public static bool ShowExceptionDetails() { return IsDebug(); }
    public static bool vkw() { return IsDebug(); }
    public static bool vkv() { return IsDebug(); }
    public static void vkv(string text) { Log(text); }
}
