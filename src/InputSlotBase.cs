using System;

/// <summary>
/// One joystick: its id, name, axis values (-1..1) and button states.
/// </summary>
internal abstract class InputSlotBase
{
    private readonly int id;
    private string name;
    private readonly SampleBuffer axes;
    private readonly FlagSet buttons;

    internal InputSlotBase(int id, int axisCount, int buttonCount)
    {
        this.id = id;
        this.axes = new SampleBuffer(axisCount);
        this.buttons = new FlagSet(buttonCount);
    }

    public int GetId()
    {
        return id;
    }

    public string GetName()
    {
        return name;
    }

    internal void SetName(string value)
    {
        name = value;
    }

    public SampleBuffer GetAxes()
    {
        return axes;
    }

    public FlagSet GetButtons()
    {
        return buttons;
    }

    internal void SetAxis(AxisId axis, float value)
    {
        axes[axis] = value;
    }

    internal void SetButton(ButtonId button, bool value)
    {
        buttons.SetFlag(button, value);
    }
}

/// <summary>
/// A joystick with the driver's own data kept beside it.
/// </summary>
internal sealed class InputSlot<T> : InputSlotBase
{
    internal T Data;

    internal InputSlot(int id, int axisCount, int buttonCount)
        : base(id, axisCount, buttonCount)
    {
    }
}

/// <summary>
/// A joystick axis by number (0 = X, 1 = Y, ...).
/// </summary>
internal enum AxisId
{
    Axis0, Axis1, Axis2, Axis3, Axis4, Axis5, Axis6, Axis7
}

/// <summary>
/// A joystick button by number.
/// </summary>
internal enum ButtonId
{
    Button0, Button1, Button2, Button3, Button4, Button5, Button6, Button7
}

/// <summary>
/// The base of the joystick event arguments.
/// </summary>
internal class Annotation : EventArgs
{
}
