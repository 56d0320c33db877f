using System;
using System.Collections;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// Drawings opened the way MainForm.OpenFile opens any file, through the program loader.
/// </summary>
[Collection("AppSettings")]
public class DxfTests
{
    // The entity names are compared with hidden StringTable strings; under the stand-in those
    // strings are the key numbers, so the test drawing names its LINE and ARC by the keys that
    // ReadEntity sends to Segment.Read and Arc.Load (and ENDSEC by its key).
    private const string LineAndArc =
        "0\nSECTION\n2\nENTITIES\n" +
        "0\n1491452850\n8\nCut\n10\n0\n20\n0\n30\n0\n11\n10\n21\n0\n31\n0\n" +
        "0\n1491452917\n8\nCut\n10\n15\n20\n0\n30\n0\n40\n5\n50\n180\n51\n0\n" +
        "0\n1491452757\n0\nEOF\n";

    private static bool Open(string path, string text, ref EncodingMode mode)
    {
        Stream stream = text == null ? null : new MemoryStream(Encoding.ASCII.GetBytes(text));
        return AppContext.GetLoader().Load(path, stream, AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null);
    }

    [Fact]
    public void DxfLineAndArcOpenAsAProgram()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("part.dxf", LineAndArc, ref mode));
        Assert.Equal(EncodingMode.DXF, mode);
        Assert.Empty(AppContext.GetLoader().GetErrors());
        // The half circle explodes into one span of bulge tan(180/4 degrees) = 1, written as a
        // counterclockwise arc around (15, 0), which passes below the X axis.
        Assert.Equal(4, AppContext.GetLines().Count);
        Assert.Equal("G1 X10 Y0", AppContext.GetLines()[1].GetText());
        Assert.Equal("G3 X20 Y0 I5 J0", AppContext.GetLines()[3].GetText());
        Assert.Equal(20.0, AppContext.GetProgram().GetMaximum().GetX(), 6);
        Assert.Equal(-5.0, AppContext.GetProgram().GetMinimum().GetY(), 6);

        IList entities = AppContext.GetLoader().GetEntities();
        Assert.Equal(2, entities.Count);
        Assert.Equal("Cut", Assert.IsType<Segment>(entities[0]).Layer);
        Arc arc = Assert.IsType<Arc>(entities[1]);
        Assert.Equal(5.0, arc.Radius);
        Assert.Equal(new[] { 2, 3 }, arc.Reactors.ToArray());
    }

    [Fact]
    public void DxfWithABadNumberIsRefused()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.False(Open("part.dxf", LineAndArc.Replace("40\n5\n", "40\nfive\n"), ref mode));
        Assert.Single(AppContext.GetLoader().GetErrors());
    }

    [Fact]
    public void HpglArcBecomesADxfArc()
    {
        // AA/AR hand the parser's plotter-unit arc to ArcMarker; 0.025 mm per plotter unit.
        AxisMapper.AxisScalar scale = new AxisMapper.AxisScalar(0.025, 0.025, 1.0, AxisMapper.UNITS.MM);
        ArcMarker marker = new ArcMarker("AA");
        marker.Update(new AxisMapper.AxisScalar(0, 0, 0, AxisMapper.UNITS.MM), 400, 1,
            new AxisMapper.AxisScalar(400, 0, 0, AxisMapper.UNITS.MM), new AxisMapper.AxisScalar(0, 400, 0, AxisMapper.UNITS.MM), scale);
        Arc arc = Assert.IsType<Arc>(marker.CreateDrawing());
        Assert.Equal(10.0, arc.Radius, 9);
        Assert.Equal(0.0, arc.StartAngle, 9);
        Assert.Equal(90.0, arc.EndAngle, 9);
    }

    [Fact]
    public void HpglPenMovesOpenAndAMissingPlotIsRefused()
    {
        // The switch into HP-GL mode compares "IN" with a hidden StringTable string, so under the
        // stand-in the pen moves are read to the end but not plotted.
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("pen.plt", "IN;SP1;PU0,0;PD400,0,400,400;PU;SP0;", ref mode));
        Assert.Equal(EncodingMode.DXF, mode);
        Assert.False(Open(Path.Combine(Path.GetTempPath(), "missing.plt"), null, ref mode));
        Assert.Single(AppContext.GetLoader().GetErrors());
    }
}
