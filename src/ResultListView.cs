using System.Windows.Forms;

/// <summary>
/// Details list used for result and point tables; double-buffered so refills do not flicker.
/// </summary>
public class ResultListView : ListView
{
    public ResultListView()
    {
        DoubleBuffered = true;
    }
}
