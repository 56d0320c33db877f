using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

/// <summary>
/// The hand-over to the program loader: a DXF or HP-GL drawing opened as a Document and written as
/// G-code lines the loader then reads like any NC program.
/// </summary>
public sealed partial class Document
{
    /// <summary>
    /// Reads a drawing: HP-GL for .plt, .hpgl and .hgl names, DXF otherwise. From the stream when
    /// one is given, else from the file. An HP-GL parse that does not end Ok throws
    /// InvalidDataException naming the result.
    /// </summary>
    public static Document Open(string path, Stream stream)
    {
        Document document = new Document();
        string extension = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
        if (extension == ".plt" || extension == ".hpgl" || extension == ".hgl")
        {
            HpglParser parser = new HpglParser();
            HpglParser.ParseResult result = stream != null ? parser.ParseStream(stream) : parser.ParseFile(path);
            if (result != HpglParser.ParseResult.Ok)
            {
                throw new InvalidDataException("HP-GL: " + result.ToString());
            }
            document.Entities.AddRange(parser.GetPlotOutput().CreateDrawings());
        }
        else if (stream != null)
        {
            document.Load(stream);
        }
        else
        {
            document.Load(path);
        }
        return document;
    }

    /// <summary>
    /// Writes each entity's paths as a rapid move to the start, then G1 lines and, where a vertex
    /// has a bulge, G2/G3 arcs with I/J centre offsets. Each entity's Reactors get the numbers of
    /// the lines written for it (0-based program line numbers), so the entity list can highlight
    /// them. Returns the number of lines written.
    /// </summary>
    public int WriteProgram(TextWriter output)
    {
        int line = 0;
        foreach (DrawableEntity entity in Entities)
        {
            List<Layer> paths = entity.IsReadOnly ? null : entity.Explode();
            if (paths == null)
            {
                continue;
            }
            entity.Reactors.Clear();
            foreach (Layer path in paths)
            {
                int count = path.Vertices.Count;
                if (count == 0)
                {
                    continue;
                }
                AxisMapper.AxisScalar start = path.Vertices[0].Point;
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G0 X{0:0.######} Y{1:0.######}", start.X, start.Y));
                entity.Reactors.Add(line++);
                int spans = path.IsClosed ? count : count - 1;
                for (int i = 0; i < spans; i++)
                {
                    VertexEntity from = path.Vertices[i];
                    AxisMapper.AxisScalar to = path.Vertices[(i + 1) % count].Point;
                    double bulge = from.Bulge;
                    if (bulge == 0d)
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0:0.######} Y{1:0.######}", to.X, to.Y));
                    }
                    else
                    {
                        // The centre lies on the chord's perpendicular bisector, (1 - b^2) / (4b)
                        // chord lengths to the left of the chord; a positive bulge turns
                        // counterclockwise.
                        double factor = (1d - bulge * bulge) / (4d * bulge);
                        double centerX = (from.Point.X + to.X) / 2d - (to.Y - from.Point.Y) * factor;
                        double centerY = (from.Point.Y + to.Y) / 2d + (to.X - from.Point.X) * factor;
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} X{1:0.######} Y{2:0.######} I{3:0.######} J{4:0.######}", bulge > 0d ? "G3" : "G2", to.X, to.Y, centerX - from.Point.X, centerY - from.Point.Y));
                    }
                    entity.Reactors.Add(line++);
                }
            }
        }
        return line;
    }

    /// <summary>
    /// Registers the DXF and HP-GL drawings with the program loader.
    /// </summary>
    public static bool RegisterFormats()
    {
        foreach (string extension in new string[] { ".dxf", ".plt", ".hpgl", ".hgl" })
        {
            ProgramLoader.Importers[extension] = ImportDrawing;
        }
        return true;
    }

    /// <summary>
    /// The loader's importer for drawings: the G-code lines of WriteProgram, the entities left
    /// for the entity list, and the mode set to DXF.
    /// </summary>
    private static bool ImportDrawing(ProgramLoader loader, string path, Stream stream, ref EncodingMode mode, List<string> lines)
    {
        Document drawing = Open(path, stream);
        StringWriter output = new StringWriter();
        drawing.WriteProgram(output);
        lines.AddRange(output.ToString().Split(new string[] { output.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        loader.SetEntities(drawing.Entities);
        mode = EncodingMode.DXF;
        return true;
    }
}
