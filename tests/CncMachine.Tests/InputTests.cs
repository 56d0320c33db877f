using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CncMachine;
using CncMachine.Display.Input;
using Xunit;
using UNITS = AxisMapper.UNITS;
using AxisMotion = AxisMapper.AxisMotion;

public class InputTests
{
    // The on-screen pad laid out by its own code, pressed and released at the middle of a zone.
    private sealed class Pad : JoystickPad
    {
        public Pad()
        {
            this.ColumnWidth = 100;
            this.RowHeight = 80;
            this.SetStartImage(new Bitmap(200, 160));
            this.SetMiddleImage(new Bitmap(100, 160));
            this.RebuildLayout();
        }

        public void PressAndRelease(Action whileHeld)
        {
            int x = (int)(this.ZoneA2Bounds.X + this.ZoneA2Bounds.Width / 2);
            int y = (int)(this.ZoneA2Bounds.Y + this.ZoneA2Bounds.Height / 2);
            this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            whileHeld();
            this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }
    }

    private static void Connect(JogStyleEnum style)
    {
        AppSettings.Current().JogStyle = style;
        DeviceTests.Connect();
    }

    private static byte[] LastJog()
    {
        return SimulatedBoard.Instance.Received.Last(p => p[0] == (byte)CncCommand.CNCJog);
    }

    // A held pad zone: the pad reports A2 and the board gets a running (not step) jog of axis A
    // with the jog distance's steps; the release reports None and sends the jog with no axis.
    [Fact]
    public void PadZoneHeldJogsTheAxisAndReleaseStopsIt()
    {
        Connect(JogStyleEnum.Multi);
        JogInput jog = new JogInput();
        jog.Distance = new VALUE(3d, UNITS.Millimeters);
        Pad pad = new Pad();
        List<LayerMask> zones = new List<LayerMask>();
        pad.AddZoneHandler(jog.OnZoneChanged);
        pad.AddZoneHandler((sender, e) => zones.Add(e.NewView));

        pad.PressAndRelease(delegate
        {
            byte[] held = LastJog();
            Assert.Equal((int)LayerMask.A2, BitConverter.ToInt32(held, 6));
            Assert.Equal(0, held[5] & 1);
            Assert.Equal(300, BitConverter.ToInt32(held, 18));
        });

        Assert.Equal("A2 None", string.Join(" ", zones));
        Assert.Equal(0, BitConverter.ToInt32(LastJog(), 6));
    }

    // Keyboard jogging on, single step style: the Up key jogs Y+ (hardware axis B) once by the jog distance; the key's
    // release sends nothing, and a key that is not a jog key is left to the window.
    [Fact]
    public void JogKeyStepsTheMappedAxisOnce()
    {
        Connect(JogStyleEnum.Single);
        JogInput jog = new JogInput();
        jog.Distance = new VALUE(2d, UNITS.Millimeters);
        AppSettings.SetJogEnabled(false);
        Assert.False(jog.HandleKey(Keys.Up, true));
        AppSettings.SetJogEnabled(true);

        Assert.True(jog.HandleKey(Keys.Up, true));
        byte[] sent = LastJog();
        Assert.Equal((int)LayerMask.B2, BitConverter.ToInt32(sent, 6));
        Assert.Equal(1, sent[5] & 1);
        Assert.True(jog.HandleKey(Keys.Up, false));
        Assert.False(jog.HandleKey(Keys.A, true));
        Assert.Same(sent, SimulatedBoard.Instance.Received.Last());

        AppContext.GetController().Refresh(0);
        Assert.Equal(2d, AppSettings.GetMachinePosition().GetY(), 6);
        Assert.Equal(0d, AppSettings.GetMachinePosition().GetX(), 6);
        AppSettings.SetJogEnabled(false);
    }

    // A joystick pushed right and pulled back (axis 1 low) past half way jogs X+ and Y- on the
    // mapped hardware axes; no joystick is attached here, so polling sends no jog.
    [Fact]
    public void JoystickDeflectionGivesTheJogDirections()
    {
        Connect(JogStyleEnum.Multi);
        InputSlot<int> stick = new InputSlot<int>(0, 3, 0);
        stick.SetAxis(AxisId.Axis0, 0.8f);
        stick.SetAxis(AxisId.Axis1, -0.6f);
        stick.SetAxis(AxisId.Axis2, 0.3f);
        LayerMask zone = AxisMotion.ToButtons(JogInput.StickDirections(new InputSlotBase[] { stick }));
        Assert.Equal(LayerMask.A2 | LayerMask.B1, zone);

        byte[] last = SimulatedBoard.Instance.Received.LastOrDefault();
        new JogInput().PollJoysticks();
        Assert.Same(last, SimulatedBoard.Instance.Received.LastOrDefault());
    }

    // WinForms key codes are the virtual-key codes: the map's blocks (F keys, digits, letters,
    // keypad) line up, both print keys give PrintScreen, and the generic Shift is not in the map
    // (the message window splits it into left and right itself).
    [Fact]
    public void KeyCodeMapTurnsVirtualKeysIntoKeys()
    {
        KeyCodeMap map = KeyCodeMap.Table;
        Assert.Equal(Key.F24, map[(KeyCode)(int)Keys.F24]);
        Assert.Equal(Key.Number7, map[(KeyCode)(int)Keys.D7]);
        Assert.Equal(Key.Z, map[(KeyCode)(int)Keys.Z]);
        Assert.Equal(Key.Keypad3, map[(KeyCode)(int)Keys.NumPad3]);
        Assert.Equal(Key.PrintScreen, map[(KeyCode)(int)Keys.Print]);
        Assert.Equal(Key.PrintScreen, map[(KeyCode)(int)Keys.PrintScreen]);
        Assert.Equal(Key.ShiftRight, map[(KeyCode)(int)Keys.RShiftKey]);
        Assert.Equal(Key.Right, map[(KeyCode)(int)Keys.Right]);
        Assert.False(map.ContainsKey((KeyCode)(int)Keys.ShiftKey));
    }
}
