/*
 * Holds a fixed-size array of floats that callers can read by integer position or by AxisId, while
 * only code in the same assembly can write to it.
 */
using System;

internal sealed class SampleBuffer
{
	internal SampleBuffer(int size)
	{
		// A negative size throws before any array is allocated, so a size of zero is the smallest
		// allowed and gives an empty buffer.
		bool flag = size < 0;
		checked
		{
			if (flag)
			{
				throw new ArgumentOutOfRangeException(StringTable.Get(1491415480));
			}
			this.values = new float[size];
		}
	}

	public float this[int index]
	{
		get
		{
			return this.values[index];
		}
		internal set
		{
			this.values[index] = value;
		}
	}

	public float this[AxisId axis]
	{
		get
		{
			// The AxisId value is cast to int and used directly as the array index, so an axis
			// whose value is at or past the size throws.
			return this.values[(int)axis];
		}
		internal set
		{
			this.values[(int)axis] = value;
		}
	}

	public int GetLength()
	{
		return this.values.Length;
	}

	public int Count() { return GetLength(); }

	private float[] values;
}
