using System;

/// <summary>
/// Class for a point or vector in 2d space.
/// </summary>
public sealed class Vector2D
{
    #region Constructors

    /// <summary>
    /// Trivial constructor taking an x/y pair
    /// </summary>
    /// <param name="x_">X value</param>
    /// <param name="y_">Y value</param>
    public Vector2D(float x_, float y_)
    {
        x = x_;
        y = y_;
    }

    /// <summary>
    /// Trivial constructor taking an x/y pair as Point
    /// </summary>
    /// <param name="ptf">Point holding the X and Y values</param>
    public Vector2D(System.Drawing.PointF ptf)
    {
        x = ptf.X;
        y = ptf.Y;
    }

    #endregion

    #region X Property

    /// <summary>
    /// X value assocated with this point.
    /// </summary>
    private float x;
    public float GetX() { return this.x; }
    public void SetX(float value) { this.x = value; }

    #endregion

    #region Y Property

    /// <summary>
    /// Y value assocated with this point.
    /// </summary>
    private float y;
    public float GetY() { return this.y; }
    public void SetY(float value) { this.y = value; }

    #endregion

    #region Fundamental operators

    /// <summary>
    /// Adds a scalar to both components.
    /// </summary>
    /// <param name="x1">Left side of addition</param>
    /// <param name="y1">Right side of addition</param>
    /// <returns>combined point.</returns>
    public static Vector2D operator +(Vector2D x1, float y1)
    {
        // The scalar is added to both components: (1,2) + 3 = (4,5).
        return new Vector2D(x1.GetX() + y1, x1.GetY() + y1);
    }
    /// <summary>
    /// Addition points.
    /// </summary>
    /// <param name="x1">Left side of addition</param>
    /// <param name="y1">Right side of addition</param>
    /// <returns>combined point.</returns>
    public static Vector2D operator +(Vector2D x1, Vector2D y1)
    {
        return new Vector2D(x1.GetX() + y1.GetX(), x1.GetY() + y1.GetY());
    }

    /// <summary>
    /// Subtracts a scalar from both components.
    /// </summary>
    /// <param name="x1">Left side of subtraction</param>
    /// <param name="y1">Right side of subtraction</param>
    /// <returns>combined point, including difference</returns>
    public static Vector2D operator -(Vector2D x1, float y1)
    {
        return new Vector2D(x1.GetX() - y1, x1.GetY() - y1);
    }
    /// <summary>
    /// Standard subtraction
    /// </summary>
    /// <param name="x1">Left side of subtraction</param>
    /// <param name="y1">Right side of subtraction</param>
    /// <returns>combined point including subtraction</returns>
    public static Vector2D operator -(Vector2D x1, Vector2D y1)
    {
        return new Vector2D(x1.GetX() - y1.GetX(), x1.GetY() - y1.GetY());
    }

    /// <summary>
    /// Scales the vector by a scalar.
    /// </summary>
    /// <param name="x1">Left side of multiplication</param>
    /// <param name="y1">Right side of multiplication</param>
    /// <returns></returns>
    public static Vector2D operator *(Vector2D x1, float y1)
    {
        return new Vector2D(x1.GetX() * y1, x1.GetY() * y1);
    }

    /// <summary>
    /// Standard divide function.
    /// </summary>
    /// <param name="x1">Left side of division</param>
    /// <param name="y1">Right side of division</param>
    /// <returns></returns>
    public static Vector2D operator /(Vector2D x1, float y1)
    {
        // Dividing by 0 gives infinite or NaN components, because float division does not throw.
        return new Vector2D(x1.GetX() / y1, x1.GetY() / y1);
    }

    /// <summary>
    /// Standard cross products of two vectors.
    /// </summary>
    /// <param name="x1">Left side of multiplication</param>
    /// <param name="y1">Right side of multiplication</param>
    /// <returns>float</returns>
    public static float operator ^(Vector2D x1, Vector2D y1)
    {
        // This is the Z part of the 3D cross product. It is positive when y1 is counterclockwise
        // of x1, e.g. (1,0)^(0,1) = 1. C# ranks ^ below comparisons, so write (a ^ b) > 0 with
        // parentheses.
        return x1.GetX() * y1.GetY() - x1.GetY() * y1.GetX();
    }

    /// <summary>
    /// Standard dot products of two vectors.
    /// </summary>
    /// <param name="x1">Left side of multiplication</param>
    /// <param name="y1">Right side of multiplication</param>
    /// <returns>float</returns>
    public static float operator *(Vector2D x1, Vector2D y1)
    {
        return x1.GetX() * y1.GetX() + x1.GetY() * y1.GetY();
    }
    #endregion

    #region Unary operators

    /// <summary>
    /// Standard unary operators.
    /// </summary>
    /// <param name="left">Side of value.</param>
    /// <returns>The value .</returns>
    public static Vector2D operator -(Vector2D left)
    {
        return new Vector2D(-left.GetX(), -left.GetY());
    }

    /// <summary>
    /// Returns the length of the vector.
    /// </summary>
    /// <returns>The length of the vector</returns>
    public float Length()
    {

        return (float)System.Math.Sqrt(x * x + y * y);

    }

    /// <summary>
    /// Gets the perpendicular vector, rotated 90 degrees CCW.
    /// </summary>
    /// <returns>Returns the perpendicular vector</returns>
    public Vector2D Perpendicular()
    {

        // For example, (1,0) gives (0,1).
        return new Vector2D(-y, x);

    }

    /// <summary>
    /// Rotates the vector CCW in place. Returns a reference to it
    /// </summary>
    /// <param name="a">Angle in radians to rotate the vector by</param>
    /// <returns>A reference to it</returns>
    public Vector2D Rotate(float a)
    {

        // x is overwritten first, so its old value is kept for the y formula. Rotating (1,0) by
        // π/2 gives about (0,1).
        float tx = x;

        x = (float)(x * System.Math.Cos(a) - y * System.Math.Sin(a));
        y = (float)(tx * System.Math.Sin(a) + y * System.Math.Cos(a));

        // Rotate changes this instance. Use a copy when the original must stay unchanged.
        return this;

    }

    /// <summary>
    /// Sets this point to the reference point plus this vector rotated CCW by r
    /// </summary>
    /// <param name="ox">The reference point</param>
    /// <param name="r">Rotation in radians</param>
    /// <returns>A reference to it</returns>
    public Vector2D AddRotated(Vector2D ox, float r)
    {

        // Rotating a copy keeps this vector's values intact for the sum. It also works when ox is
        // this instance.
        Vector2D vtr = new Vector2D(x, y);

        vtr.Rotate(r);

        x = ox.GetX() + vtr.GetX();
        y = ox.GetY() + vtr.GetY();

        return this;

    }
    #endregion

}
