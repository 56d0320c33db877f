using System.Collections.Generic;
using System.Windows.Forms;
using CncMachine;
using CncMachine.Display.Input;
using static AxisMapper;

/// <summary>
/// Turns the jog inputs into jog commands to the board: the on-screen pad's zones, the jog keys of
/// the main window and the joysticks. Each input gives a jog-direction mask (LayerMask); a new mask
/// sends the jog packet (MachineController.Jog, MoveCommand) for it. In single step style
/// (JogStyle Single) each press moves the jog distance once; otherwise the jog runs while held and
/// the release sends a jog with no direction, which stops it.
/// </summary>
internal sealed class JogInput
{
    private readonly KeyboardState keyboard = new KeyboardState();
    private readonly JoystickList joysticks = new JoystickList();
    private LayerMask keyZone = LayerMask.None;
    private LayerMask joystickZone = LayerMask.None;

    /// <summary>
    /// The jog distance; 0 takes the distance from the settings.
    /// </summary>
    public VALUE Distance;

    public JogInput()
    {
        this.keyboard.AddPressedHandler(this.OnKeyChanged);
        this.keyboard.AddReleasedHandler(this.OnKeyChanged);
    }

    /// <summary>
    /// The pad's zone handler: JoystickPad.AddZoneHandler(jogInput.OnZoneChanged).
    /// </summary>
    public void OnZoneChanged(object sender, ViewChangedEventArgs e)
    {
        this.Drive(e.OldView, e.NewView);
    }

    /// <summary>
    /// The main window's KeyDown (down true) and KeyUp (down false), while keyboard jogging is on
    /// (the Jog check box, AppSettings.IsJogEnabled). True when the key is a jog key; the window
    /// then marks the key handled.
    /// </summary>
    public bool HandleKey(Keys keyData, bool down)
    {
        if (!AppSettings.IsJogEnabled())
            return false;
        KeyCode code = (KeyCode)(int)(keyData & Keys.KeyCode);
        Key key;
        if (!KeyCodeMap.Table.TryGetValue(code, out key) || KeyDirection(key) == CompareFlags.None)
            return false;
        this.keyboard.SetKeyState(key, down);
        return true;
    }

    /// <summary>
    /// Reads the joysticks (the main window's timer): a stick pushed past half way jogs that axis.
    /// </summary>
    public void PollJoysticks()
    {
        this.joysticks.RefreshState();
        LayerMask old = this.joystickZone;
        this.joystickZone = AxisMotion.ToButtons(StickDirections(this.joysticks.Devices));
        this.Drive(old, this.joystickZone);
    }

    /// <summary>
    /// The jog keys: arrows for X and Y, Page Up / Page Down for Z.
    /// </summary>
    public static CompareFlags KeyDirection(Key key)
    {
        switch (key)
        {
            case Key.Left: return CompareFlags.X1;
            case Key.Right: return CompareFlags.X2;
            case Key.Down: return CompareFlags.Y1;
            case Key.Up: return CompareFlags.Y2;
            case Key.PageDown: return CompareFlags.Z1;
            case Key.PageUp: return CompareFlags.Z2;
            default: return CompareFlags.None;
        }
    }

    /// <summary>
    /// Joystick axis n drives the n-th machine axis (X, Y, Z, A, B, C, U, V, W): the "1" direction
    /// below -0.5, the "2" direction above 0.5.
    /// </summary>
    public static CompareFlags StickDirections(IList<InputSlotBase> sticks)
    {
        CompareFlags flags = CompareFlags.None;
        foreach (InputSlotBase stick in sticks)
        {
            for (int i = 0; i < stick.GetAxes().Count() && i < 9; i++)
            {
                if (stick.GetAxes()[i] < -0.5f)
                    flags |= (CompareFlags)(1L << (2 * i));
                else if (stick.GetAxes()[i] > 0.5f)
                    flags |= (CompareFlags)(1L << (2 * i + 1));
            }
        }
        return flags;
    }

    private void OnKeyChanged(object sender, KeyChangedEventArgs e)
    {
        CompareFlags held = CompareFlags.None;
        foreach (Key key in new[] { Key.Left, Key.Right, Key.Down, Key.Up, Key.PageDown, Key.PageUp })
        {
            if (this.keyboard.IsKeyDown(key))
                held |= KeyDirection(key);
        }
        LayerMask old = this.keyZone;
        this.keyZone = AxisMotion.ToButtons(held);
        this.Drive(old, this.keyZone);
    }

    /// <summary>
    /// Sends the jog for a change of mask from oldZone to newZone.
    /// </summary>
    public void Drive(LayerMask oldZone, LayerMask newZone)
    {
        if (newZone == oldZone)
            return;
        bool isStep = AppSettings.Current().JogStyle == JogStyleEnum.Single;
        if (newZone == LayerMask.None && isStep)
            return;
        VALUE distance = this.Distance.Number != 0d ? this.Distance : AppSettings.Current().JogDistance;
        AppContext.GetController().Jog(newZone, AppSettings.Current().JogMaxSpeed, distance, isStep);
    }
}
