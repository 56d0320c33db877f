using System;

/// <summary>
/// Angle helpers for plot geometry.
/// </summary>
public static class AngleMath
{
    /// <summary>
    /// Direction of the vector (x, y) in radians, from 0 up to 2 pi, counterclockwise from +X.
    /// </summary>
    public static double GetAngle(double x, double y)
    {
        double angle = Math.Atan2(y, x);
        if (angle < 0d)
        {
            angle += 2d * Math.PI;
        }
        return angle;
    }
}
