using System;
using System.Collections.Generic;

/// <summary>
/// A list of three-dimensional points.
/// </summary>
public sealed class VectorList : System.Collections.Generic.List<FloatPoint3>
{
	/// <summary>
	/// Adds the specified point to the collection.
	/// </summary>
	/// <param name="p">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	public void AddVector(FloatPoint3 p)
	{
		// Stores the reference, not a copy, so later changes to p show through the list.
		Add(p);
	}

	/// <summary>
	/// Returns the point with the specified index.
	/// </summary>
	/// <param name="index">
	/// A <see cref="System.Int32"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public FloatPoint3 GetVector(int index)
	{
		// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
		return this[index];
	}
}
