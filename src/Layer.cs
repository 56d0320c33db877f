using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// DXF POLYLINE: a header, its VERTEX entities and SEQEND. Every other entity explodes into these.
/// </summary>
public class Layer : PathNode
{
    public new CommandFlags Flags;

    public CommandFlags CommandFlags { get { return Flags; } set { Flags = value; } }
    public List<VertexEntity> VertexList { get { return Vertices; } }
    public List<VertexEntity> PathPoints { get { return Vertices; } }

    public Layer()
    {
        EntityType = EntityType.POLYLINE;
        IsActive = true;
    }

    public override bool IsClosed
    {
        get { return (Flags & CommandFlags.Closed) == CommandFlags.Closed; }
    }

    /// <summary>
    /// Reads the header pairs, then the VERTEX entities up to SEQEND; the reader is left on the
    /// group-0 pair after SEQEND.
    /// </summary>
    public static Layer Read(RewindableLineReader reader)
    {
        Layer polyline = new Layer();
        int code;
        string value;
        bool ok = Document.ReadPair(reader, out code, out value);
        while (ok && code != 0)
        {
            polyline.ReadDxfPair(code, value);
            reader.SavePosition();
            ok = Document.ReadPair(reader, out code, out value);
        }
        while (ok && code == 0 && value == "VERTEX")
        {
            VertexEntity vertex = new VertexEntity();
            ok = Document.ReadPair(reader, out code, out value);
            while (ok && code != 0)
            {
                vertex.ReadDxfPair(code, value);
                reader.SavePosition();
                ok = Document.ReadPair(reader, out code, out value);
            }
            polyline.Vertices.Add(vertex);
        }
        if (ok && code == 0 && value == "SEQEND")
        {
            do
            {
                reader.SavePosition();
                ok = Document.ReadPair(reader, out code, out value);
            } while (ok && code != 0);
        }
        return polyline;
    }

    public override bool ReadDxfPair(int code, string value)
    {
        bool handled = base.ReadDxfPair(code, value);
        if (!handled && code == 70)
        {
            Flags = (CommandFlags)int.Parse(value);
            handled = true;
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 66, 1);
        Document.WritePair(writer, 70, (int)Flags);
        foreach (VertexEntity vertex in Vertices)
        {
            vertex.WriteDxf(writer);
        }
        Document.WritePair(writer, 0, "SEQEND");
    }

    public override List<Layer> Explode()
    {
        List<Layer> result = new List<Layer>();
        result.Add(this);
        return result;
    }

    /// <summary>
    /// Reverses the direction of the path; each arc keeps its shape, so its bulge moves to the
    /// other end of its span and changes sign.
    /// </summary>
    public void Toggle()
    {
        int count = Vertices.Count;
        double[] bulges = new double[count];
        for (int i = 0; i < count; i++)
        {
            bulges[i] = Vertices[i].Bulge;
        }
        Vertices.Reverse();
        for (int i = 0; i < count; i++)
        {
            // New vertex i starts the span that old vertex count-2-i started.
            Vertices[i].Bulge = i < count - 1 ? -bulges[count - 2 - i] : (IsClosed ? -bulges[count - 1] : 0d);
        }
    }
}
