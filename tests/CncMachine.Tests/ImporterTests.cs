using System;
using System.IO;
using Xunit;

[Collection("AppSettings")]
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
    // Opens a Gerber file through the program loader (registered on AppContext's first use), in
    // engrave mode, and returns the lines listed. Own loader and documents: other tests use
    // AppContext's at the same time.
    private static string[] OpenGerber(string gerber, RoutingModeEnum routingMode = RoutingModeEnum.Engrave)
    {
        string path = Path.GetTempFileName() + ".gbr";
        File.WriteAllText(path, gerber);
        var settings = AppSettings.Instance();
        RoutingModeEnum routing = settings.GerberImport_RoutingMode;
        try
        {
            settings.GerberImport_RoutingMode = routingMode;
            EncodingMode mode = EncodingMode.Default;
            AppContext.GetLoader();
            var lines = new LineDocument();
            Assert.True(new ProgramLoader(new ProgramParser()).Load(path, null, lines, new MotionPlan(), false, ref mode, null));
            return lines.ConvertAll(line => line.GetText()).ToArray();
        }
        finally
        {
            settings.GerberImport_RoutingMode = routing;
            File.Delete(path);
        }
    }

    // Gerber keywords are hidden strings, so the fragment uses the stand-in's keys as statement
    // prefixes: a format statement (2.4 digits), a move, two draws and a flash.
    [Fact]
    public void GerberDrawsAndFlashEngraveInMillimetres()
    {
        string[] lines = OpenGerber("1491435890LAX24Y24*\n1491458133X0Y0D02*\n1491458133X10000Y0D01*\n1491458133X10000Y20000D01*\n1491458133X30000Y30000D03*\n");
        Assert.Equal("G1 X0 Y0 Z2", lines[2]);
        Assert.Contains("G1 F300 X1 Y0", lines);
        Assert.Contains("G1 X1 Y2", lines);
        Assert.Contains("G1 X3 Y3", lines);
        Assert.Equal("M2", lines[lines.Length - 1]);
    }

    // Isolation merges the copper outlines (Clipper2): with the stand-in no aperture can be defined,
    // so the draws and the flash have no copper and only the program frame is written.
    [Fact]
    public void GerberIsolationWithoutAperturesCutsNothing()
    {
        string[] lines = OpenGerber("1491458133X0Y0D02*\n1491458133X10000Y0D01*\n1491458133X30000Y30000D03*\n", RoutingModeEnum.Isolation);
        Assert.Equal(new[] { "(primary spindle speed)", "M447 P1000", "M2" }, lines);
    }

    // A coordinate that does not parse stops the import; with nothing parsed nothing is written.
    [Fact]
    public void GerberBadCoordinateWritesNothing()
    {
        Assert.Empty(OpenGerber("1491458133XY5D01*\n1491458133X10000Y0D03*\n"));
    }

    // Tracing a black square on white paper (pen mode, paper colour ignored, the dialog's default
    // fitting values): one outline whose curve ends run round the square.
    [Fact]
    public void BitmapSquareIsTracedIntoClosedCurves()
    {
        string path = Path.GetTempFileName() + ".bmp";
        using (var bitmap = new System.Drawing.Bitmap(24, 24, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
        {
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.Clear(System.Drawing.Color.White);
                g.FillRectangle(System.Drawing.Brushes.Black, 6, 6, 12, 12);
            }
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        try
        {
            var settings = new FitSettings();
            settings.backgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            settings.scaleFactor = 6; settings.minAreaPixels = 4; settings.smoothingAmount = 60; settings.toleranceValue = 100; settings.maxContours = 4;
            settings.cornerThreshold = 0.01f; settings.pathOmitThreshold = 2; settings.layerCount = 3; settings.lineThreshold = 1;
            System.Collections.Generic.List<CurveResampler.ShapeGroup> groups;
            int contours = settings.ProcessImage(path, out groups, null);
            Assert.Equal(contours, groups.Count);
            Assert.Equal(1, contours);
            float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
            foreach (CurveResampler.ShapeSegment segment in groups[0].Segments)
            {
                foreach (int index in new[] { 0, 3 })
                {
                    minX = Math.Min(minX, segment.Strokes[index].X); maxX = Math.Max(maxX, segment.Strokes[index].X);
                    minY = Math.Min(minY, segment.Strokes[index].Y); maxY = Math.Max(maxY, segment.Strokes[index].Y);
                }
            }
            Assert.Equal("6 18 6 18", minX + " " + maxX + " " + minY + " " + maxY);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void BitmapImportOfNonImageThrows()
    {
        string path = TempFile(System.Text.Encoding.ASCII.GetBytes("not an image"));
        try
        {
            System.Collections.Generic.List<CurveResampler.ShapeGroup> groups;
            Assert.Throws<ArgumentException>(() => new FitSettings().ProcessImage(path, out groups, null));
        }
        finally { File.Delete(path); }
    }
    // An outline that ends on a pixel's left edge used to be traced for ever.
    [Fact]
    public void ContourTracingEndsOnALeftEdge()
    {
        // White .## / ..# black.
        var bitmap = new System.Drawing.Bitmap(3, 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        foreach (var white in new[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 1), new System.Drawing.Point(1, 1) })
            bitmap.SetPixel(white.X, white.Y, System.Drawing.Color.White);
        var trace = System.Threading.Tasks.Task.Run(() => ContourTracer.TraceContours(new FitSettings(), bitmap, System.Drawing.Color.Empty));
        Assert.True(trace.Wait(5000));
    }

    // Laser mode traces the centre line of a one-pixel line, here along the image's top row.
    [Fact]
    public void LineOnTheTopRowIsTracedFromEndToEnd()
    {
        var bitmap = new System.Drawing.Bitmap(8, 3, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        for (int y = 0; y < 3; y++)
            for (int x = 0; x < 8; x++)
                bitmap.SetPixel(x, y, y == 0 ? System.Drawing.Color.Black : System.Drawing.Color.White);
        var contours = ContourTracer.TraceRegions(new FitSettings(), bitmap, System.Drawing.Color.FromArgb(255, 255, 255));
        Assert.Equal("1 8", contours.Count + " " + (contours.Count > 0 ? contours[0].Points.Count : 0));
    }

    // Posterizing merges a one-pixel region into its nearest colour; the black region around it,
    // as tall as the image, is measured on a thread with a 1 MB stack without running out of it.
    [Fact]
    public void PosterizeMergesASpeckInATallImage()
    {
        using (var bitmap = new System.Drawing.Bitmap(2, 100000, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
        {
            bitmap.SetPixel(1, 50000, System.Drawing.Color.FromArgb(10, 10, 10));
            var worker = new System.Threading.Thread(() => ImageRegionProcessor.ProcessBitmap(new FitSettings(), bitmap, 2, 1d), 1 << 20);
            worker.Start();
            worker.Join();
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), bitmap.GetPixel(1, 50000).ToArgb());
        }
    }
}
