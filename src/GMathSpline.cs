using System.Collections.Generic;

/// <summary>
/// Evaluates a rational B-spline (DXF SPLINE) into points along the curve.
/// </summary>
public sealed class GMathSpline
{
    /// <summary>
    /// A point with its weight.
    /// </summary>
    public struct CurvePoint
    {
        private readonly double x;
        private readonly double y;
        private readonly double z;
        private readonly double w;

        public CurvePoint(double x, double y, double z, double w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public double _X()
        {
            return x;
        }

        public double _Y()
        {
            return y;
        }

        public double _Z()
        {
            return z;
        }

        public double _W()
        {
            return w;
        }
    }

    /// <summary>
    /// Adds count points, evenly spaced in the parameter from the first to the last valid knot,
    /// to points. Knots that do not fit the control points and degree are replaced by a clamped
    /// uniform vector.
    /// </summary>
    public void CurveSPLEvaluation(int count, List<CurvePoint> points, List<CurvePoint> controlPoints, List<double> knots, int degree)
    {
        int n = controlPoints.Count;
        if (n == 0 || count < 2)
        {
            return;
        }
        if (degree >= n)
        {
            degree = n - 1;
        }
        if (degree < 1)
        {
            degree = 1;
        }
        if (n < 2)
        {
            points.Add(controlPoints[0]);
            return;
        }
        List<double> u = knots;
        if (u == null || u.Count != n + degree + 1)
        {
            u = new List<double>();
            for (int i = 0; i < n + degree + 1; i++)
            {
                u.Add(i <= degree ? 0d : (i >= n ? n - degree : i - degree));
            }
        }
        double start = u[degree];
        double end = u[n];
        for (int k = 0; k < count; k++)
        {
            double t = start + (end - start) * k / (count - 1);
            points.Add(Evaluate(t, controlPoints, u, degree));
        }
    }

    /// <summary>
    /// de Boor's algorithm in homogeneous coordinates.
    /// </summary>
    private static CurvePoint Evaluate(double t, List<CurvePoint> controlPoints, List<double> u, int degree)
    {
        int n = controlPoints.Count;
        int span = degree;
        while (span < n - 1 && t >= u[span + 1])
        {
            span++;
        }
        double[,] d = new double[degree + 1, 4];
        for (int j = 0; j <= degree; j++)
        {
            CurvePoint p = controlPoints[span - degree + j];
            d[j, 0] = p._X() * p._W();
            d[j, 1] = p._Y() * p._W();
            d[j, 2] = p._Z() * p._W();
            d[j, 3] = p._W();
        }
        for (int r = 1; r <= degree; r++)
        {
            for (int j = degree; j >= r; j--)
            {
                int i = span - degree + j;
                double denominator = u[i + degree - r + 1] - u[i];
                double alpha = denominator == 0d ? 0d : (t - u[i]) / denominator;
                for (int c = 0; c < 4; c++)
                {
                    d[j, c] = (1d - alpha) * d[j - 1, c] + alpha * d[j, c];
                }
            }
        }
        double w = d[degree, 3] == 0d ? 1d : d[degree, 3];
        return new CurvePoint(d[degree, 0] / w, d[degree, 1] / w, d[degree, 2] / w, 1d);
    }
}
