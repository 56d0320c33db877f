/*
 * A DXF text entity: ReadText feeds group-code pairs to ReadDxfPair until code 0, which stores the
 * string, the position and the style and layout values in TextInfo; WriteDxf writes them back
 * after the base fields, with the text string last. Scale and Move act only on Position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

/// <summary>
/// Текст
/// </summary>
public sealed class TextEntity : DrawableEntity
{
    #region Data
    /// <summary>
    /// Позиция
    /// </summary>
    public AxisMapper.AxisScalar Position;

    /// <summary>
    /// Текст
    /// </summary>
    public string Text;

    /// <summary>
    /// Информация для генерации текста
    /// </summary>
    public GeometryRecord TextInfo = new GeometryRecord();
    #endregion

    #region Construction
    /// <summary>
    /// Конструктор
    /// </summary>
    public TextEntity()
    {
        EntityType = EntityType.TEXT;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Метод чтения объекта TextEntity из файла
    /// </summary>
    public static TextEntity ReadText(RewindableLineReader Reader)
    {
        TextEntity data = new TextEntity();
        int ObjCode;
        string ObjData;
        bool b = Document.IsReadNext(Reader, out ObjCode, out ObjData);
        // The code 0 pair ends the loop unhandled; SavePosition runs only after pairs that were
        // handled.
        while (b && (ObjCode != 0))
        {
            data.ReadDxfPair(ObjCode, ObjData);
            Reader.SavePosition();
            b = Document.IsReadNext(Reader, out ObjCode, out ObjData);
        }

        return (data);
    }

    public override void Scale(double factor)
    {
        // Only Position is scaled; the TextInfo point and sizes are left as they are.
        Position *= factor;
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        Position *= factor;
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        Position += offset;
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
        bool rc = base.ReadDxfPair(Code, Value);
        // Codes are mapped only when the base class did not take them, and the base result is
        // returned either way.
        if (rc == false)
        {
            switch (Code)
            {
                case 1:
                    // Code 1 and code 7 keep the raw value without parsing.
                    Text = Value;
                    break;
                case 7:
                    TextInfo.Label = Value;
                    break;
                // Позиция
                case 10:
                    Position.X = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                // Позиция
                case 20:
                    Position.Y = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                // Позиция 
                case 30:
                    Position.Z = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 11:
                    // Codes 11, 21 and 31 fill a second point held in TextInfo.Layer, separate
                    // from Position.
                    TextInfo.Layer.X = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 21:
                    TextInfo.Layer.Y = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 31:
                    TextInfo.Layer.Z = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 40:
                    // Code 40 goes to TextInfo.X and code 50 to TextInfo.Y; WriteDxf writes them
                    // back under the same codes.
                    TextInfo.X = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 41:
                    TextInfo.Width = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 50:
                    TextInfo.Y = Double.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 72:
                    // Byte.Parse throws OverflowException for values outside 0 to 255, and any
                    // value within that range is cast to the enum without a check.
                    TextInfo.Shape = (TextShape)Byte.Parse(Value, CultureInfo.InvariantCulture);
                    break;
                case 73:
                    TextInfo.Style = (TextStyle)Byte.Parse(Value, CultureInfo.InvariantCulture);
                    break;
            }
        }
        return (rc);
    }

    /// <summary>
    /// Записывает только текст
    /// </summary>
    public override void WriteDxf(TextWriter Object)
    {
        base.WriteDxf(Object);

        // The text string under code 1 is written last, after all layout values.
        Document.WriteData(Object, 7, TextInfo.Label);

        Document.WriteData(Object, 10, Position.X);
        Document.WriteData(Object, 20, Position.Y);
        Document.WriteData(Object, 30, Position.Z);

        Document.WriteData(Object, 11, TextInfo.Layer.X);
        Document.WriteData(Object, 21, TextInfo.Layer.Y);
        Document.WriteData(Object, 31, TextInfo.Layer.Z);

        Document.WriteData(Object, 40, TextInfo.X);

        Document.WriteData(Object, 41, TextInfo.Width);
        Document.WriteData(Object, 50, TextInfo.Y);

        // Shape and Style go through byte then int, so they are written as plain numbers under the
        // codes they were read from.
        Document.WriteData(Object, 72, ( int )( byte )TextInfo.Shape );
        Document.WriteData(Object, 73, ( int )( byte )TextInfo.Style );

        Document.WriteData(Object, 1, Text);
    }
    #endregion
}
