/*
 * Samples a B-spline over integer control points into a polyline, alongside simple shape container
 * types. Knots are integers clamped at both ends. Basis values are built level by level with the
 * Cox–de Boor recursion for each sample, and the sample count follows the control polygon's path
 * length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

internal sealed partial class CurveResampler {
	public sealed class ShapeSegment {
		public Shapes.SamplePoint[] Strokes = new Shapes.SamplePoint[4];
		public SegmentKind Kind;
		public float Weight;
	}
	/// <summary>
	/// Ordered segments; Append adds another group's segment objects after this group's own.
	/// </summary>
	public sealed class ShapeGroup {
		public bool IsClosed;
		public Color Tint;
		public bool IsHighlighted;
		public List<ShapeSegment> Segments = new List<ShapeSegment>();
		public ShapeGroup() { }
		public ShapeGroup(ShapeSegment e) {
			this.Segments.Add(e);
		}
		public void Append(ShapeGroup other) {
			this.Segments.AddRange(other.Segments);
		}
	}
	/// <summary>The values are the segment's degree, which the fitter's evaluation reads.</summary>
	public enum SegmentKind {
		Line = 1,
		Cubic = 3
	}

	public static void ResampleCurve(List<AxisMapper.AxisScalar> controllPoints, int degree, double factor, out List<AxisMapper.AxisScalar> polyPoints) {
		polyPoints = new List<AxisMapper.AxisScalar>();

		int s = controllPoints.Count + degree + 1;
		int t = degree + 1;
		double[] N = new Double[s * t];

		// Holds degree zeros, then steps of one, then the last value repeated; 4 points with
		// degree 3 give 0,0,0,1,2,2,2. Count plus degree must stay within the array.
		int[] knots = new int[10001];
		for (int j = 0; j < controllPoints.Count + degree; j++) {
			knots[j] = j < degree ? 0 : j > controllPoints.Count ? knots[j - 1] : knots[j - 1] + 1;
		}

		double seglength = (double)AxisMapper.AxisScalar.PathLength(controllPoints);
		// Factor 0 uses the square root of the path length, so length 100 gives 10 segments and d
		// = 2/10 = 0.2 in the example above.
		double granularity = factor == 0 ? Math.Sqrt(seglength) : seglength / factor;
		int numberOfSegments = (int)(Math.Round(granularity));

		double d = (double)knots[controllPoints.Count + degree - 1] / (double)numberOfSegments;

		for (int interval = degree - 1; interval < controllPoints.Count; interval++) {
			for (int n = 0; n <= controllPoints.Count + degree - 2; n++) {
				N[n] = n == interval && knots[n] != knots[n + 1] ? 1 : 0;
			}

			// Each span is sampled up to, not including, its end, which the next span or the final
			// point covers.
			for (double u = knots[interval]; u < knots[interval + 1] - d/2; u += d) {
				Double x = 0, y = 0;

				for (int k = 2; k <= degree; ++k) {
					for (int i = 0; i < controllPoints.Count; ++i) {
						var p = controllPoints.ElementAt(i);
						N[(k - 1) * s + i] = 0;
						// Skipping a zero lower basis also avoids dividing by a zero knot
						// difference, which only occurs alongside such a zero.
						if (N[(k - 2) * s + i] != 0) {
							double firstElement = N[(k-2) * s + i];

							N[(k - 1) * s + i] += ((u - knots[i]) * firstElement) / ((knots[i+k-1]) - (knots[i]));
						}
						if (N[(k - 2) * s + i + 1] != 0) {
							double firstElement = N[(k -2) * s + i + 1];

							N[(k-1) * s + i] += ((knots[i+k]) - u) * firstElement / ((knots[i+k]) - (knots[i+1]));
						}
						
						if(k == degree) {
							x += p.X * N[(k - 1) * s + i];
							y += p.Y * N[(k - 1) * s + i];
						}
					}
					// Clears the entry past the last control point, which the next level reads as
					// the i+1 neighbour.
					N[(k - 1) * s + controllPoints.Count] = 0;
				}

				AxisMapper.AxisScalar next = default(AxisMapper.AxisScalar);
				next.X = (int)(Math.Round(x));
				next.Y = (int)(Math.Round(y));
				polyPoints.Add(next);
			}
		}

		polyPoints.Add(controllPoints.Last());
	}
}
