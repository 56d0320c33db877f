using System;

/// <summary>
/// Base of the mouse event arguments (OpenTK MouseEventArgs): the pointer position in pixels.
/// </summary>
internal class InputEventArgs : EventArgs
{
	private int x;
	private int y;

	public InputEventArgs()
	{
	}

	public InputEventArgs(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	public int X
	{
		get { return this.x; }
	}

	public int Y
	{
		get { return this.y; }
	}

	internal void SetX(int value)
	{
		this.x = value;
	}

	internal void SetY(int value)
	{
		this.y = value;
	}
}
