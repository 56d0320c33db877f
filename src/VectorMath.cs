using System;
using System.Drawing;

/// <summary>
/// 3D Vector Operations
/// </summary>
internal sealed class VectorMath
{
    /// <summary>
    /// Get Vector Length
    /// </summary>
    /// <returns></returns>
    public static float Magnitude(Vector3 vector)
    {
        // Vector3 is a class, so a null argument here and in the other helpers throws
        // NullReferenceException.
        return ((float)System.Math.Sqrt((vector.X * vector.X) + (vector.Y * vector.Y) + (vector.Z * vector.Z)));
    }


    /// <summary>
    /// Normalize Vector
    /// </summary>
    public static Vector3 Normalize(Vector3 a)
    {
        // Every helper returns a new instance and leaves its arguments unchanged.
        Vector3 result = new Vector3();
        float len = VectorMath.Magnitude(a);
        // A zero-length vector comes back as a copy instead of being divided by zero.
        if (len > 0)
        {
            result.X = a.X / len;
            result.Y = a.Y / len;
            result.Z = a.Z / len;
        }
        else
        {
            result.X = a.X;
            result.Y = a.Y;
            result.Z = a.Z;
        }
        return result;
    }

    /// <summary>
    /// Add Two Vectors
    /// </summary>
    /// <param name="p1">Vector 1</param>
    /// <param name="p2">Vector 2</param>
    /// <returns></returns>
    public static Vector3 Add(Vector3 p1, Vector3 p2)
    {
        Vector3 result = new Vector3();
        result.X = p1.X + p2.X;
        result.Y = p1.Y + p2.Y;
        result.Z = p1.Z + p2.Z;
        return result;
    }

    /// <summary>
    /// Calcultate The Dot Product Of Two Vectors
    /// </summary>
    /// <param name="v1">Vector 1</param>
    /// <param name="v2">Vector 2</param>
    /// <returns></returns>
    public static float Dot(Vector3 v1, Vector3 v2)
    {
        return (v1.X * v2.X) + (v1.Y * v2.Y) + (v1.Z * v2.Z);
    }

    /// <summary>
    /// Multiply Vector By Scaler c
    /// </summary>
    /// <param name="p1">Vector 1</param>
    /// <param name="c">Scaler c</param>
    /// <returns>Vector3(p1.X*c, p1.Y*c, p1.Z*c)</returns>
    public static Vector3 Scale(Vector3 p1, float c)
    {
        Vector3 result = new Vector3();
        result.X = p1.X * c;
        result.Y = p1.Y * c;
        result.Z = p1.Z * c;
        return result;
    }

    /// <summary>
    /// Get The Angle In Degrees Between These Two Vectors
    /// </summary>
    /// <param name="first">Vector 1</param>
    /// <param name="second">Vector 2</param>
    /// <returns>Float Angle</returns>
    public static float AngleBetween(Vector3 first, Vector3 second)
    {
        // The result is in degrees from 0 to 180, so (1,0,0) and (0,1,0) give 90. A zero vector
        // stays zero after Normalize, so its dot is 0 and the angle reads 90.
        Vector3 a = VectorMath.Normalize(first);
        Vector3 b = VectorMath.Normalize(second);
        return Acos(VectorMath.Dot(b, a));
    }

    public static Shapes.SamplePoint Translate(Shapes.SamplePoint p1, Vector3 v)
    {
        // SamplePoint is a struct, so its fields can be set without new and the result is a
        // separate copy.
        Shapes.SamplePoint result;
        result.X = p1.X + v.X;
        result.Y = p1.Y + v.Y;
        result.Z = p1.Z + v.Z;
        return result;
    }

    public static Shapes.SamplePoint TranslateInverse(Shapes.SamplePoint p1, Vector3 v)
    {
        Shapes.SamplePoint result;
        result.X = p1.X - v.X;
        result.Y = p1.Y - v.Y;
        result.Z = p1.Z - v.Z;
        return result;
    }

    public static Point OffsetPoint(Point point, Vector3 vec)
    {
        Point result;
        result = new Point();
        // Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. Z is ignored.
        result.X = (int)System.Math.Round((double)(point.X + vec.X));
        result.Y = (int)System.Math.Round((double)(point.Y + vec.Y));
        return result;
    }

    /// <summary>
    /// Get The Absolute Values Of The Vector Components
    /// </summary>
    /// <param name="p1">Vector</param>
    /// <returns></returns>
    public static Vector3 Abs(Vector3 p1)
    {
        Vector3 result = new Vector3();
        result.X = System.Math.Abs(p1.X);
        result.Y = System.Math.Abs(p1.Y);
        result.Z = System.Math.Abs(p1.Z);
        return result;
    }

    public static Shapes.SamplePoint AddPoints(Shapes.SamplePoint p1, Shapes.SamplePoint p2)
    {
        Shapes.SamplePoint result;
        result.X = p1.X + p2.X;
        result.Y = p1.Y + p2.Y;
        result.Z = p1.Z + p2.Z;
        return result;
    }

    public static Shapes.SamplePoint ScalePoint(Shapes.SamplePoint p1, float c)
    {
        Shapes.SamplePoint result;
        result.X = p1.X * c;
        result.Y = p1.Y * c;
        result.Z = p1.Z * c;
        return result;
    }

    public static Vector3 Difference(Shapes.SamplePoint p1, Shapes.SamplePoint p2)
    {
        Vector3 result = new Vector3();
        result.X = p1.X - p2.X;
        result.Y = p1.Y - p2.Y;
        result.Z = p1.Z - p2.Z;
        return result;
    }

    public static Vector3 PointDifference(Point p1, Point p2)
    {
        Vector3 result = new Vector3();
        result.X = p1.X - p2.X;
        result.Y = p1.Y - p2.Y;
        // Point has no depth, so Z is always 0.
        result.Z = 0f;
        return result;
    }

    /// <summary>
    /// Get The Angle In Degrees For A Cosine Value
    /// </summary>
    /// <param name="val">Cosine Value</param>
    /// <returns>Float Angle</returns>
    private static float Acos(float val)
    {
        // Rounding can push the dot of two unit vectors to 1.0000001, where Math.Acos returns NaN.
        // Values within 0.00001 of ±1 are snapped back, and values farther out still give NaN.
        if (NearlyEqual(val, 1.0f))
            val = 1.0f;
        else if (NearlyEqual(val, -1.0f))
            val = -1.0f;

        return (float)(System.Math.Acos(val) * 180.0f / System.Math.PI);
    }

    public static bool NearlyEqual(float f1, float f2)
    {
        if (f1 == f2)
        {
            return true;
        }
        // The tolerance is absolute, 0.00001, and does not scale with the size of the values.
        return System.Math.Abs(f1 - f2) <= 0.00001f;
    }

    // Names the curve fitter calls the helpers above by.
    public static float Cosine(Vector3 first, Vector3 second) { return AngleBetween(first, second); }

    public static Vector3 Subtract(Point p1, Point p2) { return PointDifference(p1, p2); }

    public static Vector3 Subtract(Shapes.SamplePoint p1, Shapes.SamplePoint p2) { return Difference(p1, p2); }

    public static Shapes.SamplePoint Subtract(Shapes.SamplePoint p1, Vector3 v) { return TranslateInverse(p1, v); }

    public static Shapes.SamplePoint Add(Shapes.SamplePoint p1, Vector3 v) { return Translate(p1, v); }

    public static Shapes.SamplePoint Add(Shapes.SamplePoint p1, Shapes.SamplePoint p2) { return AddPoints(p1, p2); }

    public static Shapes.SamplePoint Scale(Shapes.SamplePoint p1, float c) { return ScalePoint(p1, c); }

    /// <summary>
    /// 3D Vector Class
    /// </summary>
    public sealed class Vector3
    {
        /// <summary>
        /// X Component
        /// </summary>
        public float X;
        /// <summary>
        /// Y Component
        /// </summary>
        public float Y;
        /// <summary>
        /// Z Component
        /// </summary>
        public float Z;

        public Vector3()
        {
        }

        public Vector3(Shapes.SamplePoint point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }
    }
}
