internal sealed partial class GaugeRenderer
{
	private sealed partial class GaugePen
	{
		/// <summary>
		/// Draws a polyline through the points (pixel coordinates of the overlay) in LineColor,
		/// LineWidth pixels wide.
		/// </summary>
		public void DrawLines(TexCoord[] points)
		{
			GlApi.vog(this.LineWidth);
			GlApi.SetColor(this.LineColor);
			GlApi.voc(CullMode.LineStrip);
			foreach (TexCoord point in points)
			{
				GlApi.vof(new Vector3(point.X, point.Y, 0f));
			}
			GlApi.zjm();
		}
	}
}
