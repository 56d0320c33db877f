using System;
using System.IO;
using System.Text;
using Xunit;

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

    private static MemoryStream Text(string text)
    {
        return new MemoryStream(Encoding.ASCII.GetBytes(text));
    }

    [Fact]
    public void DxfLineAndArcAreReadWithTheirGeometry()
    {
        Document document = new Document();
        document.Load(Text(LineAndArc));

        Assert.Equal(2, document.Entities.Count);
        Segment line = Assert.IsType<Segment>(document.Entities[0]);
        Assert.Equal("Cut", line.Layer);
        Assert.Equal(10.0, line.EndPoint().X);
        Arc arc = Assert.IsType<Arc>(document.Entities[1]);
        Assert.Equal(10.0, arc.StartPoint().X, 9);
        Assert.Equal(20.0, arc.EndPoint().X, 9);
        // The half circle explodes into one span of bulge tan(180/4 degrees) = 1, written as a
        // counterclockwise arc around (15, 0).
        StringWriter program = new StringWriter();
        Assert.Equal(4, document.WriteProgram(program, 0));
        Assert.Equal(new[] { "G0 X0 Y0", "G1 X10 Y0", "G0 X10 Y0", "G3 X20 Y0 I5 J0" },
            program.ToString().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        Assert.Equal(new[] { 2, 3 }, arc.Reactors.ToArray());
    }

    [Fact]
    public void DxfWithABadNumberThrows()
    {
        Document document = new Document();
        Assert.Throws<FormatException>(() => document.Load(Text(LineAndArc.Replace("40\n5\n", "40\nfive\n"))));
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
    public void HpglPenMovesParseToTheEnd()
    {
        // The switch into HP-GL mode compares "IN" with a hidden StringTable string, so under the
        // stand-in the pen moves are read but not plotted; the parse still runs to the end.
        HpglParser parser = new HpglParser();
        Assert.Equal(HpglParser.ParseResult.Ok, parser.ParseStream(Text("IN;SP1;PU0,0;PD400,0,400,400;PU;SP0;")));
        Assert.Equal(HpglParser.ParseResult.NotFound, parser.ParseFile(Path.Combine(Path.GetTempPath(), "missing.plt")));
    }
}
