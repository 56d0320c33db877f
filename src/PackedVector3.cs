/*
 * Stores a 3D point as three FixedNumber components and converts it to and from float and double
 * vectors, a two-component Interval, .NET serialization data and binary form. Constructors taking
 * a flag forward it to each component's FixedNumber conversion. Binary form is X, then Y, then Z,
 * either streamed through FixedNumber.Read and Write or packed into a six-byte array with two
 * bytes per component, so readers must consume the same order the writers produce.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

/// <summary>
/// Three fixed point coordinates packed into six bytes
/// </summary>
[Serializable]
internal struct PackedVector3 : IEquatable<PackedVector3>, ISerializable
{
    public FixedNumber X;
    public FixedNumber Y;
    public FixedNumber Z;

    public PackedVector3(FixedNumber x, FixedNumber y, FixedNumber z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public PackedVector3(float x, float y, float z)
    {
        X = new FixedNumber(x);
        Y = new FixedNumber(y);
        Z = new FixedNumber(z);
    }

    public PackedVector3(float x, float y, float z, bool flag)
    {
        X = new FixedNumber(x, flag);
        Y = new FixedNumber(y, flag);
        Z = new FixedNumber(z, flag);
    }

    [CLSCompliant(false)]
    public PackedVector3(Vector3 v)
    {
        X = new FixedNumber(v.X);
        Y = new FixedNumber(v.Y);
        Z = new FixedNumber(v.Z);
    }

    [CLSCompliant(false)]
    public PackedVector3(Vector3 v, bool flag)
    {
        X = new FixedNumber(v.X, flag);
        Y = new FixedNumber(v.Y, flag);
        Z = new FixedNumber(v.Z, flag);
    }

    public PackedVector3(ref Vector3 v)
    {
        X = new FixedNumber(v.X);
        Y = new FixedNumber(v.Y);
        Z = new FixedNumber(v.Z);
    }

    public PackedVector3(ref Vector3 v, bool flag)
    {
        X = new FixedNumber(v.X, flag);
        Y = new FixedNumber(v.Y, flag);
        Z = new FixedNumber(v.Z, flag);
    }

    public PackedVector3(DoubleVector3 v)
    {
        X = new FixedNumber(v.X);
        Y = new FixedNumber(v.Y);
        Z = new FixedNumber(v.Z);
    }

    public PackedVector3(DoubleVector3 v, bool flag)
    {
        X = new FixedNumber(v.X, flag);
        Y = new FixedNumber(v.Y, flag);
        Z = new FixedNumber(v.Z, flag);
    }

    [CLSCompliant(false)]
    public PackedVector3(ref DoubleVector3 v)
    {
        X = new FixedNumber(v.X);
        Y = new FixedNumber(v.Y);
        Z = new FixedNumber(v.Z);
    }

    [CLSCompliant(false)]
    public PackedVector3(ref DoubleVector3 v, bool flag)
    {
        X = new FixedNumber(v.X, flag);
        Y = new FixedNumber(v.Y, flag);
        Z = new FixedNumber(v.Z, flag);
    }

    /// <summary>
    /// The keys must match those in GetObjectData. Values are written as float and read back as
    /// float, then converted to FixedNumber.
    /// </summary>
    public PackedVector3(SerializationInfo info, StreamingContext context)
    {
        X = new FixedNumber(info.GetSingle(StringTable.Get(1491406872)));
        Y = new FixedNumber(info.GetSingle(StringTable.Get(1491406848)));
        Z = new FixedNumber(info.GetSingle(StringTable.Get(1491406856)));
    }

    /// <summary>
    /// Matches the three two-byte slices used by ToBytes and FromBytes.
    /// </summary>
    public static readonly int ByteSize = 6;

    /// <summary>
    /// Z is dropped; only X and Y form the pair.
    /// </summary>
    public Interval ToPair()
    {
        return new Interval(X, Y);
    }

    /// <summary>
    /// Z keeps its current value.
    /// </summary>
    public void FromPair(Interval pair)
    {
        X = pair.Start;
        Y = pair.End;
    }

    public Vector3 ToVector3()
    {
        return new Vector3((float)X, (float)Y, (float)Z);
    }

    public DoubleVector3 ToDoubleVector3()
    {
        return new DoubleVector3((double)X, (double)Y, (double)Z);
    }

    /// <summary>
    /// Explicit casts call the constructors that take no flag.
    /// </summary>
    public static explicit operator PackedVector3(Vector3 v)
    {
        return new PackedVector3(v);
    }

    public static explicit operator PackedVector3(DoubleVector3 v)
    {
        return new PackedVector3(v);
    }

    public static explicit operator Vector3(PackedVector3 v)
    {
        return new Vector3 { X = v.X.ToFloat(), Y = v.Y.ToFloat(), Z = v.Z.ToFloat() };
    }

    public static explicit operator DoubleVector3(PackedVector3 v)
    {
        return new DoubleVector3 { X = v.X.ToFloat(), Y = v.Y.ToFloat(), Z = v.Z.ToFloat() };
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue(StringTable.Get(1491406872), (float)X);
        info.AddValue(StringTable.Get(1491406848), (float)Y);
        info.AddValue(StringTable.Get(1491406856), (float)Z);
    }

    public void ReadFrom(BinaryReader reader)
    {
        // The X, Y, Z order must match WriteTo.
        X.Read(reader);
        Y.Read(reader);
        Z.Read(reader);
    }

    public void WriteTo(BinaryWriter writer)
    {
        X.Write(writer);
        Y.Write(writer);
        Z.Write(writer);
    }

    public bool Equals(PackedVector3 other)
    {
        // Equal only when all three components compare equal through FixedNumber.Equals.
        return X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);
    }

    public override string ToString()
    {
        return string.Format(StringTable.Get(1491413879), X.ToString(), Y.ToString(), Z.ToString());
    }

    public static byte[] ToBytes(PackedVector3 v)
    {
        // Each component contributes the first two bytes of FixedNumber.ToBytes: X at 0 and 1, Y
        // at 2 and 3, Z at 4 and 5.
        byte[] result = new byte[ByteSize];
        byte[] part = FixedNumber.ToBytes(v.X);
        result[0] = part[0];
        result[1] = part[1];
        part = FixedNumber.ToBytes(v.Y);
        result[2] = part[0];
        result[3] = part[1];
        part = FixedNumber.ToBytes(v.Z);
        result[4] = part[0];
        result[5] = part[1];
        return result;
    }

    public static PackedVector3 FromBytes(byte[] data, int offset)
    {
        // Reads components at offset, offset + 2 and offset + 4, the layout ToBytes writes.
        return new PackedVector3
        {
            X = FixedNumber.FromBytes(data, offset),
            Y = FixedNumber.FromBytes(data, offset + 2),
            Z = FixedNumber.FromBytes(data, offset + 4)
        };
    }
}
