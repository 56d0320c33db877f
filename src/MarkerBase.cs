using System;
using System.Drawing;

/// <summary>
/// Base marker: derived classes set Kind and both points, and override CreateDrawing, which returns
/// null here.
/// </summary>
public class MarkerBase
{
protected string Label;
protected HpglParser.BorderKind Kind;
protected AxisMapper.AxisScalar FirstPoint;
protected AxisMapper.AxisScalar SecondPoint;
private HpglParser.FillSettings shadow;
private HpglParser.PenSettings fill;
public MarkerBase(string layerName)
{
this.Label = layerName;
this.Kind = HpglParser.BorderKind.Solid;
this.fill = default(HpglParser.PenSettings);
this.fill.Color = Color.Empty;
this.fill.Style = HpglParser.PenStyle.None;
this.shadow = default(HpglParser.FillSettings);
this.shadow.Color = Color.Black;
this.shadow.Spacing = 0.35;
this.shadow.Pattern = HpglParser.FillPattern.Auto;
}
public string GetLabel()
{
return this.Label;
}
public HpglParser.BorderKind GetKind()
{
return this.Kind;
}
public AxisMapper.AxisScalar GetFirstPoint()
{
return this.FirstPoint;
}
public AxisMapper.AxisScalar GetSecondPoint()
{
return this.SecondPoint;
}
public HpglParser.FillSettings GetShadow()
{
return this.shadow;
}
public void SetShadow(HpglParser.FillSettings value)
{
this.shadow = value;
}
public HpglParser.PenSettings GetFill()
{
return this.fill;
}
public void SetFill(HpglParser.PenSettings value)
{
this.fill = value;
}
/// <summary>
/// Lightens a colour by adding 2.55 * (100 - value) to each channel, capped at 255. Example: value
/// 60 adds 102, so (200, 50, 0) becomes (255, 152, 102). Values above 100 darken and are not
/// clamped at 0.
/// </summary>
private Color GetGray(Color aColor, int value)
{
int num;
int num2;
int num3;
int val = (int)Math.Round(2.55 * (100 - value));
num = aColor.R;
num2 = aColor.G;
num3 = aColor.B;
num += val;
num2 += val;
num3 += val;
if (num > 255)
{
num = 255;
}
if (num2 > 255)
{
num2 = 255;
}
if (num3 > 255)
{
num3 = 255;
}
return Color.FromArgb(num, num2, num3);
}
public virtual DrawableEntity CreateDrawing()
{
return null;
}
}
