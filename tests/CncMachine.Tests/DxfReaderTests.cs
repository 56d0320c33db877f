using System.IO;
using System.Text;
using Xunit;

public class DxfReaderTests
{
    // The DXF readers step back one line when a group code belongs to the next entity.
    [Fact]
    public void RewoundLineIsReadAgainAndSavedPositionRestores()
    {
        var data = new MemoryStream(Encoding.ASCII.GetBytes("0\nLINE\n8\nLayer1\n"));
        using (var reader = new RewindableLineReader(data))
        {
            Assert.Equal("0", reader.ReadLine());
            reader.SavePosition();
            Assert.Equal("LINE", reader.ReadLine());
            Assert.Equal("8", reader.ReadLine());
            reader.RestorePosition();
            Assert.Equal("LINE", reader.ReadLine());
            Assert.Equal("8", reader.ReadLine());
            Assert.Equal("Layer1", reader.ReadLine());
            Assert.Null(reader.ReadLine());
        }
    }

    [Fact]
    public void LeadingNumberParsingStopsAtFirstNonDigit()
    {
        int value;
        Assert.Equal(3, RewindableLineReader.ParseLeadingInt("-42X", out value));
        Assert.Equal(-42, value);
        double d;
        Assert.Equal(3, RewindableLineReader.ParseLeadingDouble("1.5mm", out d));
        Assert.Equal(1.5, d);
    }
}
