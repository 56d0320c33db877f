using System;

/// <summary>
/// DXF group 67: model or paper space.
/// </summary>
public enum SpaceKind
{
    ModelSpace = 0,
    PaperSpace = 1
}

/// <summary>
/// DXF group 62 colour number; 256 means the colour of the layer.
/// </summary>
public enum ColorIndexes : short
{
    BYLAYER = 256
}

/// <summary>
/// DXF group 70 of a VERTEX.
/// </summary>
public enum LineStyle
{
    Default = 0
}

/// <summary>
/// DXF group 70 of a POLYLINE / LWPOLYLINE.
/// </summary>
[Flags]
public enum CommandFlags
{
    None = 0,
    Closed = 1
}

/// <summary>
/// DXF group 70 of a SPLINE.
/// </summary>
[Flags]
public enum SplineFlags
{
    Closed = 1
}

/// <summary>
/// DXF group 72 of a TEXT (horizontal justification).
/// </summary>
public enum TextShape : byte
{
    Left = 0
}

/// <summary>
/// DXF group 73 of a TEXT (vertical justification).
/// </summary>
public enum TextStyle : byte
{
    Baseline = 0
}
