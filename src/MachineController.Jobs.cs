using System.Collections.Generic;
using static AxisMapper;
using CncMachine;

internal sealed partial class MachineController
{
    private AxisMotion displayPosition = AxisMotion.ZeroOffset;

    /// <summary>The position shown for a target: the target shifted by the offset, untransformed.</summary>
    public AxisMotion ComputeDisplayPosition(AxisMotion target, AxisMotion offset, bool transform)
    {
        return target + offset;
    }

    public void SetDisplayPosition(AxisMotion position)
    {
        displayPosition = position;
    }

    public AxisMotion GetDisplayPosition()
    {
        return displayPosition;
    }

    /// <summary>G28 and G30 go to the two park positions.</summary>
    public AxisMotion GetG28Position() { return AppSettings.Current().AxisPark1; }
    public AxisMotion GetG30Position() { return AppSettings.Current().AxisPark2; }

    /// <summary>
    /// A manual tool change: the board is told the selected and active tools and then waits for
    /// the operator (the run resumes after the change). Without tool change enabled there is
    /// nothing to send.
    /// </summary>
    public List<Command> CreateToolChangeCommands(AxisMotion position, int selectedTool, int activeTool, VALUE toolLength, VALUE toolRadius, int syncLine, bool firstChange, bool immediate)
    {
        List<Command> commands = new List<Command>();
        if (!AppSettings.Current().ToolChange_Enable)
            return commands;
        commands.Add(new ToolSelectCommand(selectedTool, activeTool));
        commands.Add(new Command(CncCommand.WaitUser, immediate, syncLine));
        return commands;
    }

    /// <summary>The tool change the menu starts for one tool, outside a program.</summary>
    public List<Command> BuildToolChange(AxisMotion position, VALUE feed, int toolNumber, double spindle, double dwell, int syncLine, bool firstChange, bool immediate)
    {
        List<Command> commands = CreateToolChangeCommands(position, toolNumber, AppSettings.GetToolNumber(), new VALUE(0d, UNITS.Millimeters), new VALUE(0d, UNITS.Millimeters), syncLine, firstChange, false);
        if (commands.Count == 0)
            commands.Add(new ToolSelectCommand(toolNumber, 0));
        return commands;
    }

    /// <summary>Jogs along one jog button's axis and direction (MoveCommand).</summary>
    public void Jog(LayerMask axis, VALUE speed, VALUE distance, bool isStep)
    {
        Send(new MoveCommand(axis, speed, distance, isStep, false));
    }

    /// <summary>Switches the motor-enable output (output slot 8, after the seven outputs).</summary>
    public void SetMotorEnable(bool enable, bool immediate)
    {
        SwitchBank outputs = new SwitchBank(immediate, OptionState.Unchanged);
        outputs.GetSlots()[7] = enable ? OptionState.On : OptionState.Off;
        Send(outputs);
    }

    /// <summary>Set while the movable tool sensor waits for its second touch.</summary>
    public bool SensorArmed;

    /// <summary>Set while a tool sensor cycle runs.</summary>
    public bool SensorCycleActive;

    /// <summary>After the transformation changed: the board gets the transformed jog vectors.</summary>
    public void UpdateTransformation(bool send)
    {
        if (send)
            Send(new TransformedJogPacket());
    }
}
