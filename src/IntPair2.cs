/*
 * Pairs two mutable ints compared by value; == goes through object.Equals, which settles null
 * operands before the typed Equals runs.
 */
using System;


internal sealed class IntPair2: IEquatable<IntPair2>
{
	public int First, Second;

	public IntPair2 (int x, int y)
	{
		this.First = x;
		this.Second = y;
	}

	public static bool operator ==(IntPair2 a, IntPair2 b)
	{
		return object.Equals (a, b);
	}
	public static bool operator !=(IntPair2 a, IntPair2 b)
	{
		return !(a == b);
	}
	public static bool AreEqual(IntPair2 a, IntPair2 b)
	{
		return (a.First == b.First)&&(a.Second == b.Second);
	}
	public override bool Equals (object obj)
	{
		if (obj is IntPair2) {
			return this.Equals ((IntPair2)obj);
		} else {
			return false;
		}
	}
	public bool Equals(IntPair2 i)
	{
		return (First == i.First) && (Second == i.Second);
	}
	public override int GetHashCode ()
	{
		// XOR makes swapped pairs such as (1,2) and (2,1) hash alike although they are unequal.
		return this.First.GetHashCode() ^ this.Second.GetHashCode();
	}
}
