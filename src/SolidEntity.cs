/*
 * A four-point filled shape read from and written to DXF group-code pairs: ReadSolid feeds each
 * pair to ReadDxfPair until a code 0, WriteDxf writes the same codes back after the base fields,
 * and Scale and Move apply one factor or offset to all four points.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

/// <summary>
/// Заполненная фигура по четырём точкам
/// </summary>
public sealed class SolidEntity : DrawableEntity
{
	#region Data
	/// <summary>
	/// Первая точка
	/// </summary>
	public AxisMapper.AxisScalar Point1;

	/// <summary>
	/// Вторая точка
	/// </summary>
	public AxisMapper.AxisScalar Point2;

	/// <summary>
	/// Третья точка
	/// </summary>
	public AxisMapper.AxisScalar Point3;

	/// <summary>
	/// Четвёртая точка
	/// </summary>
	public AxisMapper.AxisScalar Point4;
	#endregion

	#region Construction
	/// <summary>
	/// Конструктор по умолчанию
	/// </summary>
	public SolidEntity()
	{
		EntityType = EntityType.SOLID;
	}
	#endregion

	#region Methods
	/// <summary>
	/// Метод чтения объекта SolidEntity из файла
	/// </summary>
	public static SolidEntity ReadSolid( RewindableLineReader Reader )
	{
		SolidEntity data = new SolidEntity();
		int ObjCode;
		string ObjData;
		bool b = Document.IsReadNext( Reader, out ObjCode, out ObjData );
		// The loop stops on the pair with code 0 without handling it; SavePosition is called only
		// after a pair has been handled.
		while( b && ObjCode != 0 )
		{
			data.ReadDxfPair( ObjCode, ObjData );
			Reader.SavePosition();
			b = Document.IsReadNext( Reader, out ObjCode, out ObjData );
		}

		return data;
	}

	public override void Scale( double factor )
	{
		Point1 *= factor;
		Point2 *= factor;
		Point3 *= factor;
		Point4 *= factor;
	}

	public override void Scale( AxisMapper.AxisScalar factor )
	{
		Point1 *= factor;
		Point2 *= factor;
		Point3 *= factor;
		Point4 *= factor;
	}

	public override void Move( AxisMapper.AxisScalar offset )
	{
		Point1 += offset;
		Point2 += offset;
		Point3 += offset;
		Point4 += offset;
	}

	public override List<Layer> Explode()
	{
		return null;
	}

	/// <summary>
	/// Наследуемый метод ReadDxfPair
	/// </summary>
	public override bool ReadDxfPair( int Code, string Value )
	{
		// The base class sees each pair first; only codes it does not take fill the points here,
		// and its result is returned, so a point code yields false even after being stored.
		bool rc = base.ReadDxfPair( Code, Value );
		if( rc == false )
		{
			switch( Code )
			{
				// The second digit of the code picks the point (10 to 13 for Point1 to Point4) and
				// the first digit the axis (1 X, 2 Y, 3 Z); Double.Parse with the invariant
				// culture reads a dot decimal separator on any locale and throws on non-numeric
				// text. Codes outside these twelve are ignored.
				case 10: Point1.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 20: Point1.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 30: Point1.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 11: Point2.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 21: Point2.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 31: Point2.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 12: Point3.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 22: Point3.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 32: Point3.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 13: Point4.X = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 23: Point4.Y = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
				case 33: Point4.Z = Double.Parse( Value, CultureInfo.InvariantCulture );
					break;
			}
		}

		return rc;
	}

	/// <summary>
	/// Наследуемый метод WriteDxf
	/// </summary>
	public override void WriteDxf( TextWriter Object )
	{
		base.WriteDxf( Object );
		// Coordinates use the same codes ReadDxfPair maps, point by point in X, Y, Z order.
		Document.WriteData( Object, 10, Point1.X );
		Document.WriteData( Object, 20, Point1.Y );
		Document.WriteData( Object, 30, Point1.Z );
		Document.WriteData( Object, 11, Point2.X );
		Document.WriteData( Object, 21, Point2.Y );
		Document.WriteData( Object, 31, Point2.Z );
		Document.WriteData( Object, 12, Point3.X );
		Document.WriteData( Object, 22, Point3.Y );
		Document.WriteData( Object, 32, Point3.Z );
		Document.WriteData( Object, 13, Point4.X );
		Document.WriteData( Object, 23, Point4.Y );
		Document.WriteData( Object, 33, Point4.Z );
	}
	#endregion
}
