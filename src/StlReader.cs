/*
 * Reads an STL mesh from a file, choosing the binary or text form by file size alone, and returns
 * a ModelSlicer built on the collected vertices and triangles. Both readers share one SortOptions
 * vertex list and reuse a point's index when FindPoint already knows it, so touching triangles
 * refer to the same vertex. Either reader stops at the first problem and keeps the triangles read
 * so far.
 */
using System;
using System.Globalization;
using System.IO;

internal sealed class StlReader
{
	public static ModelSlicer Load(string filepath)
	{
		SortOptions vertexInfo = new SortOptions();
		TriangleList triangles = new TriangleList();
		using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
		{
			bool flag;
			// A binary STL starts with an 80-byte header and a 4-byte triangle count, so any file
			// shorter than 84 bytes is read as text.
			if (fileStream.Length < 84L)
			{
				flag = true;
			}
			else
			{
				fileStream.Position = 80L;
				byte[] array = new byte[4];
				fileStream.Read(array, 0, 4);
				uint num = BitConverter.ToUInt32(array, 0);
				// Each binary triangle takes 50 bytes, and this sum uses 32-bit unsigned
				// arithmetic. With a count of 2 the file must be exactly 84 + 100 = 184 bytes; any
				// other length falls back to the text reader.
				uint num2 = 84U + num * 50U;
				flag = (fileStream.Length != (long)((ulong)num2));
			}
			if (flag)
			{
				StlReader.LoadASCII(fileStream, vertexInfo, triangles);
			}
			else
			{
				StlReader.LoadBinary(fileStream, vertexInfo, triangles);
			}
		}
		return new ModelSlicer(vertexInfo, triangles);
	}

	private static void LoadASCII(Stream fs, SortOptions vi, TriangleList tris)
	{
		// The size check moved the stream, so it is rewound before the text reader starts.
		fs.Position = 0L;
		using (StreamReader streamReader = new StreamReader(fs))
		{
			bool flag = false;
			string text;
			while ((text = streamReader.ReadLine()) != null)
			{
				text = text.Trim();
				if (text.Length == 0)
				{
					continue;
				}
				if (text.StartsWith(StringTable.GetString(1491437600), StringComparison.InvariantCultureIgnoreCase))
				{
					// Lines are skipped until one with this first prefix has been seen; the flag
					// records that.
					flag = true;
					continue;
				}
				// A line with this prefix ends reading, even before the first prefix has been
				// seen.
				if (text.StartsWith(StringTable.GetString(1491564450), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				if (!flag)
				{
					continue;
				}
				// Once started, each triangle must be a fixed run of seven lines, each checked by
				// prefix. Any mismatch, early end of file or wrong count of numbers ends the whole
				// load.
				if (!text.StartsWith(StringTable.GetString(1491564499), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				// A fixed 12 characters are dropped here, and 6 on each of the three point lines
				// below, and each remainder must hold exactly three space-separated numbers.
				text = text.Remove(0, 12).Trim();
				string[] array = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (array.Length != 3)
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				if (!text.StartsWith(StringTable.GetString(1491564480), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				if (!text.StartsWith(StringTable.GetString(1491564543), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				text = text.Remove(0, 6).Trim();
				string[] array2 = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (array2.Length != 3)
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				if (!text.StartsWith(StringTable.GetString(1491564543), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				text = text.Remove(0, 6).Trim();
				string[] array3 = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (array3.Length != 3)
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				if (!text.StartsWith(StringTable.GetString(1491564543), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				text = text.Remove(0, 6).Trim();
				string[] array4 = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (array4.Length != 3)
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				if (!text.StartsWith(StringTable.GetString(1491564514), StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}
				text = streamReader.ReadLine();
				if (text == null)
				{
					return;
				}
				text = text.Trim();
				float x;
				float y;
				float z;
				// All six parses must succeed. Because they share x, y and z, the point stored
				// next holds array2's values, while array's values are only checked for being
				// numbers.
				if (!text.StartsWith(StringTable.GetString(1491564308), StringComparison.InvariantCultureIgnoreCase)
					|| !float.TryParse(array[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x)
					|| !float.TryParse(array[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y)
					|| !float.TryParse(array[2], NumberStyles.Any, CultureInfo.InvariantCulture, out z)
					|| !float.TryParse(array2[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x)
					|| !float.TryParse(array2[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y)
					|| !float.TryParse(array2[2], NumberStyles.Any, CultureInfo.InvariantCulture, out z))
				{
					return;
				}
				// The lookup needs an exact match: an identical point reuses its index, and any
				// other point is appended.
				int num8 = vi.FindPoint(x, y, z);
				if (num8 == -1)
				{
					num8 = vi.AddPoint(x, y, z);
				}
				if (!float.TryParse(array3[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x)
					|| !float.TryParse(array3[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y)
					|| !float.TryParse(array3[2], NumberStyles.Any, CultureInfo.InvariantCulture, out z))
				{
					return;
				}
				int num9 = vi.FindPoint(x, y, z);
				if (num9 == -1)
				{
					num9 = vi.AddPoint(x, y, z);
				}
				if (!float.TryParse(array4[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x)
					|| !float.TryParse(array4[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y)
					|| !float.TryParse(array4[2], NumberStyles.Any, CultureInfo.InvariantCulture, out z))
				{
					return;
				}
				int num10 = vi.FindPoint(x, y, z);
				if (num10 == -1)
				{
					num10 = vi.AddPoint(x, y, z);
				}
				tris.Add(new IntTriple(num8, num9, num10));
			}
		}
	}

	private static void LoadBinary(Stream fs, SortOptions vi, TriangleList tris)
	{
		// Skips the header and count. Reading then runs until Read returns 0, not by the stored
		// count.
		fs.Position = 84L;
		byte[] array = new byte[50];
		while (fs.Read(array, 0, array.Length) != 0)
		{
			// In the binary STL layout, bytes 0 to 11 hold the facet normal and the vertices
			// follow at offsets 12, 24 and 36, each as three floats; the last two bytes of each
			// record are not read.
			float num = BitConverter.ToSingle(array, 0);
			float num2 = BitConverter.ToSingle(array, 4);
			float num3 = BitConverter.ToSingle(array, 8);
			float num4 = BitConverter.ToSingle(array, 12);
			float num5 = BitConverter.ToSingle(array, 16);
			float z = BitConverter.ToSingle(array, 20);
			int num6 = vi.FindPoint(num4, num5, z);
			bool flag = num6 == -1;
			if (flag)
			{
				num6 = vi.AddPoint(num4, num5, z);
			}
			num4 = BitConverter.ToSingle(array, 24);
			num5 = BitConverter.ToSingle(array, 28);
			z = BitConverter.ToSingle(array, 32);
			int num7 = vi.FindPoint(num4, num5, z);
			bool flag2 = num7 == -1;
			if (flag2)
			{
				num7 = vi.AddPoint(num4, num5, z);
			}
			num4 = BitConverter.ToSingle(array, 36);
			num5 = BitConverter.ToSingle(array, 40);
			z = BitConverter.ToSingle(array, 44);
			int num8 = vi.FindPoint(num4, num5, z);
			bool flag3 = num8 == -1;
			if (flag3)
			{
				num8 = vi.AddPoint(num4, num5, z);
			}
			tris.Add(new IntTriple(num6, num7, num8));
		}
	}
}
