/// <summary>
/// Kinds of drawing entity, numbered 0 to 12, with each value used once.
/// </summary>
public enum EntityType
{
    LWPOLYLINE = 6,
    ARC = 0,
    ELLIPSE = 3,
    POLYLINE = 8,
    LINE = 5,
    CIRCLE = 1,
    POINT = 7,
    SPLINE = 12,
    TEXT = 10,
    SOLID = 9,
    DIMENSION = 2,
    VERTEX = 11,
    INSERT = 4
}
