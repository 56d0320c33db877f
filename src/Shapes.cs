using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The vectoriser's curve data: sample points, the points of a curve with their fit parameter,
/// curves linked to their neighbours, and the curves of one traced outline.
/// </summary>
internal static class Shapes
{
    /// <summary>A point of a traced curve; Z carries the depth read from the distance map.</summary>
    public struct SamplePoint
    {
        public float X;
        public float Y;
        public float Z;


    }

    /// <summary>A curve point with its chord-length parameter (0 at the start, 1 at the end).</summary>
    public sealed class ChainNode
    {
        public SamplePoint Position;
        public float Parameter;

        public ChainNode(SamplePoint position)
        {
            this.Position = position;
        }

        public ChainNode(Point point)
        {
            this.Position.X = point.X;
            this.Position.Y = point.Y;
        }
    }

    /// <summary>
    /// The points between two corners, linked to the curves before and after it, with the tangents
    /// estimated at its ends (null until estimated). IsLoop marks a curve that closes on itself.
    /// </summary>
    public sealed class PointChain
    {
        public List<ChainNode> Nodes = new List<ChainNode>();
        public bool IsLoop;
        public PointChain Previous;
        public PointChain Next;
        public VectorMath.Vector3 StartTangent;
        public VectorMath.Vector3 EndTangent;

        /// <summary>A chain with no points that keeps this chain's loop flag, links and tangents.</summary>
        public PointChain CreateEmpty()
        {
            PointChain chain = new PointChain();
            chain.IsLoop = this.IsLoop;
            chain.Previous = this.Previous;
            chain.Next = this.Next;
            chain.StartTangent = this.StartTangent;
            chain.EndTangent = this.EndTangent;
            return chain;
        }
    }

    /// <summary>The curves of one traced outline.</summary>
    public sealed class StrokeChain
    {
        public List<PointChain> Chains = new List<PointChain>();
        public bool IsInner;
        public bool IsClosed;
    }
}
