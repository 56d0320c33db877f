/*
 * Holds a mesh as a shared vertex list plus index triples, and in the constructor builds the edge
 * adjacency that IsManifold later reads. Each triangle's three edges are stored once per unordered
 * vertex pair in mSelect. mNeighbours maps a triangle to its edge indices, and mNeighboursT maps
 * an edge back to its triangles. RotateVertices changes the vertices in place, GetBounds and
 * GetSize measure them, and Slice walks the triangles through MapTriangle and MapSlice.
 */
using System;
using System.Collections.Generic;

internal sealed class ModelSlicer
{
	public ModelSlicer(SortOptions vi, TriangleList tri)
	{
		this.mVertexInfo = vi;
		this.mTriangles = tri;
		this.mSelect = new IndexedPointList();
		this.mNeighbours = new Dictionary<int, List<int>>();
		this.mNeighboursT = new Dictionary<int, List<int>>();
		for (int i = 0; i < tri.Count; i++)
		{
			IntTriple triangle = tri[i];
			// SortValues runs on each triangle, with the vertex list, before its edges are taken,
			// so the edge pairs follow whatever order it leaves.
			triangle.SortValues(this.mVertexInfo);
			foreach (IntPair2 vertex in this.CreateTriangle(triangle))
			{
				// Both orientations are looked up so that a-b and b-a count as one edge: a
				// neighbour listing edge (7,3) finds the entry first added as (3,7).
				int num = this.mSelect.IndexOfPoint(vertex.First, vertex.Second);
				bool flag = num == -1;
				if (flag)
				{
					num = this.mSelect.IndexOfPoint(vertex.Second, vertex.First);
				}
				bool flag2 = num == -1;
				if (flag2)
				{
					// A pair is added only when it is unknown in both orientations, and it is
					// stored in the orientation first met.
					num = this.mSelect.AddPoint(vertex.First, vertex.Second);
				}
				bool flag3 = !this.mNeighbours.ContainsKey(i);
				if (flag3)
				{
					this.mNeighbours.Add(i, new List<int>());
				}
				this.mNeighbours[i].Add(num);
				bool flag4 = !this.mNeighboursT.ContainsKey(num);
				if (flag4)
				{
					this.mNeighboursT.Add(num, new List<int>());
				}
				// A triangle that names the same edge twice, as (a,a,b) does with a-b and b-a, is
				// listed twice for that edge here.
				this.mNeighboursT[num].Add(i);
			}
		}
	}

	private IndexedPointList CreateTriangle(IntTriple tri)
	{
		IndexedPointList vertex = new IndexedPointList();
		vertex.AddItem(new IntPair2(tri.First, tri.Second));
		vertex.AddItem(new IntPair2(tri.Second, tri.Third));
		vertex.AddItem(new IntPair2(tri.Third, tri.First));
		return vertex;
	}

	/// <summary>
	/// True only when every edge has exactly two triangles, as on a closed surface. A tetrahedron's
	/// 6 edges, each seen twice, give true, while an open edge (count 1) or a fin (count 3) gives
	/// false. With no triangles there are no edges, so the result is true.
	/// </summary>
	public bool IsManifold()
	{
		foreach (KeyValuePair<int, List<int>> keyValuePair in this.mNeighboursT)
		{
			bool flag = keyValuePair.Value.Count != 2;
			if (flag)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Inverse of ToInternalUnits: with the default 1E-08, 5E-08 becomes 5. A UnitScale of zero
	/// gives infinity or NaN rather than an exception, since this is double division.
	/// </summary>
	public double ToModelUnits(double v)
	{
		return v / this.Settings.UnitScale;
	}

	public double ToInternalUnits(double v)
	{
		return v * this.Settings.UnitScale;
	}

	/// <summary>
	/// Degrees are converted to radians (90 becomes π/2). Each vertex is rotated about the origin,
	/// scaled by size, shifted by pos and written back into the same object. pos is not scaled: a
	/// vertex at (1,0,0) after rotation, with size 2 and pos (10,0,0), ends at (12,0,0).
	/// </summary>
	public void RotateVertices(double angle, double size, Vector32 pos)
	{
		double num = angle * Math.PI / 180.0;
		foreach (Vector32 vertex in this.mVertexInfo)
		{
			Vector32 vertex2 = VectorMath2.RotateXyz(num, new Vector32(0f, 0f, 0f), vertex);
			vertex.X = (float)((double)vertex2.X * size + (double)pos.X);
			vertex.Y = (float)((double)vertex2.Y * size + (double)pos.Y);
			vertex.Z = (float)((double)vertex2.Z * size + (double)pos.Z);
		}
	}

	public void GetBounds(out Vector32 min, out Vector32 max)
	{
		// Starting at the float extremes lets the first vertex replace both seeds; float.MinValue
		// is the most negative float, not the smallest positive one.
		min = new Vector32(float.MaxValue, float.MaxValue, float.MaxValue);
		max = new Vector32(float.MinValue, float.MinValue, float.MinValue);
		foreach (Vector32 vertex in this.mVertexInfo)
		{
			min.X = Math.Min(min.X, vertex.X);
			min.Y = Math.Min(min.Y, vertex.Y);
			min.Z = Math.Min(min.Z, vertex.Z);
			max.X = Math.Max(max.X, vertex.X);
			max.Y = Math.Max(max.Y, vertex.Y);
			max.Z = Math.Max(max.Z, vertex.Z);
		}
	}

	/// <summary>
	/// Max minus min on each axis. With no vertices the seeds survive, and float.MinValue -
	/// float.MaxValue overflows to negative infinity.
	/// </summary>
	public Vector32 GetSize()
	{
		Vector32 vertex;
		Vector32 vertex2;
		this.GetBounds(out vertex, out vertex2);
		return new Vector32(vertex2.X - vertex.X, vertex2.Y - vertex.Y, vertex2.Z - vertex.Z);
	}

	public int GetLayerCount()
	{
		return this.mVertexMap.Count;
	}

	/// <summary>
	/// Grows on demand: with 2 layers, asking for index 4 appends three empty Layer2 entries
	/// (indices 2 to 4), so GetLayerCount then returns 5.
	/// </summary>
	public Layer2 GetLayer(int i)
	{
		bool flag = i >= this.mVertexMap.Count;
		if (flag)
		{
			for (int j = this.mVertexMap.Count; j <= i; j++)
			{
				this.mVertexMap.Add(new Layer2());
			}
		}
		return this.mVertexMap[i];
	}

	public void Slice()
	{
		for (int i = 0; i < this.mTriangles.Count; i++)
		{
			object obj = this.MapTriangle(i);
			this.MapSlice(obj);
		}
	}

	private void MapSlice(object mapped)
	{
	}

	private object MapTriangle(int tri)
	{
		// Takes the lowest and highest Z of the triangle's three vertices as doubles; equal values
		// mean the triangle lies flat in one Z plane.
		double num = double.MaxValue;
		double num2 = double.MinValue;
		IntTriple triangle = this.mTriangles[tri];
		num = Math.Min(num, (double)this.mVertexInfo[triangle.First].Z);
		num = Math.Min(num, (double)this.mVertexInfo[triangle.Second].Z);
		num = Math.Min(num, (double)this.mVertexInfo[triangle.Third].Z);
		num2 = Math.Max(num2, (double)this.mVertexInfo[triangle.First].Z);
		num2 = Math.Max(num2, (double)this.mVertexInfo[triangle.Second].Z);
		num2 = Math.Max(num2, (double)this.mVertexInfo[triangle.Third].Z);
		bool flag = num == num2;
		if (flag)
		{
			return null;
		}
		return null;
	}

	private SortOptions mVertexInfo;

	private TriangleList mTriangles;

	private IndexedPointList mSelect;

	private Dictionary<int, List<int>> mNeighbours;

	private Dictionary<int, List<int>> mNeighboursT;

	private LayerCollection mVertexMap;

	public ModelSlicer.SlicerSettings Settings = new ModelSlicer.SlicerSettings();

	/// <summary>
	/// Parameter fields with the defaults below; within this class only UnitScale is read, by the
	/// two unit conversions.
	/// </summary>
	public sealed class SlicerSettings
	{
		public double RotationStep;

		public double InfillSpacing;

		public double WallThickness;

		public double TopLayers;

		public double BottomLayers;

		public double ExtrusionWidth;

		public double ExtrusionMultiplier;

		public double RetractDistance;

		public double RetractSpeed;

		public double TravelSpeed;

		public double PrintSpeed;

		public double FirstLayerSpeed;

		public double MinSpeed;

		public double MaxAcceleration;

		public double Jerk;

		public double CoolingFanSpeed;

		public double TemperatureOffset;

		public double ExtrusionStep;

		public double NumberOfHeads;

		public double ProbeHeight;

		public string ProfileName = string.Empty;

		public string StartGcode = StringTable.GetString(1491564293);

		public string EndGcode = string.Empty;

		public double ShellOverlap = 0.5;

		public Vector32 BedCenter = new Vector32(100f, 100f, 0f);

		public string PrefixCode = StringTable.GetString(1491564323);

		public double BedHeight = 65.0;

		public double ShellCount = 3.0;

		public double SkinCount = 1.0;

		public double MaxSpeed = 200.0;

		public double BedTemperature = 130.0;

		public double CoolingDelay = 30.0;

		public double MinLayerTime = 30.0;

		public double TravelLimit = 60.0;

		public double ZHopDistance = 60.0;

		public double OverhangAngle = 60.0;

		public double LayerHeight = 0.3;

		public double SupportDensity = 25.0;

		public double SupportSpacing = 50.0;

		public double UnitScale = 1E-08;

		public double Tolerance = 0.01;

		public double LineWidth = 0.4;

		public double LineMultiplier = 1.0;

		public double FlowRate = 1.0;

		public double AccelerationFactor = 1.0;

		public double SeamOffset = 0.5;

		public double PerimeterCount = 3.0;

		public double BottomPerimeters = 3.0;

		public string BeginLayerGcode = StringTable.GetString(1491564375);

		public string EndLayerGcode = StringTable.GetString(1491564375);

		public double NozzleSize = 0.4;

		public double SupportAngle = 45.0;

		public string ToolchangeGcode = StringTable.GetString(1491564357);

		public string HomeGcode = StringTable.GetString(1491564411);

		public string Comment = string.Empty;

		public double StartLayer = 1.0;

		public double PurgeLength = 30.0;

		public double BrimWidth = 2.0;

		public double InfillAngle = 35.0;

		public double ScaleX = 100.0;

		public double ScaleY = 100.0;

		public double ScaleZ = 60.0;

		public double RaftLayers = 15.0;

		public double RaftMargin = 10.0;

		public double RetractExtra = 1.0;

		public double WipeDistance = 1.0;

		public double MinPathLength = 6.0;

		public double ExtruderIndex = 1.0;

		public double FilamentDiameter = 1.0;

		public string MachineName = StringTable.GetString(1491563733);

		public double Multiplier = 1.0;

		public Vector32 BuildVolume = new Vector32(200f, 200f, 0f);

		public Vector32 Offset = new Vector32(1f, 1f, 0f);

		public double Resolution = 6.0;

		// Names MainForm.TestJobs reads: the rotation angle in degrees and the two scales whose ratio
		// sizes the model (a pairing by role; the names themselves say nothing).


	}
}
