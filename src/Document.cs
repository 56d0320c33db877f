using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// A DXF drawing: its entities in order, read from and written to the ENTITIES section; also the
/// group-code/value pair helpers every DXF entity reads and writes with.
/// </summary>
public sealed partial class Document
{
    public ItemCollection<DrawableEntity> Entities = new ItemCollection<DrawableEntity>();

    public ItemCollection<DrawableEntity> Paths { get { return Entities; } }

    /// <summary>
    /// Reads one pair: a group-code line and a value line, both trimmed. False at the end of the
    /// input; a code line that is not a number throws FormatException.
    /// </summary>
    public static bool ReadPair(RewindableLineReader reader, out int code, out string value)
    {
        code = 0;
        value = null;
        string codeLine = reader.ReadLine();
        if (codeLine == null)
        {
            return false;
        }
        string valueLine = reader.ReadLine();
        if (valueLine == null)
        {
            return false;
        }
        code = int.Parse(codeLine.Trim(), CultureInfo.InvariantCulture);
        value = valueLine.Trim();
        return true;
    }

    public static bool IsReadNext(RewindableLineReader reader, out int code, out string value) { return ReadPair(reader, out code, out value); }
    public static bool ReadCode(RewindableLineReader reader, out int code, out string value) { return ReadPair(reader, out code, out value); }

    public static void WritePair(TextWriter writer, int code, string value)
    {
        writer.WriteLine(code.ToString(CultureInfo.InvariantCulture));
        writer.WriteLine(value);
    }

    public static void WritePair(TextWriter writer, int code, int value)
    {
        WritePair(writer, code, value.ToString(CultureInfo.InvariantCulture));
    }

    public static void WritePair(TextWriter writer, int code, double value)
    {
        WritePair(writer, code, value.ToString(CultureInfo.InvariantCulture));
    }

    public static void WriteData(TextWriter writer, int code, string value) { WritePair(writer, code, value); }
    public static void WriteData(TextWriter writer, int code, int value) { WritePair(writer, code, value); }
    public static void WriteData(TextWriter writer, int code, double value) { WritePair(writer, code, value); }
    public static void WriteCode(TextWriter writer, int code, string value) { WritePair(writer, code, value); }
    public static void WriteCode(TextWriter writer, int code, int value) { WritePair(writer, code, value); }
    public static void WriteCode(TextWriter writer, int code, double value) { WritePair(writer, code, value); }

    public void Load(string path)
    {
        using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            Load(stream);
        }
    }

    /// <summary>
    /// Adds the entities of every ENTITIES section to Entities; other sections are skipped.
    /// </summary>
    public void Load(Stream stream)
    {
        using (RewindableLineReader reader = new RewindableLineReader(stream))
        {
            int code;
            string value;
            while (ReadPair(reader, out code, out value))
            {
                if (code != 0 || value != "SECTION")
                {
                    continue;
                }
                if (!ReadPair(reader, out code, out value))
                {
                    break;
                }
                if (code == 2 && value == "ENTITIES")
                {
                    reader.PendingCount = 16;
                    DrawableEntity entity;
                    while ((entity = DrawableEntity.ReadEntity(reader, default(AxisMapper.Plane))) != null)
                    {
                        Entities.Add(entity);
                    }
                    reader.PendingCount = 0;
                }
            }
        }
    }

    public void Save(string path)
    {
        using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            Save(stream);
        }
    }

    /// <summary>
    /// Writes the entities that are not marked read-only as one ENTITIES section.
    /// </summary>
    public void Save(Stream stream)
    {
        using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1250)))
        {
            WritePair(writer, 0, "SECTION");
            WritePair(writer, 2, "ENTITIES");
            foreach (DrawableEntity entity in Entities)
            {
                if (!entity.IsReadOnly)
                {
                    entity.WriteDxf(writer);
                }
            }
            WritePair(writer, 0, "ENDSEC");
            WritePair(writer, 0, "EOF");
        }
    }

    /// <summary>
    /// Orders the entities to shorten the travel between them: starting at the origin, the next
    /// one is always the nearest start point to where the last one ended.
    /// </summary>
    public void Sort()
    {
        List<DrawableEntity> left = new List<DrawableEntity>(Entities);
        Entities.Clear();
        AxisMapper.AxisScalar position = AxisMapper.AxisScalar.Zero;
        int total = left.Count;
        while (left.Count > 0)
        {
            int nearest = 0;
            double best = double.MaxValue;
            for (int i = 0; i < left.Count; i++)
            {
                AxisMapper.AxisScalar start = left[i].StartPoint();
                double distance = (start.X - position.X) * (start.X - position.X) + (start.Y - position.Y) * (start.Y - position.Y);
                if (distance < best)
                {
                    best = distance;
                    nearest = i;
                }
            }
            Entities.Add(left[nearest]);
            position = left[nearest].EndPoint();
            left.RemoveAt(nearest);
            ReportProgress(total - left.Count, total);
        }
    }

    /// <summary>
    /// Writes the polylines as SVG paths (straight spans between the vertices), in user units.
    /// </summary>
    public void SaveSvg(string path)
    {
        using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
        {
            writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            writer.WriteLine("<svg xmlns=\"http://www.w3.org/2000/svg\">");
            foreach (DrawableEntity entity in Entities)
            {
                Layer polyline = entity as Layer;
                if (polyline == null || polyline.Vertices.Count == 0)
                {
                    continue;
                }
                StringBuilder data = new StringBuilder();
                for (int i = 0; i < polyline.Vertices.Count; i++)
                {
                    data.Append(i == 0 ? "M" : " L");
                    data.Append(polyline.Vertices[i].Point.X.ToString(CultureInfo.InvariantCulture));
                    data.Append(',');
                    data.Append(polyline.Vertices[i].Point.Y.ToString(CultureInfo.InvariantCulture));
                }
                if (polyline.IsClosed)
                {
                    data.Append(" Z");
                }
                writer.WriteLine("<path fill=\"none\" stroke=\"black\" d=\"" + data + "\"/>");
            }
            writer.WriteLine("</svg>");
        }
    }


    partial void ReportProgress(int done, int total);
}
