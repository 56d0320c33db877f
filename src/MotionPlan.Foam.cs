using System;

public sealed partial class MotionPlan
{
    /// <summary>
    /// Both ends of a foam machine follow the X, Y, Z path: the U, V, W path is replaced by it.
    /// </summary>
    public void Clear() { ConvertFlagsToHighBits(); }

    /// <summary>
    /// The reverse copy: the U, V, W path of every move is copied onto X, Y, Z.
    /// </summary>
    public void ClearTable()
    {
        MapAll(point =>
        {
            point.SetX(point.GetU());
            point.SetY(point.GetV());
            point.SetZ(point.GetW());
            return point;
        }, 1.0, 1.0, 1.0);
    }
}
