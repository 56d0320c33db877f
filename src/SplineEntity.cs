/*
 * A DXF spline: ReadSpline feeds group-code pairs to ReadDxfPair, which fills flags, degree,
 * counts, tolerances, knots, control points and fit points; Explode turns the control points and
 * knots into a polyline Layer sampled through GMathSpline; WriteDxf writes the flags and the
 * inherited Vertices. The control and fit point lists are built in file order, with follow-up
 * codes updating the last point added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

/// <summary>
/// Сплайн
/// </summary>
public sealed class SplineEntity : PathNode
{
	#region Types
	/// <summary>
	/// Точка сплайна с весом
	/// </summary>
	public sealed class ControlPoint
	{
		/// <summary>
		/// Weight starts at 1 and is replaced only when a code 41 follows the point's code 10.
		/// </summary>
		public AxisMapper.AxisScalar Position;
		public double Weight = 1;
	}
	#endregion

	#region Data

	/// <summary>
	/// Флаги
	/// </summary>
	public SplineFlags Flags;

	public double Weight0;

	public double Weight1;

	public double Weight2;

	/// <summary>
	/// Hides the inherited Thickness; ReadDxfPair stores code 71 here and Explode passes it,
	/// truncated to int, to the curve evaluation, while the polyline and its vertices take
	/// base.Thickness.
	/// </summary>
	public new double Thickness;

	/// <summary>
	/// Порядок сплайна
	/// </summary>
	public int Degree;

	/// <summary>
	/// Число узлов
	/// </summary>
	public int KnotCount;

	/// <summary>
	/// Число контрольных точек
	/// </summary>
	public int ControlCount;

	/// <summary>
	/// начальная каcательная
	/// </summary>
	public double StartTangentX;

	public double StartTangentY;

	public double Shift;

	/// <summary>
	/// конечная касательная
	/// </summary>
	public double EndTangentX;

	public double EndTangentY;

	public double Offset;

	public double FitTolerance = 1e-7;

	public double KnotTolerance = 1e-7;

	public double ZeroTolerance = 1e-10;

	/// <summary>
	/// Массив узлов
	/// </summary>
	public List<double> Knots = new List<double>();

	/// <summary>
	/// Массив контрольных точек
	/// </summary>
	public List<ControlPoint> ControlPoints = new List<ControlPoint>();

	/// <summary>
	/// Массив промежуточных точек
	/// </summary>
	public List<ControlPoint> FitPoints = new List<ControlPoint>();
	#endregion

	#region Construction
	/// <summary>
	/// Конструктор по умолчанию
	/// </summary>
	public SplineEntity()
	{
		EntityType = EntityType.SPLINE;
		IsActive = true;
	}
	#endregion

	#region Methods
	/// <summary>
	/// Метод чтения объекта SplineEntity из файла
	/// </summary>
	public static SplineEntity ReadSpline( RewindableLineReader Object )
	{
		SplineEntity tGData = new SplineEntity();
		int ObjCode;
		string ObjData;
		bool b = Document.IsReadNext( Object, out ObjCode, out ObjData );
		// Reading ends at the first pair with code 0, which is left unhandled; SavePosition
		// follows each handled pair.
		while( b && ObjCode != 0 )
		{
			tGData.ReadDxfPair( ObjCode, ObjData );
			Object.SavePosition();
			b = Document.IsReadNext( Object, out ObjCode, out ObjData );
		}

		return tGData;
	}

	/// <summary>
	/// Замкнутый сплайн
	/// </summary>
	public override bool IsClosed
	{
		// True when the Closed bit is set, whatever other flag bits are present.
		get { return ( Flags & SplineFlags.Closed ) == SplineFlags.Closed; }
	}

	/// <summary>
	/// Наследуемый метод ReadDxfPair
	/// Обработка параметров сплайна
	/// </summary>
	public override bool ReadDxfPair( int Code, string Value )
	{
		bool rc = base.ReadDxfPair( Code, Value );
		double d;
		ControlPoint point;
		// Codes 210, 220 and 230 are stored whatever the base class returned, unlike every code in
		// the switch below.
		switch( Code )
		{
			case 210: Weight0 = Double.Parse(Value, CultureInfo.InvariantCulture);
				break;
			case 220: Weight1 = Double.Parse(Value, CultureInfo.InvariantCulture);
				break;
			case 230: Weight2 = Double.Parse(Value, CultureInfo.InvariantCulture);
				break;
		}
		if( rc == false )
		{
			switch( Code )
			{
				case 70: 
					Flags = ( SplineFlags )Int32.Parse( Value,  CultureInfo.InvariantCulture );
					break;
				case 71: Thickness = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 72: Degree = Int32.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 73: KnotCount = Int32.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 74: ControlCount = Int32.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 42: FitTolerance = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 43: KnotTolerance = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 44: ZeroTolerance = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				// Code 10 starts a new control point; codes 20, 30 and 41 then fill Y, Z and
				// Weight of the last one, so one of them arriving before any code 10 indexes an
				// empty list and throws ArgumentOutOfRangeException.
				case 10: point = new ControlPoint();
					ControlPoints.Add( point );
					point.Position.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 20: point = ControlPoints[ ControlPoints.Count - 1 ];
					point.Position.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				// Fit points follow the same pattern: code 11 adds one and codes 21 and 31 set Y
				// and Z of the last added.
				case 11: point = new ControlPoint();
					FitPoints.Add( point );
					point.Position.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 21: point = FitPoints[ FitPoints.Count - 1 ];
					point.Position.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 30: point = ControlPoints[ ControlPoints.Count - 1 ];
					point.Position.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 12: StartTangentX = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 22: StartTangentY = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 13: EndTangentX = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 23: EndTangentY = Double.Parse(Value, CultureInfo.InvariantCulture);
					break;
				case 31: point = FitPoints[ FitPoints.Count - 1 ];
					point.Position.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 32: Shift = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 33: Offset = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 40: d = Double.Parse(Value, CultureInfo.InvariantCulture);
					// Knots are appended in file order; KnotCount is read separately and not
					// compared with the list size.
					Knots.Add( d );
					break;
				case 41: point = ControlPoints[ ControlPoints.Count - 1 ];
					point.Weight = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
			}
		}


		return rc;
	}

	/// <summary>
	/// Наследуемый метод WriteDxf
	/// Запись файла сплайна
	/// </summary>
	public override void WriteDxf( TextWriter Object )
	{
		base.WriteDxf( Object );
		// Only the flags, the number of inherited Vertices under code 90 and each vertex's
		// coordinates are written.
		Document.WriteData( Object, 70, ( int )Flags );
		Document.WriteData( Object, 90, Vertices.Count );
		foreach( VertexEntity vertex in Vertices )
		{
			Document.WriteData( Object, 10, vertex.Point.X );
			Document.WriteData( Object, 20, vertex.Point.Y );
			Document.WriteData( Object, 30, vertex.Point.Z );
		}
	}

	/// <summary>
	/// Наследуемый метод StartPoint
	/// </summary>
	public override List<Layer> Explode()
	{
		// преобразование в полилинию
		Layer geomPolyline = new Layer();
		// скопировать атрибуты
		geomPolyline.Handle = Handle;
		geomPolyline.SubclassMarker = SubclassMarker;
		geomPolyline.Space = Space;
		geomPolyline.Layer = Layer;
		geomPolyline.LineType = LineType;
		geomPolyline.ColorIndex = ColorIndex;
		geomPolyline.Color = Color;
		geomPolyline.ColorName = ColorName;
		geomPolyline.LinetypeScale = LinetypeScale;
		geomPolyline.Visible = Visible;
		geomPolyline.Thickness = base.Thickness;

		if( IsClosed )	// замкнутый сплайн
		{
			geomPolyline.Flags = CommandFlags.Closed;
		}

		double _Length = 0;
		// Each control point is copied with its weight, and the straight-line distances between
		// consecutive control points are summed; for (0,0,0), (3,4,0), (3,4,12) the length is 5 +
		// 12 = 17.
		List<GMathSpline.CurvePoint> KurvePoint = new List<GMathSpline.CurvePoint>();
		for( int i = 0; i < ControlPoints.Count; i++ )
		{
			KurvePoint.Add( new GMathSpline.CurvePoint( ControlPoints[ i ].Position.X, ControlPoints[ i ].Position.Y,
				ControlPoints[ i ].Position.Z, ControlPoints[ i ].Weight ) );
			
			if( i > 0 )
			{
				AxisMapper.AxisScalar v = ControlPoints[ i ].Position - ControlPoints[ i - 1 ].Position;
				_Length += Math.Sqrt( Math.Pow( v.X, 2 ) + Math.Pow( v.Y, 2 ) + Math.Pow( v.Z, 2 ) );
			}
		}

		double IResolution = AppSettings.Instance().InterpolationResolution.ToVALUE( AxisMapper.UNITS.Millimeters ).Number;
		// The resolution setting is read in millimetres; zero or negative values fall back to 1.
		if ( IResolution <= 0 )
		{
			IResolution = 1;
		}
		// Point count is twice the length over the resolution, at least two per control point:
		// length 17 with resolution 0.5 gives 68, while resolution 10 gives round(3.4) = 3, raised
		// to 6 for three control points. Math.Round here rounds halves to even.
		int nPtPerSeg = ( int )Math.Round( _Length * 2 / IResolution );
		if ( nPtPerSeg < 2 * ControlPoints.Count )
		{
			nPtPerSeg = 2 * ControlPoints.Count;
		}
		List<GMathSpline.CurvePoint> pPoints = new List<GMathSpline.CurvePoint>();
		GMathSpline geomMathSpline = new GMathSpline();
		geomMathSpline.CurveSPLEvaluation( nPtPerSeg, pPoints, KurvePoint, Knots, ( int )Thickness );
		
		// Сгладить кривую
		if ( pPoints.Count > 0 )
		{
			AxisMapper.AxisScalar tPoint = AxisMapper.AxisScalar.Zero;
			for( int i = 0; i < pPoints.Count; i++ )
			{
				AxisMapper.AxisScalar point = new AxisMapper.AxisScalar( pPoints[ i ]._X(), pPoints[ i ]._Y(), pPoints[ i ]._Z(), AxisMapper.UNITS.Millimeters );
				// A point equal by == to the last added one is skipped; the first point is always
				// added because of the i > 0 test.
				if ( i > 0 && ( point == tPoint ) )
				{
					continue;
				}
				VertexEntity geomPolylineVertex = new VertexEntity();
				geomPolylineVertex.Point = point;
				geomPolylineVertex.Space = Space;
				geomPolylineVertex.Layer = Layer;
				geomPolylineVertex.LineType = LineType;
				geomPolylineVertex.ColorIndex = ColorIndex;
				geomPolylineVertex.Color = Color;
				geomPolylineVertex.ColorName = ColorName;
				geomPolylineVertex.LinetypeScale = LinetypeScale;
				geomPolylineVertex.Visible = Visible;
				geomPolylineVertex.Thickness = base.Thickness;
				geomPolyline.Vertices.Add( geomPolylineVertex );
				tPoint = point;
			}
		}
		// The list always holds exactly this one polyline, which has no vertices when the
		// evaluation returned none.
		List<Layer> geomList = new List<Layer>();
		geomList.Add( geomPolyline );
		return geomList;
	}

#endregion
}
