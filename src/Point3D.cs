/*
 * Stores a 3D coordinate with a PointType tag and a set of linked points. AddPoint links a point
 * unless one within tolerance is already linked. ApplyPointType spreads a type through the links
 * to points still marked Default.
 */
using System;
using System.Globalization;

public sealed partial class Point3D
{
    public double X;
    public double Y;
    public double Z;
    public PointType Kind;

    /// <summary>
    /// Holds the linked Point3D instances themselves, as passed to PointSet.Add.
    /// </summary>
    private PointSet right = new PointSet();

    public Point3D()
    {
        X = 0;
        Y = 0;
        Z = 0;
        Kind = PointType.Default;
    }

    /// <summary>
    /// Copies the coordinates and Kind, then adds the other point's linked instances to this
    /// point's own set, so both points share the same linked objects.
    /// </summary>
    public Point3D(Point3D _vector)
    {
        X = _vector.X;
        Y = _vector.Y;
        Z = _vector.Z;

        for (int _index = 0; _index < _vector.right.GetCount(); _index++)
        {
            right.Add(_vector.right.GetAt(_index));
        }

        Kind = _vector.Kind;
    }

    public Point3D(FloatPoint3 _wcs)
    {
        X = _wcs.X;
        Y = _wcs.Y;
        Z = _wcs.Z;
        Kind = PointType.Default;
    }

    public Point3D(FloatPoint3 _wcs, PointType _unit)
    {
        X = _wcs.X;
        Y = _wcs.Y;
        Z = _wcs.Z;

        Kind = _unit;
    }

    public Point3D(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
        Kind = PointType.Default;
    }

    public Point3D(double x, double y, double z, PointType unit)
    {
        X = x;
        Y = y;
        Z = z;
        Kind = unit;
    }

    public override string ToString()
    {
        return String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491413124), X, Y, Z);
    }

    /// <summary>
    /// Unlike the copy constructor, leaves the linked set untouched.
    /// </summary>
    public void CopyFrom(Point3D item)
    {
        X = item.X;
        Y = item.Y;
        Z = item.Z;
        Kind = item.Kind;
    }

    /// <summary>
    /// Each axis may differ by at most 0.00001, inclusive: (0,0,0) and (0.00001,0,0) are near, but
    /// (0.00002,0,0) is not.
    /// </summary>
    public bool IsNear(Point3D item)
    {
        double _maxError = 0.00001;
        return Math.Abs((X - item.X)) <= _maxError
               && Math.Abs((Y - item.Y)) <= _maxError
               && Math.Abs((Z - item.Z)) <= _maxError;
    }

    public void SetPointType(PointType unit)
    {
        Kind = unit;
    }

    public PointType GetPointType()
    {
        return Kind;
    }

    /// <summary>
    /// Narrowing to float keeps only about seven significant digits.
    /// </summary>
    public FloatPoint3 ToFloatPoint()
    {
        return new FloatPoint3((float)X, (float)Y, (float)Z);
    }

    /// <summary>
    /// Scans the whole set, and the point is added only if no linked point is near it.
    /// </summary>
    public void AddPoint(Point3D _wcs)
    {
        bool _inList = false;

        for (int _index = 0; _index < right.GetCount(); _index++)
        {
            Point3D _get = right.GetAt(_index);

            if (_get.IsNear(_wcs))
                _inList = true;
        }

        if (!_inList)
            right.Add(_wcs);
    }

    /// <summary>
    /// Kind is set before recursing. For any unit other than Default, a linked point that links
    /// back is no longer Default and is not revisited, and linked points that already have a type
    /// keep it.
    /// </summary>
    public void ApplyPointType(PointType unit)
    {
        Kind = unit;

        for (int _index = 0; _index < right.GetCount(); _index++)
        {
            Point3D _wcs = right.GetAt(_index);

            if (_wcs.Kind == PointType.Default)
                _wcs.ApplyPointType(unit);
        }
    }
}
