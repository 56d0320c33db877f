/*
 * Rectangle held as four float edges, built either from two corner coordinates or from four edges,
 * with sizes taken as absolute differences.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

internal struct Bounds
{
	public float Left;

	public float Right;

	public float Top;

	public float Bottom;

	/// <param name="topLeftPixel"></param>
	/// <param name="lowerRightPixel"></param>
	public Bounds(TexCoord topLeftPixel, TexCoord lowerRightPixel)
	{
		// X of each corner feeds Left or Right and Y feeds Top or Bottom, with no check that the
		// corners are ordered.
		this.Left = topLeftPixel.X;
		this.Top = topLeftPixel.Y;
		this.Right = lowerRightPixel.X;
		this.Bottom = lowerRightPixel.Y;
	}

	/// <param name="left"></param>
	/// <param name="top"></param>
	/// <param name="right"></param>
	/// <param name="bottom"></param>
	public Bounds(float left, float top, float right, float bottom)
	{
		this.Left = left;
		this.Top = top;
		this.Right = right;
		this.Bottom = bottom;
	}

	/// <param name="t"></param>
	/// <param name="l"></param>
	/// <param name="r"></param>
	/// <param name="b"></param>
	/// <returns></returns>
	public static Bounds Create(float t, float l, float r, float b)
	{
		// Takes top before left and reorders, so Create(1, 2, 3, 4) gives Left 2, Top 1, Right 3,
		// Bottom 4.
		return new Bounds(l, t, r, b);
	}

	/// <returns></returns>
	public float Width()
	{
		// Abs keeps the size positive for reversed edges: Left 10, Right 4 gives 6.
		return System.Math.Abs(this.Right - this.Left);
	}

	/// <returns></returns>
	public float Height()
	{
		return System.Math.Abs(this.Bottom - this.Top);
	}

	/// <returns></returns>
	public override string ToString()
	{
		// Format arguments run Left, Top, Right, Bottom.
		string format = StringTable.Get(1491413375);
		object[] args = new object[4];
		args[0] = this.Left;
		args[1] = this.Top;
		args[2] = this.Right;
		args[3] = this.Bottom;
		return string.Format(format, args);
	}
}
