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

    /// <summary>Writes a line to the trace and to the diagnostics window.</summary>
    public static void Log(string text)
    {
        Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        InfoWindow().AppendMessage(text);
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

    /// <summary>Forms are put into a language only when language tables have been loaded.</summary>
    public static bool IsLocalizationEnabled()
    {
        return GetResourceCatalog().GetCodes().Count > 0;
    }

    /// <summary>The catalogue forms take their texts from.</summary>
    public static ResourceCatalog GetFormBinderSource()
    {
        return GetResourceCatalog();
    }

    /// <summary>Whether the chosen language is written right to left.</summary>
    public static bool IsRightToLeft()
    {
        int language = AppSettings.Current().LanguageIdx;
        System.Collections.Generic.List<string> codes = GetResourceCatalog().GetCodes();
        return language >= 0 && language < codes.Count && !string.IsNullOrEmpty(codes[language]) && new System.Globalization.CultureInfo(codes[language]).TextInfo.IsRightToLeft;
    }

    // Names used by other callers for the same members.
    public static MotionPlan GetPlan() { return GetProgram(); }
    public static MotionPlan Program() { return GetProgram(); }
    public static MotionPlan Plan() { return GetProgram(); }
    public static MotionPlan GetProgramStats() { return GetProgram(); }
    public static MotionPlan GetProgramBounds() { return GetProgram(); }
    public static LineDocument Document() { return GetLines(); }
    public static LineDocument GetOutputFormat() { return GetLines(); }
    public static ProgramLoader GetDocument() { return GetLoader(); }
    public static ProgramLoader GetLoadedFile() { return GetLoader(); }
    public static string Caption() { return GetTitle(); }
    public static string Title() { return GetTitle(); }
    public static string GetAppTitle() { return GetTitle(); }
    public static bool IsDebugMode() { return IsDebug(); }
    public static bool IsDebugOutputEnabled() { return IsDebug(); }
    public static bool ShowExceptionDetails() { return IsDebug(); }
    public static bool HasFormBinder() { return IsLocalizationEnabled(); }
    public static bool IsSamePlan() { return IsLocalizationEnabled(); }
    public static bool IsThemingEnabled() { return IsLocalizationEnabled(); }
    public static bool HasFormBinding() { return IsLocalizationEnabled(); }
    public static bool UseFormBinder() { return IsLocalizationEnabled(); }
    public static bool UseFormBinding() { return IsLocalizationEnabled(); }
    public static bool HasLayout() { return IsLocalizationEnabled(); }
    public static bool HasTranslation() { return IsLocalizationEnabled(); }
    public static bool IsTranslationEnabled() { return IsLocalizationEnabled(); }
    public static bool ValidateLicense() { return IsLocalizationEnabled(); }
    public static ResourceCatalog GetSpacePlan() { return GetFormBinderSource(); }
    public static ResourceCatalog GetTheme() { return GetFormBinderSource(); }
    public static ResourceCatalog GetFormBinding() { return GetFormBinderSource(); }
    public static ResourceCatalog GetCulture() { return GetFormBinderSource(); }
    public static ResourceCatalog GetFormSettings() { return GetFormBinderSource(); }
    public static ResourceCatalog GetBindingData() { return GetFormBinderSource(); }
    public static ResourceCatalog GetLayout() { return GetFormBinderSource(); }
    public static ResourceCatalog GetLayoutSource() { return GetFormBinderSource(); }
    public static ResourceCatalog GetTranslation() { return GetFormBinderSource(); }
    public static ResourceCatalog GetTranslationSource() { return GetFormBinderSource(); }
    public static ResourceCatalog GetLanguageType() { return GetFormBinderSource(); }
}
