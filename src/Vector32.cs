/*
 * Mutable three-component float vector with access by axis index and exact component-wise
 * equality.
 */
using System;
using System.Reflection;

[DefaultMember("Item")]
internal sealed class Vector32 : IEquatable<Vector32>
{
	public Vector32(float x, float y, float z)
	{
		this.X = x;
		this.Y = y;
		this.Z = z;
	}

	/// <summary>
	/// Axes 0, 1 and 2 select X, Y and Z; any other value throws IndexOutOfRangeException, here and
	/// in SetComponent.
	/// </summary>
	public float GetComponent(int axis)
	{
		int num = axis;
		if (num != 0)
		{
			if (num != 1)
			{
				if (num == 2)
				{
					return this.Z;
				}
			}
			else
			{
				return this.Y;
			}
		}
		else
		{
			return this.X;
		}
		throw new IndexOutOfRangeException();
	}

	public void SetComponent(int axis, float value)
	{
		int num = axis;
		if (num != 0)
		{
			if (num != 1)
			{
				if (num == 2)
				{
					this.Z = value;
					return;
				}
			}
			else
			{
				this.Y = value;
				return;
			}
		}
		else
		{
			this.X = value;
			return;
		}
		throw new IndexOutOfRangeException();
	}

	/// <summary>
	/// The fields are compared directly, so both operands must be non-null.
	/// </summary>
	public static bool operator ==(Vector32 a, Vector32 b)
	{
		return Vector32.AreEqual(a, b);
	}

	public static bool operator !=(Vector32 a, Vector32 b)
	{
		return !(a == b);
	}

	public static bool AreEqual(Vector32 v1, Vector32 v2)
	{
		// Exact float comparison, so a vector holding NaN is unequal to itself.
		return v1.X == v2.X && v1.Y == v2.Y && v1.Z == v2.Z;
	}

	public override bool Equals(object v)
	{
		bool flag = v is Vector32;
		return flag && this.Equals((Vector32)v);
	}

	public bool Equals(Vector32 v)
	{
		return this.X == v.X && this.Y == v.Y && this.Z == v.Z;
	}

	/// <summary>
	/// XOR ignores component order, so (1,2,3) and (2,1,3) get the same hash.
	/// </summary>
	public override int GetHashCode()
	{
		return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Z.GetHashCode();
	}

	public float X;

	public float Y;

	public float Z;
}
