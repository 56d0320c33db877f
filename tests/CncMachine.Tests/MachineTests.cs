using System;
using System.IO;
using System.Linq;
using CncMachine;
using Xunit;
using UNITS = AxisMapper.UNITS;
using AxisMotion = AxisMapper.AxisMotion;
using CompareFlags = AxisMapper.CompareFlags;

public class MachineTests : IDisposable
{
    public void Dispose()
    {
        AppContext.GetController().Disconnect();
        AppContext.Connection().Close();
        AppContext.GetController().ClearProbePoints();
    }

    internal static void MapAxes()
    {
        Setting s = AppSettings.Current();
        s.Axis1 = AxisEnum.X;
        s.Axis2 = AxisEnum.Y;
        s.Axis3 = AxisEnum.Z;
        s.SetAxisNames();
        s.Axis1StepsPerUnit = new VALUE(100d, UNITS.Millimeters);
        s.Axis2StepsPerUnit = new VALUE(100d, UNITS.Millimeters);
        s.Axis3StepsPerUnit = new VALUE(100d, UNITS.Millimeters);
    }

    // A submitted program: the ends of the plunges are the drill points, the ends of the
    // retracts the mill points; the export takes the drill set.
    [Fact]
    public void SubmittedProgramGivesDrillAndMillPoints()
    {
        MapAxes();
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "G0 X10 Y5\nG1 Z-2\nG0 Z5\nG0 X20\nG1 Z-3\nG0 Z5\n");
        AppContext.GetController().Submit(path);

        LayerMask drill = AxisMotion.ToButtons(CompareFlags.Drill);
        LayerMask mill = AxisMotion.ToButtons(CompareFlags.Mill);
        Assert.Equal(2, AppContext.GetController().CountPoints(drill));
        Assert.Equal(2, AppContext.GetController().CountPoints(mill));
        AxisMapper.Element second = AppContext.GetController().GetPointSets()[drill][1];
        Assert.Equal(20d, second.Position.X, 6);
        Assert.Equal(-3d, second.Position.Z, 6);
        Assert.Equal(4, AppContext.GetController().GetCounter(AxisMotion.ToButtons(CompareFlags.Z)));
    }

    // The tool sensor probe (set position): the touch goes to the board as a home packet toward
    // Z minus that carries the sensor height as the position to take.
    [Fact]
    public void SensorProbeReachesTheBoard()
    {
        MapAxes();
        AppSettings.Current().ToolSensor_Movable_Height = new VALUE(10d, UNITS.Millimeters);
        Assert.True(AppContext.GetController().Connect());
        AxisMotion position = AppSettings.GetMachinePosition();
        AxisMotion end;
        AppContext.GetController().Execute(AppContext.GetController().BuildSensorMove(position, position, false, false, false, false, true, false, 0, out end));

        byte[] sent = SimulatedBoard.Instance.Received.Last(p => p[0] == (byte)CncCommand.CNCHome);
        Assert.Equal(8, sent[5] & 8);
        Assert.Equal((int)AxisMotion.ToButtons(CompareFlags.Z1), BitConverter.ToInt32(sent, 46));
        Assert.Equal(1000, BitConverter.ToInt32(sent, 14));
    }

    // Clear all (home sequence): one home packet for the axes in use, each toward its home
    // direction (minus by default).
    [Fact]
    public void HomeAllReachesTheBoardForTheAxesInUse()
    {
        MapAxes();
        for (int i = 4; i <= 9; i++)
            typeof(Setting).GetProperty("Axis" + i).SetValue(AppSettings.Current(), AxisEnum.None);
        Assert.True(AppContext.GetController().Connect());
        AppContext.GetController().Execute(AppContext.GetController().CreateClearCommand());

        byte[] sent = SimulatedBoard.Instance.Received.Last(p => p[0] == (byte)CncCommand.CNCHome);
        Assert.Equal((int)(LayerMask.A1 | LayerMask.B1 | LayerMask.C1), BitConverter.ToInt32(sent, 46));
    }
}
