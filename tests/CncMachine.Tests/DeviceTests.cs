using System;
using System.Linq;
using CncMachine;
using Xunit;
using UNITS = AxisMapper.UNITS;
using AxisMotion = AxisMapper.AxisMotion;

// The program's settings, device state and board are process-wide, so test classes that change
// them must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DeviceTests : IDisposable
{
    // The board connection polls on a timer; it is closed after each test so that it does not
    // write the device state while other tests run.
    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    private static AxisMotion Mm(double x, double y, double z)
    {
        return new AxisMotion(x, y, z, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters);
    }

    internal static void Connect()
    {
        Setting s = AppSettings.Current();
        s.Axis1 = AxisEnum.X;
        s.Axis2 = AxisEnum.Y;
        s.Axis3 = AxisEnum.Z;
        s.SetAxisNames();
        s.Axis1StepsPerUnit = new VALUE(100d, UNITS.Millimeters);
        s.Axis2StepsPerUnit = new VALUE(200d, UNITS.Millimeters);
        s.Axis3StepsPerUnit = new VALUE(400d, UNITS.Millimeters);
        Assert.True(AppContext.GetDevice().Connect());
        AppContext.GetController().SetPosition(Mm(0d, 0d, 0d), AxisMotion.ZeroOffset, false);
        AppContext.GetController().Refresh(0);
    }

    // Go to: the move is built from the steps-per-unit settings, the board receives its step
    // counts, and the next status poll brings the machine position to the target.
    [Fact]
    public void GoToPacketReachesTheBoardAndThePolledPositionFollows()
    {
        Connect();
        AppContext.GetController().MoveTo(Mm(10d, 5d, -2d), AxisMotion.ZeroOffset, false);

        byte[] sent = SimulatedBoard.Instance.Received.Last(p => p[0] == (byte)CncCommand.CNCMove);
        Assert.Equal(1000, BitConverter.ToInt32(sent, 6));
        Assert.Equal(1000, BitConverter.ToInt32(sent, 10));
        Assert.Equal(-800, BitConverter.ToInt32(sent, 14));

        AppContext.GetController().Refresh(0);
        AxisMotion position = AppSettings.GetMachinePosition();
        Assert.Equal(10d, position.GetX(), 6);
        Assert.Equal(5d, position.GetY(), 6);
        Assert.Equal(-2d, position.GetZ(), 6);
    }

    // A step jog on the X+ button: the project's jog packet carries the step count for the jog
    // distance and the direction vector; the board moves X by that distance.
    [Fact]
    public void StepJogMovesTheBoardByTheJogDistance()
    {
        Connect();
        AppContext.GetController().Jog(LayerMask.A2, new VALUE(600d, UNITS.Millimeters), new VALUE(2d, UNITS.Millimeters), true);

        byte[] sent = SimulatedBoard.Instance.Received.Last(p => p[0] == (byte)CncCommand.CNCJog);
        Assert.Equal(1, sent[5] & 1);
        Assert.Equal(200, BitConverter.ToInt32(sent, 18));

        AppContext.GetController().Refresh(0);
        Assert.Equal(2d, AppSettings.GetMachinePosition().GetX(), 6);
        Assert.Equal(0d, AppSettings.GetMachinePosition().GetY(), 6);
    }
}
