using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Splits a line into vertices no further apart than a maximum distance.
/// </summary>
internal sealed class LineSegmentBuilder
{
    /// <summary>
    /// These stay null when start and end coincide, because the constructor returns before
    /// assigning them.
    /// </summary>
    public ClipVertex[] Points;
    public uint[] Indices;

    /// <summary>
    /// A line in one colour.
    /// </summary>
    public LineSegmentBuilder(Vector3 startPos, Vector3 endPos, float maxDist, Color lineColor) : this(startPos, endPos, maxDist, lineColor, lineColor, 0) { }

    /// <param name="startPos">Starting position of this particular line</param>
    /// <param name="endPos">Ending position of this particular line</param>
    /// <param name="maxDist">Maximum distance between a vertices to display this line</param>
    /// <param name="lineColor">Color of the line</param>
    /// <param name="altColor">Alternate color of the line</param>
    /// <param name="val">Position within every 10 vertices that gets the alternate color</param>
    public LineSegmentBuilder(Vector3 startPos, Vector3 endPos, float maxDist, Color lineColor, Color altColor, int val)
    {
        // Vertices and indices are built in step, so index n always refers to vertex n.
        List<ClipVertex> vertices = new List<ClipVertex>();
        List<uint> indices = new List<uint>();

        // Calculate how far it is to the final point in this
        // current line segment.
        double dist = Math.Sqrt(Math.Pow(endPos.X - startPos.X, 2) + Math.Pow(endPos.Y - startPos.Y, 2) + Math.Pow(endPos.Z - startPos.Z, 2));
        // A zero length line produces no points at all. This also prevents a division by zero
        // further down.
        if (dist == 0)
            return;
        // The value is rounded, so a line shorter than half of maxDist gives 0 and only the end
        // point is added. Example: a distance of 10 with maxDist 3 gives 3 steps, at 0, 3.33 and
        // 6.67, and then the end point.
        int inc = (int)Math.Round(dist / maxDist);// Find out how many times we have to draw it, based on our max distance.
        // Only divide if something needs to be divided.
        Vector3 div = new Vector3();
        // With 1 step, div stays zero, so the loop adds only startPos and then the end point.
        if (inc >= 2)
            div = (endPos - startPos) / inc;

        uint ix = 0;
        // We create an array of verticies and an array of indicies.
        for (int j = 0; j < inc; j++)
        {
            // j stops before inc, so the end point is never produced here. It is added once, after
            // the loop.
            Vector3 newPos = startPos + div * j;
            // Alternate colors, modulus on 'val'.
            Color c = lineColor;
            // Only values 0 to 9 can ever match. Any other val leaves every vertex in lineColor.
            if (j % 10 == val) // every 10th vertex uses the alternate color.
                c = altColor;

            vertices.Add(new ClipVertex(newPos, c));
            indices.Add(ix++);
        }
        // The end point always takes lineColor, whatever its position within the run of 10.
        vertices.Add(new ClipVertex(endPos, lineColor));
        indices.Add(ix++);

        Points = vertices.ToArray();
        Indices = indices.ToArray();
    }
}
