/*
 * A polyline vertex holding a point, bulge, widths, elevation and a LineStyle kind; ReadDxfPair
 * fills the point, bulge and kind from group codes, WriteDxf writes point and bulge, Scale and
 * Move change only the point, and Clone copies the vertex fields. SplineEntity.Explode builds
 * these with Point and base attributes set directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

/// <summary>
/// Вертекс
/// </summary>
public sealed class VertexEntity : DrawableEntity
{
    #region Данные

    /// <summary>
    /// Точка
    /// </summary>
    public AxisMapper.AxisScalar Point;

    public LineStyle Kind;

    /// <summary>
    /// Значение стартовой ширины
    /// </summary>
    public double StartWidth;

    /// <summary>
    /// Значение конечной ширины
    /// </summary>
    public double EndWidth;

    /// <summary>
    /// Параметр выпуклости
    /// </summary>
    public double Bulge;

    public double Elevation;
    #endregion

    #region Конструктор
    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    public VertexEntity()
    {
        EntityType = EntityType.VERTEX;
    }

    #endregion

    #region Методы
    /// <summary>
    /// Создаёт объект VertexEntity
    /// </summary>
    public static VertexEntity ReadVertex(RewindableLineReader Object)
    {
        VertexEntity data = new VertexEntity();
        return (data);
    }

    public override void Scale(double factor)
    {
        // Scaling and moving touch Point only, leaving widths and bulge as read.
        Point *= factor;
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        Point *= factor;
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        Point += offset;
    }

    public override List<Layer> Explode()
    {
        return null;
    }

    /// <summary>
    /// Наследуемый метод ReadDxfPair
    /// </summary>
    public override bool ReadDxfPair(int Code, string Value)
    {
        // The base class handles each code first, and the local switch runs only when it declined;
        // the base result is returned unchanged.
        bool rc = base.ReadDxfPair(Code, Value);
        if (rc == false)
        {
            switch(Code) 
            {
                // Точка
                case 10:
                    Point.X = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                 // Точка
                case 20:
                    Point.Y = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                 // Точка
                case 30:
                    Point.Z = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                // Параметр выпуклости
                case 42:
                    Bulge = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 70:
                    // The parsed integer is cast straight to LineStyle, so values with no named
                    // member are kept as they are.
                    Kind = (LineStyle)Int32.Parse(Value, CultureInfo.InvariantCulture);
                    break;
            }
        }


        return (rc);
    }

    /// <summary>
    /// Записывает только вершины
    /// </summary>
    public override void WriteDxf(TextWriter Object)
    {
        base.WriteDxf(Object);
        // Only the point under codes 10, 20, 30 and the bulge under 42 are written; Kind, widths
        // and elevation are not.
        Document.WriteData(Object, 10, Point.X);
        Document.WriteData(Object, 20, Point.Y);
        Document.WriteData(Object, 30, Point.Z);
        Document.WriteData(Object, 42, Bulge);
    }

    /// <summary>
    /// Клонирует Вершину
    /// </summary>
    public VertexEntity Clone()
    {
        VertexEntity tGeomVERTEX = new VertexEntity();
        // Only the vertex fields are copied; base attributes such as Layer or Color keep the
        // values a new VertexEntity gets.
        tGeomVERTEX.Point = this.Point;
        tGeomVERTEX.Kind = this.Kind;
        tGeomVERTEX.StartWidth = this.StartWidth;
        tGeomVERTEX.EndWidth = this.EndWidth;
        tGeomVERTEX.Bulge = this.Bulge;
        tGeomVERTEX.Elevation = this.Elevation;

        return (tGeomVERTEX);
    }
    #endregion

}
