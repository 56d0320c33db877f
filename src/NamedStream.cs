using System.IO;

/// <summary>
/// Pairs a stream with a name and plane metadata; the stream is stored as given, not copied or
/// owned.
/// </summary>
public sealed class NamedStream
{
public string Name;
public Stream Data;
public AxisMapper.Plane Metadata;
public NamedStream(string name, Stream data, AxisMapper.Plane metadata)
{
this.Name = name;
this.Data = data;
this.Metadata = metadata;
}
}
