/*
 * Holds four FixedNumber components and converts them to and from float and double four-vectors,
 * an Interval (X, Y) and a PackedVector3 (X, Y, Z). The components are persisted three ways.
 * ISerializable stores them as floats under four string-table keys. ReadFrom and WriteTo stream
 * them in X, Y, Z, W order. ToBytes and FromBytes pack them into ByteLength bytes, two per
 * component. The optional flag argument is passed unchanged to every FixedNumber constructor.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

/// <summary>
/// Four packed components, two bytes each.
/// </summary>
[Serializable]
internal struct Vector4 : IEquatable<Vector4>, ISerializable
{
    public FixedNumber X;
    public FixedNumber Y;
    public FixedNumber Z;
    public FixedNumber W;

    public Vector4(FixedNumber x, FixedNumber y, FixedNumber z, FixedNumber w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    public Vector4(float x, float y, float z, float w)
    {
        X = new FixedNumber(x);
        Y = new FixedNumber(y);
        Z = new FixedNumber(z);
        W = new FixedNumber(w);
    }

    public Vector4(float x, float y, float z, float w, bool flag)
    {
        // The flag goes to each FixedNumber constructor unchanged; the overloads without it use
        // the single-argument constructor instead.
        X = new FixedNumber(x, flag);
        Y = new FixedNumber(y, flag);
        Z = new FixedNumber(z, flag);
        W = new FixedNumber(w, flag);
    }

    [CLSCompliant(false)]
    public Vector4(AxisAngleResult vector)
    {
        X = new FixedNumber(vector.X);
        Y = new FixedNumber(vector.Y);
        Z = new FixedNumber(vector.Z);
        W = new FixedNumber(vector.W);
    }

    [CLSCompliant(false)]
    public Vector4(AxisAngleResult vector, bool flag)
    {
        X = new FixedNumber(vector.X, flag);
        Y = new FixedNumber(vector.Y, flag);
        Z = new FixedNumber(vector.Z, flag);
        W = new FixedNumber(vector.W, flag);
    }

    public Vector4(ref AxisAngleResult vector)
    {
        // Performs the same conversion as the by-value overload, but the source is passed by
        // reference.
        X = new FixedNumber(vector.X);
        Y = new FixedNumber(vector.Y);
        Z = new FixedNumber(vector.Z);
        W = new FixedNumber(vector.W);
    }

    public Vector4(ref AxisAngleResult vector, bool flag)
    {
        X = new FixedNumber(vector.X, flag);
        Y = new FixedNumber(vector.Y, flag);
        Z = new FixedNumber(vector.Z, flag);
        W = new FixedNumber(vector.W, flag);
    }

    public Vector4(DoublePoint4 vector)
    {
        X = new FixedNumber(vector.X);
        Y = new FixedNumber(vector.Y);
        Z = new FixedNumber(vector.Z);
        W = new FixedNumber(vector.W);
    }

    public Vector4(DoublePoint4 vector, bool flag)
    {
        X = new FixedNumber(vector.X, flag);
        Y = new FixedNumber(vector.Y, flag);
        Z = new FixedNumber(vector.Z, flag);
        W = new FixedNumber(vector.W, flag);
    }

    [CLSCompliant(false)]
    public Vector4(ref DoublePoint4 vector)
    {
        X = new FixedNumber(vector.X);
        Y = new FixedNumber(vector.Y);
        Z = new FixedNumber(vector.Z);
        W = new FixedNumber(vector.W);
    }

    [CLSCompliant(false)]
    public Vector4(ref DoublePoint4 vector, bool flag)
    {
        X = new FixedNumber(vector.X, flag);
        Y = new FixedNumber(vector.Y, flag);
        Z = new FixedNumber(vector.Z, flag);
        W = new FixedNumber(vector.W, flag);
    }

    public Vector4(SerializationInfo info, StreamingContext context)
    {
        // These keys must match those in GetObjectData. The writer stores floats, so this reader
        // reads floats and builds each FixedNumber from them.
        X = new FixedNumber(info.GetSingle(StringTable.Get(1491406872)));
        Y = new FixedNumber(info.GetSingle(StringTable.Get(1491406848)));
        Z = new FixedNumber(info.GetSingle(StringTable.Get(1491406856)));
        W = new FixedNumber(info.GetSingle(StringTable.Get(1491406936)));
    }

    /// <summary>
    /// Four components times two bytes each. FromBytes steps through offsets 0, 2, 4 and 6 within
    /// this span.
    /// </summary>
    public static readonly int ByteLength = 8;

    public Interval GetInterval()
    {
        // X is the interval start and Y its end; Z and W are ignored.
        return new Interval(X, Y);
    }

    public void SetInterval(Interval interval)
    {
        // Overwrites only X and Y, so Z and W keep their values.
        X = interval.Start;
        Y = interval.End;
    }

    public PackedVector3 ToPoint3()
    {
        return new PackedVector3(X, Y, Z);
    }

    public void SetPoint3(PackedVector3 point)
    {
        // W keeps its value, just as ToPoint3 leaves W out.
        X = point.X;
        Y = point.Y;
        Z = point.Z;
    }

    public AxisAngleResult ToFloatVector4()
    {
        return new AxisAngleResult((float)X, (float)Y, (float)Z, (float)W);
    }

    public DoublePoint4 ToDoubleVector4()
    {
        return new DoublePoint4((double)X, (double)Y, (double)Z, (double)W);
    }

    public static explicit operator Vector4(AxisAngleResult vector)
    {
        return new Vector4(vector);
    }

    public static explicit operator Vector4(DoublePoint4 vector)
    {
        return new Vector4(vector);
    }

    public static explicit operator AxisAngleResult(Vector4 vector)
    {
        return new AxisAngleResult { X = vector.X.ToSingle(), Y = vector.Y.ToSingle(), Z = vector.Z.ToSingle(), W = vector.W.ToSingle() };
    }

    public static explicit operator DoublePoint4(Vector4 vector)
    {
        return new DoublePoint4 { X = vector.X.ToSingle(), Y = vector.Y.ToSingle(), Z = vector.Z.ToSingle(), W = vector.W.ToSingle() };
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue(StringTable.Get(1491406872), (float)X);
        info.AddValue(StringTable.Get(1491406848), (float)Y);
        info.AddValue(StringTable.Get(1491406856), (float)Z);
        info.AddValue(StringTable.Get(1491406936), (float)W);
    }

    public void ReadFrom(BinaryReader reader)
    {
        // Reads in the same order that WriteTo writes; changing one order without the other would
        // swap components.
        X.Read(reader);
        Y.Read(reader);
        Z.Read(reader);
        W.Read(reader);
    }

    public void WriteTo(BinaryWriter writer)
    {
        X.Write(writer);
        Y.Write(writer);
        Z.Write(writer);
        W.Write(writer);
    }

    public bool Equals(Vector4 other)
    {
        // Checks exact component equality through FixedNumber.Equals, with no tolerance.
        return X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);
    }

    public override string ToString()
    {
        // The format string comes from the string table and receives the components' own ToString
        // results in X, Y, Z, W order.
        return string.Format(StringTable.Get(1491453723), X.ToString(), Y.ToString(), Z.ToString(), W.ToString());
    }

    public static byte[] ToBytes(Vector4 vector)
    {
        // Lays out X in bytes 0–1, Y in 2–3, Z in 4–5 and W in 6–7, copying only the first two
        // bytes of each GetBytes result. FromBytes reads the same layout starting at offset.
        byte[] result = new byte[ByteLength];
        byte[] part = FixedNumber.GetBytes(vector.X);
        result[0] = part[0];
        result[1] = part[1];
        part = FixedNumber.GetBytes(vector.Y);
        result[2] = part[0];
        result[3] = part[1];
        part = FixedNumber.GetBytes(vector.Z);
        result[4] = part[0];
        result[5] = part[1];
        part = FixedNumber.GetBytes(vector.W);
        result[6] = part[0];
        result[7] = part[1];
        return result;
    }

    public static Vector4 FromBytes(byte[] bytes, int offset)
    {
        return new Vector4 { X = FixedNumber.FromBytes(bytes, offset), Y = FixedNumber.FromBytes(bytes, offset + 2), Z = FixedNumber.FromBytes(bytes, offset + 4), W = FixedNumber.FromBytes(bytes, offset + 6) };
    }
}
