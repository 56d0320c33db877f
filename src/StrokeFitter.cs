/*
 * Turns traced pixel contours into groups of Bezier and line segments. SplitContours cuts each
 * contour into point chains at detected corners and links them through Previous/Next. FitChain
 * then removes one-pixel stair steps, can give each point a depth from a distance map, smooths the
 * chain and fits it. FitBezier first assigns chord-length parameters, then estimates end tangents,
 * then solves for the control points, and splits the chain at its worst point when the error is
 * too large. SplitContours lowers the shared FitSettings.CornerRadius for short contours and puts
 * it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

sealed internal class StrokeFitter
{
	static private float Square(float g)
	{
		return g * g;
	}
	static private float Cube(float g)
	{
		return g * g * g;
	}

	/// <summary>
	/// Math.Round without a mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
	/// </summary>
	static private int RoundToInt(float g)
	{
		return (int)Math.Round(g);
	}

	/// <summary>
	/// Each contour gives one StrokeChain in the same order, so index p also selects the source
	/// contour's colour. Because the loop breaks only once p is greater than MaxContours, it fits
	/// at most MaxContours + 1 chains.
	/// </summary>
	static public List<CurveResampler.ShapeGroup> FitCurves(FitSettings g, List<ContourTracer.Contour> i, DistanceTransform.DistanceMap j, int m, int n)
	{
		int p;
		List<CurveResampler.ShapeGroup> q = new List<CurveResampler.ShapeGroup>();

		List<Shapes.StrokeChain> r = SplitContours(g, i);
		for (p = 0; p < r.Count; p++)
		{
			if (p > g.MaxContours)
			{
				break;
			}

			if (g.GetProgressHandler() != null)
			{
				g.GetProgressHandler()(p, r.Count, "step 3/4: path fitting..", 100);
			}
			Shapes.StrokeChain s = r[p];
			CurveResampler.ShapeGroup t = FitChain(g, s, j);
			t.IsClosed = s.IsInner;
			t.Tint = i[p].RegionColor;
			q.Add(t);
		}
		return q;
	}

	/// <summary>
	/// The chain fitting keeps a set order. Stair steps go first because that pass rounds positions
	/// to integer points. Depth is written into Z only after that, and smoothing comes before the
	/// fit.
	/// </summary>
	static CurveResampler.ShapeGroup FitChain(FitSettings g, Shapes.StrokeChain i, DistanceTransform.DistanceMap j)
	{
		Shapes.PointChain m;

		int n;
		int p = i.Chains.Count;
		CurveResampler.ShapeGroup q = new CurveResampler.ShapeGroup();
		q.IsHighlighted = i.IsClosed;

		for (n = 0; n < p; n++)
		{
			Shapes.PointChain r = i.Chains[n];
			RemoveStairSteps(ref r, i.IsInner);
			i.Chains[n] = r;
		}

		if (j != null)
		{
			int s;
			int t = j.Height;
			for (n = 0; n < p; n++)
			{
				m = i.Chains[n];
				for (s = 0; s < m.Nodes.Count; s++)
				{
					int u, v;
					float w, x;
					Shapes.SamplePoint y = m.Nodes[s].Position;
					u = (int)y.X;
					// Row index counts from the other edge. With Height 100, y = 10 reads row 89.
					v = t - (int)y.Y - 1;
					// Z takes the largest distance in the 3x3 block of cells around the point,
					// clipped at the map edges, and scales it by DepthScale.
					w = j.Distance[v][u];
					if (v - 1 >= 0)
					{
						if ((x = j.Distance[v - 1][u]) > w)
						{
							w = x;
						}

						if (u - 1 >= 0)
						{
							if ((x = j.Distance[v][u - 1]) > w)
							{
								w = x;
							}

							if ((x = j.Distance[v - 1][u - 1]) > w)
							{
								w = x;
							}
						}
						if (u + 1 < j.Width)
						{
							if ((x = j.Distance[v][u + 1]) > w)
							{
								w = x;
							}

							if ((x = j.Distance[v - 1][u + 1]) > w)
							{
								w = x;
							}
						}

					}
					if (v + 1 < t)
					{
						if ((x = j.Distance[v + 1][u]) > w)
						{
							w = x;
						}

						if (u - 1 >= 0)
						{
							if ((x = j.Distance[v + 1][u - 1]) > w)
							{
								w = x;
							}
						}
						if (u + 1 < j.Width)
						{
							if ((x = j.Distance[v + 1][u + 1]) > w)
							{
								w = x;
							}
						}
					}
					y.Z = w * g.DepthScale;
					m.Nodes[s].Position = y;
				}
			}
		}

		for (n = 0; n < i.Chains.Count; n++)
		{
			Shapes.PointChain z = i.Chains[n];
			SmoothChain(g, ref z);
			i.Chains[n] = z;
		}
		// A looping first chain gets a copy of its first position at the end, so its fitted path
		// ends where it starts.
		m = i.Chains[0];
		if (m.IsLoop)
		{
			m.Nodes.Add(new Shapes.ChainNode(m.Nodes[0].Position));
		}

		//曲线拟合
		for (n = 0; n < p; n++)
		{
			Shapes.PointChain bx = i.Chains[n];
			CurveResampler.ShapeGroup @as = FitPointChain(g, bx);
			if (@as == null)
			{
				// FitPointChain returns null only for a chain of fewer than two nodes, in this
				// method and in any split halves.
				throw new Exception("严重错误");
			}
			PromoteLines(g, @as);
			q.Append(@as);
		}
		return q;
	}
	#region 曲线拟合
	/// <summary>
	/// Fewer than 2 nodes give null. Two or three nodes give a straight line between the end nodes.
	/// Four or more go to the Bezier fit.
	/// </summary>
	static CurveResampler.ShapeGroup FitPointChain(FitSettings g, Shapes.PointChain i)
	{
		if (i.Nodes.Count < 2)
		{
			return null;
		}
		if (i.Nodes.Count < 4)
		{
			return FitLine(i);
		}

		CurveResampler.ShapeGroup j = FitBezier(g, i);

		return j;
	}
	#endregion
	#region 追踪轮廓
	static List<Shapes.StrokeChain> SplitContours(FitSettings g, List<ContourTracer.Contour> i)
	{
		int j;
		List<Shapes.StrokeChain> m = new List<Shapes.StrokeChain>();

		for (j = 0; j < i.Count; j++)
		{
			Shapes.PointChain n, p;
			List<int> q;
			int r, s;
			Shapes.StrokeChain t = new Shapes.StrokeChain();
			ContourTracer.Contour u = i[j];
			t.IsInner = u.IsInner;
			t.IsClosed = u.IsClosed;

			//search connor
			if (u.Points.Count > g.CornerRadius * 2 + 2)
			{
				q = FindCorners(g, u);
			}
			else
			{
				int v;
				if ((v = (u.Points.Count - 3) / 2) >= 2)
				{
					int w = g.CornerRadius;
					g.CornerRadius = v;

					q = FindCorners(g, u);
					g.CornerRadius = w;
				}
				else
				{
					q = new List<int>();
				}
			}

			p = new Shapes.PointChain();
			n = p;

			// With no corners the whole contour becomes one chain. Its IsLoop is the inverse of
			// the contour's IsClosed flag.
			if (q.Count == 0)
			{
				for (r = 0; r < u.Points.Count; r++)
				{
					n.Nodes.Add(new Shapes.ChainNode(u.Points[r]));
				}

				if (t.IsClosed)
				{
					n.IsLoop = false;
				}
				else
				{
					n.IsLoop = true;
				}
			}
			else
			{
				for (s = 0; s < q.Count - 1; s++)
				{
					Shapes.PointChain x = n;
					int y = q[s];
					int z = q[s + 1];
					// Neighbouring chains share their corner point, because both bounds are
					// inclusive.
					for (r = y; r <= z; r++)
					{
						n.Nodes.Add(new Shapes.ChainNode(u.Points[r]));
					}

					t.Chains.Add(n);
					n = new Shapes.PointChain();
					x.Next = n;
					n.Previous = x;
				}

				//last
				for (r = q[q.Count - 1]; r < u.Points.Count; r++)
				{
					n.Nodes.Add(new Shapes.ChainNode(u.Points[r]));
				}

				// For a contour not flagged closed, the last chain continues past the end through
				// index 0 up to the first corner.
				if (!u.IsClosed)
				{
					for (r = 0; r <= q[0]; r++)
					{
						n.Nodes.Add(new Shapes.ChainNode(u.Points[r]));
					}
				}
				else
				{
					Shapes.PointChain @as = n.Previous;
					p.Previous = null;
					if (@as != null)
					{
						@as.Next = null;
					}
				}
			}
			// In both branches the last chain is linked back to the first.
			t.Chains.Add(n);
			n.Next = p;
			p.Previous = n;
			m.Add(t);
		}

		return m;
	}

	/// <summary>
	/// For closed contours, index 0 always counts as a corner and the scan skips CornerRadius
	/// points at each end. A point is a candidate when |cosine| of the angle between its arms is at
	/// most CandidateThreshold. The inner loop then looks up to CornerRadius positions ahead for a
	/// smaller cosine. It moves the window start to each new minimum and collects ties in v.
	/// </summary>
	static List<int> FindCorners(FitSettings g, ContourTracer.Contour i)
	{
		int j, m, n;
		List<int> p = new List<int>();
		m = 0;
		n = i.Points.Count - 1;
		if (i.IsClosed)
		{
			if (n <= g.CornerRadius * 2)
			{
				return p;
			}
			p.Add(0);
			m += g.CornerRadius;
			n -= g.CornerRadius;
		}

		for (j = m; j <= n; j++)
		{
			float q;
			VectorMath.Vector3 r, s;
			GetArms(j, i, out r, out s, g.CornerRadius);
			q = VectorMath.Cosine(r, s);
			if (Math.Abs(q) <= g.CandidateThreshold)
			{
				float t = q;
				int u = j;

				List<int> v = new List<int>();
				int w = j;

				int x = j + 1;
				while (true)
				{
					if (q <= g.CornerThreshold && w >= j)
					{
						p.Add(w);
					}

					if (x >= u + g.CornerRadius || x >= i.Points.Count)
					{
						break;
					}

					w = x % i.Points.Count;
					GetArms(w, i, out r, out s, g.CornerRadius);

					q = VectorMath.Cosine(r, s);
					if (VectorMath.NearlyEqual(q, t))
					{
						v.Add(w);
					}
					else if (q < t)
					{
						t = q;
						x = u = w;
						v.Clear();
						v = new List<int>();
					}
					x++;
				}

				if (t > g.CornerThreshold && u >= j)
				{
					p.Add(u);
					for (int y = 0; y < v.Count; y++)
					{
						p.Add(v[y]);
					}
				}

				v.Clear();
				// The outer scan resumes after the last index the inner loop examined.
				j = w < j ? i.Points.Count : w;
			}
		}

		if (p.Count > 0)
		{
			// The limit passed is the last index, or the one before it for a closed contour.
			// NormalizeCorners uses it to drop a final corner that repeats index 0.
			NormalizeCorners(ref p, i.Points.Count - (i.IsClosed ? 2 : 1), g.MergeAdjacentCorners);
		}

		return p;
	}

	/// <summary>
	/// j sums the offsets from point g to the n following points, and m sums them to the n
	/// preceding points. For n = 2, j = (P[g+1]-P[g]) + (P[g+2]-P[g]).
	/// </summary>
	static void GetArms(int g, ContourTracer.Contour i, out VectorMath.Vector3 j, out VectorMath.Vector3 m, int n)
	{
		int p, q;
		Point r = i.Points[g];
		j = new VectorMath.Vector3();
		j.X = j.Y = j.Z = 0f;

		m = new VectorMath.Vector3();
		m.X = m.Y = m.Z = 0f;

		p = i.NextIndex(g);
		for (q = 0; q < n; q++)
		{
			j = VectorMath.Add(j, VectorMath.Subtract(i.Points[p], r));
			p = i.NextIndex(p);
		}

		p = i.PreviousIndex(g);
		for (q = 0; q < n; q++)
		{
			m = VectorMath.Add(m, VectorMath.Subtract(i.Points[p], r));
			p = i.PreviousIndex(p);
		}
	}

	/// <summary>
	/// Each selection-sort pass moves the largest of g[0..m] to position m, leaving the list
	/// ascending.
	/// </summary>
	static void NormalizeCorners(ref List<int> g, int i, bool j)
	{
		int m, n;
		List<int> p = new List<int>();

		//按升序排例
		for (m = g.Count - 1; m > 0; m--)
		{
			int q, r;
			int s = m;
			for (q = 0; q < m; q++)
			{
				if (g[q] > g[s])
				{
					s = q;
				}
			}

			if (s != m)
			{
				r = g[m];
				g[m] = g[s];
				g[s] = r;
			}
		}

		for (m = 0; m < g.Count - 1; m++)
		{
			int t = g[m];
			int u = g[m + 1];

			// When merging, the next value is skipped if it equals the current one or is one above
			// it. So [3,4,5,9] keeps 3, then 5, then 9.
			if (j)
			{
				if (u == t + 1 || u == t)
				{
					m++;
				}
			}

			p.Add(t);
		}
		n = g[g.Count - 1];
		// The last value is kept unless it is one above the last kept value, or it equals the
		// limit i while the list starts at 0.
		if (p.Count == 0 || (n != p[p.Count - 1] + 1 && (n != i || g[0] != 0)))
		{
			p.Add(n);
		}

		g = p;
	}
	#endregion
	#region 共线检查
	/// <summary>
	/// True only for a non-zero vector with exactly one zero component. Exact comparison works
	/// because the callers pass differences of integer points.
	/// </summary>
	static bool IsAxisAligned(VectorMath.Vector3 g)
	{
		if (g.X == 0d && g.Y == 0d)
		{
			return false;
		}
		else if (g.X == 0d || g.Y == 0d)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Matches four exact unit-step pairs of (offset to previous, offset to next).
	/// IsCounterClockwiseTurn matches four other pairs, and steps longer than one pixel match
	/// neither.
	/// </summary>
	static bool IsClockwiseTurn(VectorMath.Vector3 g, VectorMath.Vector3 i)
	{
		if ((g.X == -1d && i.Y == 1d) ||
			(g.Y == 1d && i.X == 1d))
		{
			return true;
		}
		else if ((g.X == 1d && i.Y == -1d) ||
			(g.Y == -1d && i.X == -1d))
		{
			return true;
		}
		return false;
	}
	static bool IsCounterClockwiseTurn(VectorMath.Vector3 g, VectorMath.Vector3 i)
	{
		if ((g.Y == 1d && i.X == -1d) ||
			(g.X == 1d && i.Y == 1d))
		{
			return true;
		}
		else if ((g.Y == -1d && i.X == 1d) ||
			(g.X == -1d && i.Y == -1d))
		{
			return true;
		}
		return false;
	}
	#endregion
	#region 角点检测支持函数
	/// <summary>
	/// At the end an open chain returns Count, which is one past the last node, so callers must
	/// check it. A loop wraps to 0.
	/// </summary>
	static int NextIndex(Shapes.PointChain g, int i)
	{
		int j = i + 1;
		if (j >= g.Nodes.Count)
		{
			if (!g.IsLoop)
			{
				return g.Nodes.Count;
			}
			return (i + 1) % g.Nodes.Count;
		}
		return i + 1;
	}

	/// <summary>
	/// At the start an open chain returns -1. A loop returns Count - 1.
	/// </summary>
	static int PreviousIndex(Shapes.PointChain g, int i)
	{
		int j = i;
		if (j - 1 < 0)
		{
			if (!g.IsLoop)
			{
				return -1;
			}
			return g.Nodes.Count + i - 1;
		}

		return i - 1;
	}

	/// <summary>
	/// A point is dropped when the offsets to the last kept point and to the next point are both
	/// axis-aligned and form the turn pattern chosen by i: clockwise for inner contours,
	/// counter-clockwise otherwise. The ends of open chains are always kept. Output positions are
	/// integer Points.
	/// </summary>
	static void RemoveStairSteps(ref Shapes.PointChain g, bool i)
	{
		int j;
		int m = g.IsLoop ? 0 : 1;
		Point n = ToPoint(g.Nodes[PreviousIndex(g, m)].Position);
		Shapes.PointChain p = g.CreateEmpty();

		if (!g.IsLoop)
		{
			p.Nodes.Add(new Shapes.ChainNode(ToPoint(g.Nodes[0].Position)));
		}

		for (j = m; j < g.Nodes.Count - m; j++)
		{
			Point q = ToPoint(g.Nodes[j].Position);
			Point r = ToPoint(g.Nodes[NextIndex(g, j)].Position);
			VectorMath.Vector3 s = VectorMath.Subtract(n, q);
			VectorMath.Vector3 t = VectorMath.Subtract(r, q);

			if (!IsAxisAligned(s) || !IsAxisAligned(t) || ((!i || !IsClockwiseTurn(s, t)) && (i || !IsCounterClockwiseTurn(s, t))))
			{
				n = q;
				p.Nodes.Add(new Shapes.ChainNode(q));
			}
		}

		if (!g.IsLoop)
		{
			p.Nodes.Add(new Shapes.ChainNode(ToPoint(g.Nodes[g.Nodes.Count - 1].Position)));
		}
		g = p;
	}

	/// <summary>
	/// Each pass moves every point to itself plus one sixth of the summed offsets to up to two
	/// neighbours on each side. With all four neighbours this is (2p + sum of neighbours) / 6, so 3
	/// with four neighbours at 0 becomes 1. Ends of open chains stay fixed, and chains under 5
	/// nodes are left unchanged.
	/// </summary>
	static void SmoothChain(FitSettings g, ref Shapes.PointChain i)
	{
		int j, m;
		int n = i.IsLoop ? 0 : 1;
		if (i.Nodes.Count < 5)
		{
			return;
		}

		Shapes.SamplePoint p;
		p.X = float.MaxValue;
		p.Y = float.MaxValue;
		p.Z = float.MaxValue;
		for (j = 0; j < g.SmoothingPasses; j++)
		{
			Shapes.PointChain q = i.CreateEmpty();
			bool r = false;

			if (n != 0)
			{
				q.Nodes.Add(new Shapes.ChainNode(i.Nodes[0].Position));
			}

			for (m = n; m < i.Nodes.Count - n; m++)
			{
				VectorMath.Vector3 s, t, u;
				Shapes.SamplePoint v;
				Shapes.ChainNode @as = i.Nodes[m];

				int w, x, y, z;
				w = PreviousIndex(i, m);
				x = PreviousIndex(i, w);
				y = NextIndex(i, m);
				z = NextIndex(i, y);

				s = new VectorMath.Vector3();
				s.X = s.Y = s.Z = 0f;
				s = VectorMath.Add(s, VectorMath.Subtract(i.Nodes[w].Position, @as.Position));
				if (x >= 0)
				{
					s = VectorMath.Add(s, VectorMath.Subtract(i.Nodes[x].Position, @as.Position));
				}

				t = new VectorMath.Vector3();
				t.X = t.Y = t.Z = 0f;
				t = VectorMath.Add(t, VectorMath.Subtract(i.Nodes[y].Position, @as.Position));
				if (z < i.Nodes.Count)
				{
					t = VectorMath.Add(t, VectorMath.Subtract(i.Nodes[z].Position, @as.Position));
				}

				v = @as.Position;
				u = VectorMath.Add(s, t);

				v.X += u.X / 6f;
				v.Y += u.Y / 6f;
				v.Z += u.Z / 6f;
				// p keeps the previously computed point, even from an earlier pass. A new point
				// within 0.3 of it on every axis discards the current pass, but the remaining
				// passes still run.
				if (Math.Abs(p.X - v.X) < 0.3 && Math.Abs(p.Y - v.Y) < 0.3 && Math.Abs(p.Z - v.Z) < 0.3)
				{
					r = true;
					break;
				}
				q.Nodes.Add(new Shapes.ChainNode(v));
				p = v;
			}

			if (!r)
			{
				if (n != 0)
				{
					q.Nodes.Add(new Shapes.ChainNode(i.Nodes[i.Nodes.Count - 1].Position));
				}
				i = q;
			}
		}
	}
	#endregion
	#region 直线拟合
	/// <summary>
	/// Control points 0 and 1 both sit on the first node and 2 and 3 on the last. Weight 0 means
	/// PromoteLines never turns this segment into a cubic.
	/// </summary>
	static CurveResampler.ShapeGroup FitLine(Shapes.PointChain g)
	{
		CurveResampler.ShapeSegment i = new CurveResampler.ShapeSegment();
		i.Kind = CurveResampler.SegmentKind.Line;

		Shapes.SamplePoint q = g.Nodes[0].Position;
		i.Strokes[0] = q;
		i.Strokes[1] = q;
		Shapes.SamplePoint s = g.Nodes[g.Nodes.Count - 1].Position;
		i.Strokes[3] = s;
		i.Strokes[2] = s;
		i.Weight = 0f;
		return new CurveResampler.ShapeGroup(i);
	}
	#endregion
	#region 贝赛尔拟合
	/// <summary>
	/// AssignParameters must run before the tangents and the solve, because both read the node
	/// parameters. If the solve returns a segment still of kind Line, it is returned without an
	/// error check.
	/// </summary>
	static CurveResampler.ShapeGroup FitBezier(FitSettings g, Shapes.PointChain i)
	{
		float j = 0f, m = float.MaxValue;
		CurveResampler.ShapeSegment n, p;
		CurveResampler.ShapeGroup q = null;
		int r = 0;
		float s = float.MaxValue;

		AssignParameters(i);
		EstimateTangent(i, true, false, g.TangentSamples);
		EstimateTangent(i, false, false, g.TangentSamples);
		n = p = SolveBezier(i);
		if (n.Kind != CurveResampler.SegmentKind.Line)
		{
			j = MaxFitError(i, n, out r);
			if (j <= s)
			{
				m = j;
				p = n;
			}
		}

		if (n.Kind == CurveResampler.SegmentKind.Line)
		{
			q = new CurveResampler.ShapeGroup(n);
			return q;
		}
		else
		{
			n = p;
			j = m;
			// Looping chains never take this branch, so they are always split at least once.
			if (j < g.MaxFitError && !i.IsLoop)
			{
				if (IsNearlyStraight(g, n, i))
				{
					n.Kind = CurveResampler.SegmentKind.Line;
				}

				q = new CurveResampler.ShapeGroup(n);
			}
			else
			{
				//拟合失败，开始曲线分割
				int t;
				CurveResampler.ShapeGroup u, v;
				Shapes.PointChain w = new Shapes.PointChain();
				Shapes.PointChain x = new Shapes.PointChain();

				// The halves are linked into the Previous/Next chain after i. This lets
				// EstimateTangent on w look at x's start.
				x.Next = i.Next;
				x.Previous = w;
				w.Next = x;
				w.Previous = i;
				i.Next = w;

				t = r;
				// The split node belongs to both halves.
				w.Nodes = i.Nodes.GetRange(0, t + 1);
				x.Nodes = i.Nodes.GetRange(t, i.Nodes.Count - t);

				w.StartTangent = i.StartTangent;
				x.EndTangent = i.EndTangent;
				EstimateTangent(w, false, true, g.TangentSamples);
				// x reuses w's end tangent. Both control points beside the split then lie on one
				// line through the split node.
				x.StartTangent = w.EndTangent;

				u = FitPointChain(g, w);
				v = FitPointChain(g, x);
				if (u == null && v == null)
				{
					return null;
				}
				q = new CurveResampler.ShapeGroup();
				if (u != null)
				{
					q.Append(u);
				}
				if (v != null)
				{
					q.Append(v);
				}
			}
		}
		return q;
	}

	/// <summary>
	/// The four cubic Bernstein weights add up to 1. At t = 0.5 they are 0.125, 0.375, 0.375 and
	/// 0.125.
	/// </summary>
	static float Bernstein0(float g)
	{
		float i = 1f;
		float j = g;
		return Cube(i - j);
	}

	static float Bernstein1(float g)
	{
		float i = 3f;
		float j = g;
		return i * j * Square(1f - g);
	}

	static float Bernstein2(float g)
	{
		float i = 3f;
		float j = g;
		return i * Square(j) * (1f - g);
	}

	static float Bernstein3(float g)
	{
		float i = g;
		return Cube(i);
	}
	/// <summary>
	/// The end points and tangent directions are fixed, and this solves least squares for the two
	/// tangent lengths. u holds each node's tangent times its basis weight. id is the 2x2 normal
	/// matrix, and y holds the residual against the end points projected on u. Cramer's rule gives
	/// n and p.
	/// </summary>
	static CurveResampler.ShapeSegment SolveBezier(Shapes.PointChain g)
	{
		float i, j, m, n, p;
		CurveResampler.ShapeSegment q = new CurveResampler.ShapeSegment();
		VectorMath.Vector3 r, s;
		int t;
		VectorMath.Vector3[] u = new VectorMath.Vector3[g.Nodes.Count * 2];
		VectorMath.Vector3 v = g.StartTangent, w = g.EndTangent;
		float[][] id = new float[2][];
		id[0] = new float[2];
		id[1] = new float[2];
		float[] y = new float[2];
		q.Strokes[0] = g.Nodes[0].Position;
		q.Strokes[3] = g.Nodes[g.Nodes.Count - 1].Position;
		r = new VectorMath.Vector3(q.Strokes[0]);
		s = new VectorMath.Vector3(q.Strokes[3]);
		for (t = 0; t < g.Nodes.Count; t++)
		{
			u[t << 1] = VectorMath.Scale(v, Bernstein1(g.Nodes[t].Parameter));
			u[(t << 1) + 1] = VectorMath.Scale(w, Bernstein2(g.Nodes[t].Parameter));
		}

		for (t = 0; t < g.Nodes.Count; t++)
		{
			int cx = t << 1;
			id[0][0] += VectorMath.Dot(u[cx], u[cx]);
			id[0][1] += VectorMath.Dot(u[cx], u[cx + 1]);
			id[1][1] += VectorMath.Dot(u[cx + 1], u[cx + 1]);
			VectorMath.Vector3 @as = VectorMath.Scale(r, Bernstein0(g.Nodes[t].Parameter));
			VectorMath.Vector3 bx = VectorMath.Scale(r, Bernstein1(g.Nodes[t].Parameter));
			VectorMath.Vector3 by = VectorMath.Scale(s, Bernstein2(g.Nodes[t].Parameter));
			VectorMath.Vector3 bz = VectorMath.Scale(s, Bernstein3(g.Nodes[t].Parameter));
			VectorMath.Vector3 z = new VectorMath.Vector3(VectorMath.Subtract(g.Nodes[t].Position, VectorMath.Add(@as, VectorMath.Add(bx, VectorMath.Add(by, bz)))));
			y[0] += VectorMath.Dot(z, u[cx]);
			y[1] += VectorMath.Dot(z, u[cx + 1]);
		}

		id[1][0] = id[0][1];

		i = y[0] * id[1][1] - y[1] * id[0][1];
		j = id[0][0] * y[1] - id[0][1] * y[0];
		m = id[0][0] * id[1][1] - id[1][0] * id[0][1];

		// With a zero determinant, control points 1 and 2 stay unset and the kind is not set to
		// Cubic.
		if (m != 0d)
		{
			n = i / m;
			p = j / m;

			q.Strokes[1] = VectorMath.Add(q.Strokes[0], VectorMath.Scale(v, n));
			q.Strokes[2] = VectorMath.Add(q.Strokes[3], VectorMath.Scale(w, p));
			q.Kind = CurveResampler.SegmentKind.Cubic;
		}
		return q;
	}

	/// <summary>
	/// Parameters are cumulative chord length divided by the total. For (0,0), (3,4), (3,10) the
	/// chord lengths are 5 and 6, giving 0, 5/11 and 1. Coincident nodes give NaN, which
	/// MaxFitError treats as the maximal error.
	/// </summary>
	static void AssignParameters(Shapes.PointChain g)
	{

		int i;
		g.Nodes[0].Parameter = 0f;
		for (i = 1; i < g.Nodes.Count; i++)
		{
			Shapes.SamplePoint j = g.Nodes[i].Position, m = g.Nodes[i - 1].Position;
			float n = Distance(j, m);
			g.Nodes[i].Parameter = g.Nodes[i - 1].Parameter + n;
		}

		for (i = 1; i < g.Nodes.Count; i++)
		{
			g.Nodes[i].Parameter = g.Nodes[i].Parameter / g.Nodes[g.Nodes.Count - 1].Parameter;
		}
	}
	/// <summary>
	/// Does nothing when the tangent already exists. If j is set or the chain loops, it adds the
	/// sum from the start of the neighbouring chain: Previous for a start tangent, Next for an end
	/// tangent. While the sum is zero in X and Y it retries with one fewer sample. q counts samples
	/// across all tries, so the result is the average offset.
	/// </summary>
	static void EstimateTangent(Shapes.PointChain g, bool i, bool j, int m)
	{
		VectorMath.Vector3 n;
		VectorMath.Vector3 p = i ? g.StartTangent : g.EndTangent;
		int q = 0;
		if (p == null)
		{
			do
			{
				n = SumTangent(g, i, ref q, m);
				if (j || g.IsLoop)
				{
					Shapes.PointChain r = i ? g.Previous : g.Next;
					VectorMath.Vector3 s = i ? SumTangent(r, true, ref q, m) : SumTangent(r, true, ref q, m);
					n = VectorMath.Add(n, s);
				}
				m--;
			} while (n.X == 0d && n.Y == 0d);

			p = VectorMath.Scale(n, 1f / (float)q);
			if (i)
			{
				g.StartTangent = p;
			}
			else
			{
				g.EndTangent = p;
			}
			// For a loop, the new value also replaces an existing tangent at the other end. After
			// FitBezier's two calls, both ends hold the end estimate.
			if (g.IsLoop && g.StartTangent != null)
			{
				g.StartTangent = p;
			}
			if (g.IsLoop && g.EndTangent != null)
			{
				g.EndTangent = p;
			}
		}
	}

	/// <summary>
	/// Uses up to min(Count / 2, m) nodes, walking forward from the start or backward from the end.
	/// Each offset is flipped for the backward walk, so both ends point along the chain's
	/// direction. j counts the samples used.
	/// </summary>
	static VectorMath.Vector3 SumTangent(Shapes.PointChain g, bool i, ref int j, int m)
	{
		int n;
		int p = i ? 1 : -1;
		int q = i ? 0 : g.Nodes.Count - 1;
		Shapes.SamplePoint r = g.Nodes[q].Position;
		VectorMath.Vector3 s = new VectorMath.Vector3();
		int t;
		if ((t = g.Nodes.Count / 2) > m)
		{
			t = m;
		}
		for (n = 1; n <= t; n++)
		{
			int u = n * p + q;
			if (u < 0 || u >= g.Nodes.Count)
			{
				break;
			}
			Shapes.SamplePoint v = g.Nodes[n * p + q].Position;
			s = VectorMath.Add(s, VectorMath.Scale(VectorMath.Subtract(v, r), p));
			j = j + 1;
		}
		return s;
	}

	/// <summary>
	/// Ties go to the later node because of &gt;=. A NaN distance stops the scan and reports
	/// float.MaxValue at that node.
	/// </summary>
	static float MaxFitError(Shapes.PointChain g, CurveResampler.ShapeSegment i, out int j)
	{
		int m;
		float p = float.MinValue;
		j = g.Nodes.Count + 1;

		for (m = 0; m < g.Nodes.Count; m++)
		{
			Shapes.SamplePoint q = g.Nodes[m].Position;
			float r = g.Nodes[m].Parameter;
			Shapes.SamplePoint s = Evaluate(i, r);

			float t = Distance(q, s);
			if (float.IsNaN(t))
			{
				j = m;
				p = float.MaxValue;
				break;
			}

			if (t >= p)
			{
				j = m;
				p = t;
			}
		}

		return p;
	}

	/// <summary>
	/// Weight becomes the summed distance of curve samples from the chord P0-P3, divided by Count -
	/// 1. s is the squared chord length, and the threshold is the smaller of LineTolerance and s /
	/// 2.
	/// </summary>
	static bool IsNearlyStraight(FitSettings g, CurveResampler.ShapeSegment i, Shapes.PointChain j)
	{
		float m, n, p;
		int q;
		float r = 0f;
		m = i.Strokes[3].X - i.Strokes[0].X;
		n = i.Strokes[3].Y - i.Strokes[0].Y;
		p = i.Strokes[3].Z - i.Strokes[0].Z;
		float s = Square(m) + Square(n) + Square(p);

		float t;
		for (q = 0; q < j.Nodes.Count; q++)
		{
			float u, v, w, x;
			float y = j.Nodes[q].Parameter;
			Shapes.SamplePoint z = Evaluate(i, y);
			u = z.X - i.Strokes[0].X;
			v = z.Y - i.Strokes[0].Y;
			w = z.Z - i.Strokes[0].Z;
			x = (m * u + n * v + p * w) / s;
			r += (float)Math.Sqrt(Square(u - m * x) + Square(v - n * x) + Square(w - p * x));
		}
		r /= (j.Nodes.Count - 1);
		i.Weight = r;
		if (s * 0.5f > g.LineTolerance)
		{
			t = g.LineTolerance;
		}
		else
		{
			t = s * 0.5f;
		}
		return r < t;
	}
	#endregion
	#region 后处理
	/// <summary>
	/// Runs only in groups with at least one cubic segment. Lines whose Weight exceeds MaxLineError
	/// become cubics with their control points unchanged.
	/// </summary>
	static void PromoteLines(FitSettings g, CurveResampler.ShapeGroup i)
	{
		int j;
		bool m = false;
		int n = i.Segments.Count;
		for (j = 0; j < n; j++)
		{
			if (i.Segments[j].Kind == CurveResampler.SegmentKind.Cubic)
			{
				m = true;
				break;
			}
		}
		if (m)
		{
			for (j = 0; j < n; j++)
			{
				CurveResampler.ShapeSegment p = i.Segments[j];
				if (p.Kind == CurveResampler.SegmentKind.Line && p.Weight > g.MaxLineError)
				{
					i.Segments[j].Kind = CurveResampler.SegmentKind.Cubic;
				}
			}
		}
	}
	#endregion
	#region 几何误差评估
	static Point ToPoint(Shapes.SamplePoint g)
	{
		Point j = new Point();
		j.X = RoundToInt(g.X);
		j.Y = RoundToInt(g.Y);
		return j;
	}

	static float Distance(Shapes.SamplePoint g, Shapes.SamplePoint i)
	{
		float j = g.X - i.X;
		float m = g.Y - i.Y;
		float n = g.Z - i.Z;
		return (float)Math.Sqrt(Square(j) + Square(m) + Square(n));
	}
	#endregion
	/// <summary>
	/// Uses Kind's numeric value as the degree. It copies points 0..Kind, then repeated linear
	/// interpolation at i reduces them to a single point. With a value of 1 and i = 0.5 the result
	/// is the midpoint of Strokes[0] and Strokes[1].
	/// </summary>
	static Shapes.SamplePoint Evaluate(CurveResampler.ShapeSegment g, float i)
	{
		CurveResampler.ShapeSegment[] j = new CurveResampler.ShapeSegment[4];
		j[0] = new CurveResampler.ShapeSegment();
		j[1] = new CurveResampler.ShapeSegment();
		j[2] = new CurveResampler.ShapeSegment();
		j[3] = new CurveResampler.ShapeSegment();

		int m, n;
		float p = 1f - i;
		CurveResampler.SegmentKind q = g.Kind;
		for (m = 0; m <= (int)q; m++)
		{
			j[0].Strokes[m].X = g.Strokes[m].X;
			j[0].Strokes[m].Y = g.Strokes[m].Y;
			j[0].Strokes[m].Z = g.Strokes[m].Z;
		}

		for (n = 1; n <= (int)q; n++)
		{
			for (m = 0; m <= (int)q - n; m++)
			{
				Shapes.SamplePoint r = VectorMath.Scale(j[n - 1].Strokes[m], p), s = VectorMath.Scale(j[n - 1].Strokes[m + 1], i), t = VectorMath.Add(r, s);
				j[n].Strokes[m].X = t.X;
				j[n].Strokes[m].Y = t.Y;
				j[n].Strokes[m].Z = t.Z;
			}
		}

		return j[(int)q].Strokes[0];
	}
}
