/*
 * A rectangle event argument: the base constructor receives the x and y position, and this type
 * adds a float width and height with integer-rounded pixel views.
 */
using System;

/// <summary>
/// Прямоугольная область
/// </summary>
internal sealed class Box : InputEventArgs
{
	private float _width;
	private float _height;

	public Box()
	{
	}

	public Box( int x, int y, int width, int height )
		: base( x, y )
	{
		this._width = width;
		this._height = height;
	}

	/// <summary>
	/// Ширина, округлённая до целого
	/// </summary>
	public int WidthPixels
	{
		// Midpoint values round away from zero, so 2.5 gives 3, -2.5 gives -3 and 2.4 gives 2.
		get { return ( int )Math.Round( ( double )this._width, MidpointRounding.AwayFromZero ); }
	}

	/// <summary>
	/// Высота, округлённая до целого
	/// </summary>
	public int HeightPixels
	{
		get { return ( int )Math.Round( ( double )this._height, MidpointRounding.AwayFromZero ); }
	}

	public float Width
	{
		get { return this._width; }
	}

	internal void SetWidth( float value )
	{
		this._width = value;
	}

	public float Height
	{
		get { return this._height; }
	}

	internal void SetHeight( float value )
	{
		this._height = value;
	}
}
