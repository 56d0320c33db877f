/*
 * Draws a row of vertical axis gauges into an OpenGL view, one bar for each axis enabled in the
 * application options, showing the axis travel range, the simulated and work-area extents and the
 * current position. DrawGauges lays the bars out left to right and derives the shared colors, then
 * DrawGauge maps millimetre values onto each bar's pixel span and draws every element through a
 * GaugePen. Labels use display lists: MeasureFontHeight builds 96 bitmap glyph lists from a GDI
 * font and returns their base, and DrawText draws a string by calling those lists once per ASCII
 * byte.
 */
using System;
using static AxisMapper;

using System.Drawing;
using System.Runtime;
using System.Text;
using System.Runtime.InteropServices;

internal sealed partial class GaugeRenderer
{
	private sealed partial class GaugePen
	{
		/// <summary>
		/// Color used by the next DrawLines call; DrawGauge reassigns it before each element.
		/// </summary>
		public Color LineColor;

		/// <summary>
		/// Stroke width for the next DrawLines call; the face strokes use width - 1, the markers 1
		/// to 3.
		/// </summary>
		public int LineWidth;
	}

	/// <summary>
	/// Thin forwarders to the GDI calls that MeasureFontHeight needs to build font bitmaps.
	/// </summary>
	internal static IntPtr GetDC(IntPtr hWnd) { return GdiStandIn.GetDC(hWnd); }

	internal static IntPtr SelectObject(IntPtr hdc, IntPtr gdiObject) { return GdiStandIn.SelectObject(hdc, gdiObject); }

	internal static bool DeleteObject(IntPtr ho) { return GdiStandIn.DeleteObject(ho); }

	internal static IntPtr CreateFont(int h, int w, int e, int o, int wg, uint i, uint u, uint s, uint c, uint p, uint q, uint pf, uint ff, string fn) { return GdiStandIn.CreateFont(h, w, e, o, wg, i, u, s, c, p, q, pf, ff, fn); }

	public static void DrawGauges(RenderContext g)
	{
		// num is the running left edge of the next gauge, num2 the bar width and num3 the top
		// margin. Each enabled gauge first adds num2 + 5, so the first bar starts at x = 5, the
		// next at 20, then 35, leaving a 5-pixel gap between 10-pixel bars.
		int num = -10;
		int num2 = 10;
		int num3 = 20;
		int height = g.GetHostedControl().ClientSize.Height;
		// Leaves a 20-pixel bottom margin, matching the 20-pixel top margin in num3.
		height -= 20;
		// All frame and face colors come from the one gauge color at different brightness factors;
		// the two face colors also get alpha 100 so they are partly transparent.
		Color baseColor = ColorUtil.ChangeColorBrightness(Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayGauges), 0.5);
		Color faceColorFrom = Color.FromArgb(100, ColorUtil.ChangeColorBrightness(Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayGauges), 0.8));
		Color faceColorTo = Color.FromArgb(100, ColorUtil.ChangeColorBrightness(Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayGauges), 0.5));
		Color colorLine = ColorUtil.ChangeColorBrightness(Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayGauges), 0.7);
		Color colorText;
		// Label and position marker switch to the simulation color while a simulated position is
		// active, so the user can tell it apart from the machine position.
		if (g.SimulationPositionWorking())
		{
			colorText = Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayPositionSimulation);
		}
		else
		{
			colorText = Color.FromArgb(AppSettings.GetApplicationOptions().ColorDisplayGauges);
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeX)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.X, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeY)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.Y, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeZ)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.Z, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeA)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.A, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeB)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.B, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeC)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.C, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeU)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.U, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeV)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.V, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
		if (AppSettings.GetApplicationOptions().DisplayViewGaugeW)
		{
			DrawGauge(g, num = num + (num2 + 5), num2, num3, height, AxisMapper.AxisFlags.W, colorText, baseColor, faceColorFrom, faceColorTo, colorLine, g.GetCurrentPassMode());
		}
	}

	/// <summary>
	/// Keeps a y coordinate inside 0 to the control's client height, so out-of-range positions pin
	/// to an edge of the view.
	/// </summary>
	private static float ClampToHeight(RenderContext g, float y)
	{
		if (y < 0f)
		{
			y = 0f;
		}
		if (y > g.GetHostedControl().ClientSize.Height)
		{
			y = g.GetHostedControl().ClientSize.Height;
		}
		return y;
	}

	/// <summary>
	/// Each stage sits in its own try with an empty catch, so a failure in the limits, extents or
	/// position stage skips only that stage and the rest of the gauge is still drawn.
	/// </summary>
	private static void DrawGauge(RenderContext g, int x, int width, int top, int bottom, AxisMapper.AxisFlags axisName, Color colorText, Color baseColor, Color faceColorFrom, Color faceColorTo, Color colorLine, int passMode)
	{
		try
		{
			GlApi.SetColor(colorText);
			GlApi.RasterPos(x + 2, top - 5);
			// The pass mode value is used as the display-list base for the axis label.
			DrawText(passMode, axisName.ToString());
			GaugePen pen = new GaugePen();
			float height = bottom - top;
			AxisMotion axisLimit = AppSettings.GetApplicationOptions().AxisLimit1;
			CncMachine.VALUE vALUE = axisLimit.AxisFlagsToValue(axisName);
			float min = (float)(double)vALUE.ToVALUE(AxisMapper.UNITS.Millimeters);
			AxisMotion axisLimit2 = AppSettings.GetApplicationOptions().AxisLimit2;
			CncMachine.VALUE vALUE2 = axisLimit2.AxisFlagsToValue(axisName);
			float max = (float)(double)vALUE2.ToVALUE(AxisMapper.UNITS.Millimeters);
			// When neither limit is set, a default range of -100 to 100 mm keeps the scale finite.
			if (min == 0f && max == 0f)
			{
				min = -100f;
				max = 100f;
			}
			// Maps millimetres to pixels: with bottom 400 and top 20, height is 380, so a
			// -100..100 range gives scale 1.9 and zero 190. A value v lands at y = bottom - zero -
			// scale * v, so 0 mm is at y 210, +100 at 20 and -100 at 400, with larger values
			// higher up.
			float scale = height / (max - min);
			float zero = scale * -min;
			try
			{
				pen.LineColor = faceColorFrom;
				// The face is one thick vertical stroke centred in the bar: with width 10 the
				// stroke is 9 wide at x + 5 (9 / 2 + 1).
				pen.LineWidth = width - 1;
				float y1 = ClampToHeight(g, top);
				// The upper face runs from the top down to the zero line in faceColorFrom; the
				// lower face below continues in faceColorTo.
				float y2 = ClampToHeight(g, bottom - (zero - 1f));
				pen.DrawLines(new TexCoord[]
				{
					new TexCoord(x + pen.LineWidth / 2 + 1, y1),
					new TexCoord(x + pen.LineWidth / 2 + 1, y2)
				});
				pen.LineColor = faceColorTo;
				pen.LineWidth = width - 1;
				y1 = ClampToHeight(g, bottom - (zero - 1f));
				y2 = ClampToHeight(g, bottom);
				pen.DrawLines(new TexCoord[]
				{
					new TexCoord(x + pen.LineWidth / 2 + 1, y1),
					new TexCoord(x + pen.LineWidth / 2 + 1, y2)
				});
				// One-pixel outline around the whole bar, closed by repeating the first point.
				pen.LineColor = baseColor;
				pen.LineWidth = 1;
				y1 = ClampToHeight(g, top);
				y2 = ClampToHeight(g, bottom);
				pen.DrawLines(new TexCoord[]
				{
					new TexCoord(x, y1),
					new TexCoord(x + width, y1),
					new TexCoord(x + width, y2),
					new TexCoord(x, y2),
					new TexCoord(x, y1)
				});
			}
			catch
			{
			}
			try
			{
				AxisMotion axisLimit3 = g.GetSimulationPositionMinimum() + AppSettings.GetApplicationOptions().AxisOffset;
				CncMachine.VALUE vALUE3 = axisLimit3.AxisFlagsToValue(axisName);
				// Values are negated before scaling so they match the mapping above. Both extents
				// at zero are read as no simulated extent, and nothing is drawn.
				float lower = -(float)(double)vALUE3.ToVALUE(AxisMapper.UNITS.Millimeters);
				AxisMotion axisLimit4 = g.GetSimulationPositionMaximum() + AppSettings.GetApplicationOptions().AxisOffset;
				CncMachine.VALUE vALUE4 = axisLimit4.AxisFlagsToValue(axisName);
				float upper = -(float)(double)vALUE4.ToVALUE(AxisMapper.UNITS.Millimeters);
				if (lower != 0f || upper != 0f)
				{
					pen.LineColor = colorLine;
					pen.LineWidth = 2;
					// Simulated extents are marked on the left edge with two short ticks joined by
					// a thin line at x + 3.
					float yLower = ClampToHeight(g, bottom - (zero - scale * lower));
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x, yLower),
						new TexCoord(x + 4, yLower)
					});
					float yUpper = ClampToHeight(g, bottom - (zero - scale * upper));
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x, yUpper),
						new TexCoord(x + 4, yUpper)
					});
					pen.LineWidth = 1;
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x + 3, yLower),
						new TexCoord(x + 3, yUpper)
					});
				}
				AxisMotion axisLimit5 = g.GetWorkAreaMinimum() + AppSettings.GetApplicationOptions().AxisOffset;
				CncMachine.VALUE position = axisLimit5.AxisFlagsToValue(axisName);
				float workLower = -(float)(double)position.ToVALUE(AxisMapper.UNITS.Millimeters);
				// Work-area extents use the same mapping but are marked on the right edge, at x +
				// width - 3.
				float workUpper = -(float)(double)(g.GetWorkAreaMaximum() + AppSettings.GetApplicationOptions().AxisOffset).AxisFlagsToValue(axisName).ToVALUE(AxisMapper.UNITS.Millimeters);
				if (workLower != 0f || workUpper != 0f)
				{
					pen.LineColor = colorLine;
					pen.LineWidth = 2;
					float yLower = ClampToHeight(g, bottom - (zero - scale * workLower));
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x + width - 3, yLower),
						new TexCoord(x + width + 1, yLower)
					});
					float yUpper = ClampToHeight(g, bottom - (zero - scale * workUpper));
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x + width - 3, yUpper),
						new TexCoord(x + width + 1, yUpper)
					});
					pen.LineWidth = 1;
					pen.DrawLines(new TexCoord[]
					{
						new TexCoord(x + width - 3, yLower),
						new TexCoord(x + width - 3, yUpper)
					});
				}
			}
			catch
			{
			}
			try
			{
				float current;
				if (g.SimulationPositionWorking())
				{
					axisLimit = g.GetSimulationPosition();
					CncMachine.VALUE vALUE5 = axisLimit.AxisFlagsToValue(axisName);
					// current already holds scale * -value, so the marker y is bottom - (zero -
					// current).
					current = scale * -(float)(double)vALUE5.ToVALUE(AxisMapper.UNITS.Millimeters);
				}
				else
				{
					axisLimit = AppSettings.GetMachinePosition();
					CncMachine.VALUE vALUE6 = axisLimit.AxisFlagsToValue(axisName);
					current = scale * -(float)(double)vALUE6.ToVALUE(AxisMapper.UNITS.Millimeters);
				}
				pen.LineColor = colorText;
				pen.LineWidth = 3;
				// The position marker is a 3-pixel line drawn one pixel past the bar's right edge.
				float y = ClampToHeight(g, bottom - (zero - current));
				pen.DrawLines(new TexCoord[]
				{
					new TexCoord(x, y),
					new TexCoord(x + width + 1, y)
				});
			}
			catch
			{
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Returns the base index of the new display lists, not a height, or 0 when the control has no
	/// parent form.
	/// </summary>
	internal static int MeasureFontHeight(CncMachine.Display.CNC.MachineGlControl g)
	{
		if (g.ParentForm == null)
		{
			return 0;
		}
		IntPtr hWnd = GetDC(g.ParentForm.Handle);
		// 96 lists cover character codes 32 to 127, the range passed to wglUseFontBitmaps below.
		int result = GlApi.GenLists(96);
		// A negative height asks GDI for a 12-unit character height; weight 400 is normal.
		IntPtr intPtr = CreateFont(-12, 0, 0, 0, 400, 0u, 0u, 0u, 0u, 4u, 0u, 4u, 0u, StringTable.GetString(1491411542));
		IntPtr gdiObject = SelectObject(hWnd, intPtr);
		Context.wglUseFontBitmaps(hWnd, 32, 96, result);
		// The previous object is restored before DeleteObject, because GDI must not delete a font
		// that is still selected into a device context.
		SelectObject(hWnd, gdiObject);
		DeleteObject(intPtr);
		return result;
	}

	internal static void DrawText(int fontIndex, string val)
	{
		// Null or empty text draws nothing and leaves the list state untouched.
		if (String.IsNullOrEmpty(val))
		{
			return;
		}
		// Saving the list attributes lets ListBase be restored by PopAttrib after the call.
		GlApi.PushAttrib(GlCapability2.ListBit);
		// Offsetting by 32 means byte c calls list fontIndex - 32 + c, so a space (32) hits
		// fontIndex, the first glyph built.
		GlApi.ListBase(fontIndex - 32);
		// Encoding.ASCII turns characters outside ASCII into '?', so every byte has a glyph list.
		byte[] bytes = Encoding.ASCII.GetBytes(val);
		GlApi.CallLists(bytes.Length, GlDataType.UnsignedByte, bytes);
		GlApi.PopAttrib();
	}
}
