using System;
using System.Collections.Generic;

/// <summary>
/// One mesh part (vertices and the triangle/line indices into them). Pack joins parts into one
/// vertex and one index array, shifting each part's indices by the vertices before it.
/// </summary>
internal struct ArrayPacker<T> where T : struct
{
	public T[] Items;
	public uint[] Indices;

	public ArrayPacker(int itemCount, int indexCount)
	{
		this.Items = new T[itemCount];
		this.Indices = new uint[indexCount];
	}

	public ArrayPacker(ref T[] items, ref uint[] indices)
	{
		this.Items = items;
		this.Indices = indices;
	}

	public static void Pack(ref List<ArrayPacker<T>> parts, out T[] items, out uint[] indices)
	{
		int itemCount = 0;
		int indexCount = 0;
		foreach (ArrayPacker<T> part in parts)
		{
			itemCount += part.Items.Length;
			indexCount += part.Indices.Length;
		}
		items = new T[itemCount];
		indices = new uint[indexCount];
		int itemOffset = 0;
		int indexOffset = 0;
		foreach (ArrayPacker<T> part in parts)
		{
			Array.Copy(part.Items, 0, items, itemOffset, part.Items.Length);
			for (int i = 0; i < part.Indices.Length; i++)
			{
				indices[indexOffset + i] = part.Indices[i] + (uint)itemOffset;
			}
			itemOffset += part.Items.Length;
			indexOffset += part.Indices.Length;
		}
	}

}
