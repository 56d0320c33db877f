using System;
using System.IO;
using Xunit;

public class ImporterTests
{
    private static string TempFile(byte[] content)
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, content);
        return path;
    }

    // A binary STL tetrahedron: four triangles sharing four vertices make a closed model.
    [Fact]
    public void BinaryStlTetrahedronIsClosedWithItsSize()
    {
        float[][] v = { new float[] { 0, 0, 0 }, new float[] { 2, 0, 0 }, new float[] { 0, 3, 0 }, new float[] { 0, 0, 4 } };
        int[][] faces = { new[] { 0, 2, 1 }, new[] { 0, 1, 3 }, new[] { 1, 2, 3 }, new[] { 0, 3, 2 } };
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write(new byte[80]);
        writer.Write((uint)faces.Length);
        foreach (int[] face in faces)
        {
            writer.Write(new byte[12]);
            foreach (int index in face)
            {
                foreach (float c in v[index]) writer.Write(c);
            }
            writer.Write((ushort)0);
        }
        string path = TempFile(stream.ToArray());
        try
        {
            ModelSlicer model = StlReader.Load(path);
            Assert.True(model.IsManifold());
            Vector32 size = model.GetSize();
            Assert.Equal(new Vector32(2, 3, 4), size);
        }
        finally { File.Delete(path); }
    }

    // A file that is neither binary STL nor a text solid gives an empty model, not an exception.
    [Fact]
    public void BadStlGivesEmptyModel()
    {
        string path = TempFile(System.Text.Encoding.ASCII.GetBytes("not a model\n"));
        try
        {
            Vector32 min, max;
            StlReader.Load(path).GetBounds(out min, out max);
            Assert.Equal(float.MaxValue, min.X);
        }
        finally { File.Delete(path); }
    }

    // The MIDI header check: a file without the header tag is refused.
    [Fact]
    public void MidiFileWithoutHeaderIsRefused()
    {
        string path = TempFile(new byte[] { 1, 2, 3, 4, 0, 0, 0, 6, 0, 0, 0, 1, 0, 96 });
        try
        {
            Assert.Throws<FormatException>(() => new MidiFile(path, true));
        }
        finally { File.Delete(path); }
    }
}
