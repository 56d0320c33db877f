using System;

/// <summary>
/// Аргументы ввода символа
/// </summary>
internal sealed class CharInputArgs : EventArgs
{
	/// <summary>
	/// Set only from inside the assembly, so handlers receive the character read-only.
	/// </summary>
	private char _character;

	public char Character
	{
		get { return this._character; }
		internal set { this._character = value; }
	}
}
