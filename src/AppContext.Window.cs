public static partial class AppContext
{
    private static MainForm mainForm;
    private static readonly LogForm infoWindow = new LogForm();

    /// <summary>
    /// The main window, set when it is built.
    /// </summary>
    public static MainForm GetMainForm()
    {
        return mainForm;
    }

    public static void SetMainForm(MainForm form)
    {
        mainForm = form;
    }

    /// <summary>
    /// The 3D view of the main window.
    /// </summary>
    internal static RenderContext GetMainView()
    {
        return GetMainForm().ViewControl.Renderer;
    }

    public static MainForm MainForm() { return GetMainForm(); }


    /// <summary>
    /// The diagnostics window that collects the log.
    /// </summary>
    public static LogForm InfoWindow()
    {
        return infoWindow;
    }

    /// <summary>
    /// Clears the program drawing of the main window's view.
    /// </summary>
    public static void ClearDisplay()
    {
        GetMainForm().ClearView();
    }


    private static readonly ProgramRecords records = new ProgramRecords();

    /// <summary>
    /// The program lines as the typed "/number" command selects them.
    /// </summary>
    public static ProgramRecords Records()
    {
        return records;
    }
}

/// <summary>
/// Selects a program line by its number (1 is the first line) in the main window's list.
/// </summary>
public sealed class ProgramRecords
{
    public bool Select(uint number)
    {
        if (number < 1 || number > AppContext.GetLines().Count)
            return false;
        AppContext.GetMainForm().SelectLine((int)number);
        return true;
    }

    /// <summary>
    /// Tells whether the line exists, with a title and the line's text for the input tooltip.
    /// </summary>
    public bool Select(uint number, out string title, out string description)
    {
        title = null;
        description = null;
        if (number < 1 || number > AppContext.GetLines().Count)
            return false;
        title = "Line " + number;
        description = AppContext.GetLines()[(int)number - 1].GetText();
        return true;
    }
}
