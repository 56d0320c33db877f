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

    public static MainForm MainForm() { return GetMainForm(); }
    public static MainForm zgz() { return GetMainForm(); }


    /// <summary>
    /// The diagnostics window that collects the log.
    /// </summary>
    public static LogForm InfoWindow()
    {
        return infoWindow;
    }
}
