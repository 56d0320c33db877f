public partial class JoystickPad
{
    /// <summary>
    /// The pad is switched off while keyboard jogging is on.
    /// </summary>
    public void SetEnabled(bool value)
    {
        this.Enabled = value;
    }

    public void UpdateLayout() { RebuildLayout(); }
}
