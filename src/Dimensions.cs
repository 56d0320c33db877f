/// <summary>
/// Event argument carrying an integer width and height that only this assembly can set.
/// </summary>
internal sealed class Dimensions : InputEventArgs
{
	private int _width;
	private int _height;

	public int Width
	{
		get { return this._width; }
		internal set { this._width = value; }
	}

	public int Height
	{
		get { return this._height; }
		internal set { this._height = value; }
	}
}
