using System.Collections.Generic;

/// <summary>
/// The kinds and states the HP-GL parser and its plot elements use.
/// </summary>
public sealed partial class HpglParser
{
    /// <summary>
    /// Outcome of a parse; anything but Ok stops it.
    /// </summary>
    public enum ParseResult
    {
        Ok,
        NotFound,
        EscapeError,
        PjlError,
        CommandError,
        UnknownCommand
    }

    /// <summary>
    /// Outline kind of a plot element.
    /// </summary>
    public enum BorderKind
    {
        Solid,
        Arc
    }

    public enum PenStyle
    {
        None
    }

    public enum FillPattern
    {
        Auto
    }

    /// <summary>
    /// The points collected for the path or polygon being built, in plotter units.
    /// </summary>
    public sealed class CommandState : List<AxisMapper.AxisScalar>
    {
    }
}
