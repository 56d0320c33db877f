/*
 * Provides shared numeric, stream and reflection helpers, least-squares fitting over AxisMapper
 * points, and wrappers that lay out a fixed header followed by a data area in unmanaged memory.
 * FitPolynomial builds an augmented normal-equation matrix and hands it to SolveGaussJordan, which
 * reduces it in place. AllocatedRecordHandle allocates a block, wraps it in an UnmanagedRecord
 * view and writes the header fields through it; the same memory is freed when the handle is
 * released. UnmanagedRecord finds each field's offset from the PixelFormatInfo layout, and its
 * data area starts right after that struct's size. PacketHeader is a sequential-layout record
 * whose ToString lists its fields next to labels.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

public static class MathHelpers
{
	/// <summary>
	/// One Random instance shared by every caller; System.Random is not thread-safe, so concurrent
	/// use needs outside locking.
	/// </summary>
	public static Random Rng = new Random();

	public static string GetAssemblyVersion(Type type)
	{
		// Assembly.GetAssembly throws on a null type, so the null branch only covers a lookup that
		// finds no assembly.
		Assembly assembly = Assembly.GetAssembly(type);
		if (assembly != null)
		{
			AssemblyName name = assembly.GetName();
			return name.Version.ToString();
		}
		return null;
	}

	/// <summary>
	/// Copies data from a System.IO.Stream to a System.IO.Stream using an intermediate buffer.
	/// </summary>
	/// <param name="source">The stream to copy from</param>
	/// <param name="target">The stream to copy to</param>
	public static void CopyStream(Stream source, Stream target)
	{
		// count starts at 0, so the first pass of the do-while writes nothing; each later pass
		// writes what the previous Read returned.
		int count = 0;
		byte[] buffer = new byte[32768];
		do
		{
			target.Write(buffer, 0, count);
		}
		while ((count = source.Read(buffer, 0, buffer.Length - 1)) > 0);
		// The loop ends when Read returns 0 (end of stream), and the flush then pushes any
		// buffered output to the target.
		target.Flush();
	}

	/// <summary>
	/// Copies a specific ammount of data from a System.IO.Stream to a System.IO.Stream
	/// using an intermediate buffer.
	/// </summary>
	/// <param name="source">The stream to copy from</param>
	/// <param name="target">The stream to copy to</param>
	/// <param name="count">The number of bytes to copy</param>
	public static void CopyStreamBytes(Stream source, Stream target, long count)
	{
		// Copies until count reaches zero or the source ends early; unlike CopyStream it does not
		// flush the target.
		byte[] buffer = new byte[32768];
		while (count > 0)
		{
			// Caps each read at the buffer size, e.g. count 40000 reads up to 32768 bytes first,
			// then up to 7232.
			int chunk = (int)Math.Min(count, buffer.Length);
			int read = source.Read(buffer, 0, chunk);
			// A Read of 0 means the source is exhausted, so fewer than count bytes may have been
			// copied.
			if (read <= 0)
			{
				break;
			}
			target.Write(buffer, 0, read);
			count -= read;
		}
	}

	/// <summary>
	/// Compares absolute values but returns the argument with its sign, e.g. (-3, 2) gives -3; on a
	/// tie the second argument wins.
	/// </summary>
	public static double LargerMagnitude(double first, double second) { double value = first; if (Math.Abs(value) > Math.Abs(second)) { return first; }; return second; }

	/// <summary>
	/// Ties return the second argument, and a NaN first argument also returns the second because
	/// the comparison is false, while a NaN second argument is returned as is.
	/// </summary>
	public static double Maximum(double first, double second) { double value = first; if (value > second) { return first; }; return second; }

	/// <summary>
	/// Each MaxOfMany overload folds Maximum from left to right, so the NaN and tie rules of
	/// Maximum apply pairwise in argument order.
	/// </summary>
	public static double MaxOfMany(double first, double second, double third) { return Maximum(Maximum(first, second), third); }

	public static double MaxOfMany(double first, double second, double third, double fourth) { return Maximum(Maximum(Maximum(first, second), third), fourth); }

	public static double MaxOfMany(double first, double second, double third, double fourth, double fifth) { return Maximum(Maximum(Maximum(Maximum(first, second), third), fourth), fifth); }

	public static double MaxOfMany(double first, double second, double third, double fourth, double fifth, double sixth) { return Maximum(Maximum(Maximum(Maximum(Maximum(first, second), third), fourth), fifth), sixth); }

	public static double MaxOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh) { return Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(first, second), third), fourth), fifth), sixth), seventh); }

	public static double MaxOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh, double eighth) { return Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(first, second), third), fourth), fifth), sixth), seventh), eighth); }

	public static double MaxOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh, double eighth, double ninth) { return Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(Maximum(first, second), third), fourth), fifth), sixth), seventh), eighth), ninth); }

	/// <summary>
	/// Mirrors Maximum: ties and a NaN first argument return the second argument.
	/// </summary>
	public static double Minimum(double first, double second) { double value = first; if (value < second) { return first; }; return second; }

	/// <summary>
	/// Each MinOfMany overload folds Minimum from left to right over its arguments.
	/// </summary>
	public static double MinOfMany(double first, double second, double third) { return Minimum(Minimum(first, second), third); }

	public static double MinOfMany(double first, double second, double third, double fourth) { return Minimum(Minimum(Minimum(first, second), third), fourth); }

	public static double MinOfMany(double first, double second, double third, double fourth, double fifth) { return Minimum(Minimum(Minimum(Minimum(first, second), third), fourth), fifth); }

	public static double MinOfMany(double first, double second, double third, double fourth, double fifth, double sixth) { return Minimum(Minimum(Minimum(Minimum(Minimum(first, second), third), fourth), fifth), sixth); }

	public static double MinOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh) { return Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(first, second), third), fourth), fifth), sixth), seventh); }

	public static double MinOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh, double eighth) { return Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(first, second), third), fourth), fifth), sixth), seventh), eighth); }

	public static double MinOfMany(double first, double second, double third, double fourth, double fifth, double sixth, double seventh, double eighth, double ninth) { return Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(Minimum(first, second), third), fourth), fifth), sixth), seventh), eighth), ninth); }

	public static int InvokeIntMethod(Type type)
	{
		int result = 0;
		// Looks up a public method by a name from StringTable; returns 0 when no such method
		// exists.
		MethodInfo method = type.GetMethod(StringTable.Get(1491536081));
		if (method != null)
		{
			// Invoke with a null target and no arguments only works for a static parameterless
			// method, and the unboxing cast throws unless it returns an int.
			result = (int)method.Invoke(null, null);
		}
		return result;
	}

	/// <summary>
	/// Calculates a linear regression line for the current X- or Y-dimension.
	/// </summary>
	/// <param name="points">In this array, currently existing and valid drawing points are stored.</param>
	/// <param name="axis">Indicates X or Y.</param>
	/// <param name="slope">Slope.</param>
	/// <param name="offset">Offset.</param>
	/// <returns>True for success.</returns>
	public static bool FitLinearRegression(AxisMapper.AxisScalar[] points, AxisMapper.AxisFlags axis, out double slope, out double offset)
	{
		// Outputs stay NaN whenever the method returns false.
		slope = double.NaN;
		offset = double.NaN;
		int count = points.Length;
		double sumIndependent = 0; double sumDependent = 0; double sumProducts = 0; double sumSquares = 0;
		int index;
		for (index = 0; index < count; index++)
		{
			double independent, dependent;
			switch (axis)
			{
				case AxisMapper.AxisFlags.X: independent = points[index].X; dependent = points[index].Y; break;
				case AxisMapper.AxisFlags.Y: independent = points[index].Y; dependent = points[index].X; break;
				// An axis other than X or Y fails at the first point; with an empty array the loop
				// never runs and the zero denominator returns false instead.
				default: return false;
			}
			sumIndependent += independent; sumDependent += dependent; sumProducts += independent * dependent; sumSquares += independent * independent;
		}
		// Standard least-squares denominator n·Σx² − (Σx)²; it is zero when there are no points or
		// all independent values are equal, which makes the line undefined.
		double denominator = count * sumSquares - sumIndependent * sumIndependent;
		if (denominator != 0)
		{
			slope = (count * sumProducts - sumIndependent * sumDependent) / denominator;
			// Rounds to three decimals, e.g. 1.23456 becomes floor(1234.56 + 0.5) / 1000 = 1.235.
			slope = Math.Floor(1000 * slope + 0.5) / 1000;
			// Intercept from (Σy·Σx² − Σx·Σxy) / denominator, rounded the same way as the slope.
			offset = (sumDependent * sumSquares - sumIndependent * sumProducts) / denominator;
			offset = Math.Floor(1000 * offset + 0.5) / 1000;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Calculates a regression according to the method of least squares.
	/// Uses Gaussian elimination, see https://en.wikibooks.org/wiki/Algorithm_Implementation/Linear_Algebra/Gauss-Jordan_elimination#C/C.2B.2B
	/// </summary>
	/// <param name="sourcePoints">Source points; their third component is set to 1.</param>
	/// <param name="targetPoints">Target points assigned to the source points.</param>
	/// <param name="result">Calculation results as matrix for construction of the regression curve.</param>
	/// <returns>True for success.</returns>
	public static bool FitPolynomial(AxisMapper.AxisScalar[] sourcePoints, AxisMapper.AxisScalar[] targetPoints, out double[,] result)
	{
		result = null;
		AxisMapper.AxisScalar[] sources = sourcePoints;
		AxisMapper.AxisScalar[] targets = targetPoints;
		// Needs one target per source and at least one pair; the solve still fails later if the
		// points do not span a plane.
		if ((sources.Length != targets.Length) || (sources.Length < 1))
		{
			return false;
		}
		// Two coordinates plus a constant third component of 1 give a three-row system for an
		// affine fit with two output columns.
		int dimension = 2;
		double[,] rightSide = new double[dimension + 1, dimension];
		int column, row, index;
		for (column = 0; column < dimension; column++)
		{
			for (row = 0; row < dimension + 1; row++)
			{
				for (index = 0; index < sources.Length; index++)
				{
					AxisMapper.AxisScalar source = sources[index];
					// Forcing component 2 to 1 makes that row of the right side sum the targets,
					// which yields the constant terms.
					source.SetComponent(2, 1);
					// rightSide[row, column] accumulates Σ source[row] · target[column] over all
					// point pairs.
					rightSide[row, column] += source.GetComponent(row) * targets[index].GetComponent(column);
				}
			}
		}
		double[,] normal = new double[dimension + 1, dimension + 1];
		int pointIndex; AxisMapper.AxisScalar point, extended;
		for (pointIndex = 0; pointIndex < sources.Length; pointIndex++)
		{
			point = sources[pointIndex];
			extended = point;
			extended.SetComponent(2, 1);
			int rowIndex, columnIndex;
			for (rowIndex = 0; rowIndex < dimension + 1; rowIndex++)
			{
				for (columnIndex = 0; columnIndex < dimension + 1; columnIndex++)
				{
					// Builds the 3×3 normal matrix Σ s·sᵀ from the extended points; it is
					// symmetric.
					normal[rowIndex, columnIndex] += extended.GetComponent(rowIndex) * extended.GetComponent(columnIndex);
				}
			}
		}
		int normalColumns = normal.GetUpperBound(1) + 1;
		int rightColumns = rightSide.GetUpperBound(1) + 1;
		// Augmented matrix of 3 rows and 3 + 2 columns: the normal matrix on the left, the
		// right-side sums on the right.
		result = new double[dimension + 1, normalColumns + rightColumns];
		for (int resultRow = 0; resultRow < dimension + 1; resultRow++)
		{
			for (int normalColumn = 0; normalColumn < normalColumns; normalColumn++)
			{
				result[resultRow, normalColumn] = normal[resultRow, normalColumn];
			}
			for (int rightColumn = 0; rightColumn < rightColumns; rightColumn++)
			{
				result[resultRow, rightColumn + normalColumns] = rightSide[resultRow, rightColumn];
			}
		}
		// When this fails, result still holds the partly reduced matrix, not null. On success the
		// left 3×3 block becomes the identity and columns 3 and 4 hold the coefficients for each
		// target component.
		if (!SolveGaussJordan(result))
		{
			return false;
		}
		return true;
	}

	private static bool SolveGaussJordan(double[,] matrix)
	{
		// Pivots with magnitude at or below 1e-10 count as singular.
		double epsilon = 1 / Math.Pow(10, 10);
		int rows = matrix.GetUpperBound(0) - matrix.GetLowerBound(0) + 1;
		int columns = matrix.GetUpperBound(1) - matrix.GetLowerBound(1) + 1;
		for (int pivot = 0; pivot < rows; pivot++)
		{
			// Partial pivoting: picks the row with the largest absolute value in the pivot column
			// among the remaining rows, to limit rounding error.
			int maxRow = pivot;
			for (int candidate = pivot + 1; candidate < rows; candidate++)
			{
				if (Math.Abs(matrix[candidate, pivot]) > Math.Abs(matrix[maxRow, pivot]))
				{
					maxRow = candidate;
				}
			}
			for (int swapColumn = 0; swapColumn < columns; swapColumn++)
			{
				double temp = matrix[pivot, swapColumn];
				matrix[pivot, swapColumn] = matrix[maxRow, swapColumn];
				matrix[maxRow, swapColumn] = temp;
			}
			if (Math.Abs(matrix[pivot, pivot]) <= epsilon)
			{
				return false;
			}
			// Forward elimination zeroes the entries below the pivot; it starts at the pivot
			// column because the columns to its left are already zero in these rows.
			for (int lowerRow = pivot + 1; lowerRow < rows; lowerRow++)
			{
				double factor = matrix[lowerRow, pivot] / matrix[pivot, pivot];
				for (int eliminateColumn = pivot; eliminateColumn < columns; eliminateColumn++)
				{
					matrix[lowerRow, eliminateColumn] -= matrix[pivot, eliminateColumn] * factor;
				}
			}
		}
		// Back substitution runs from the last row upward, clearing the entries above each
		// diagonal element.
		for (int backRow = rows - 1; backRow > -1; backRow--)
		{
			double diagonal = matrix[backRow, backRow];
			for (int upperRow = 0; upperRow < backRow; upperRow++)
			{
				// Walks columns from right to left so that matrix[upperRow, backRow], which is
				// used as the multiplier, is read before this same loop zeroes it in the final
				// step.
				for (int backColumn = columns - 1; backColumn > backRow - 1; backColumn--)
				{
					matrix[upperRow, backColumn] -= matrix[backRow, backColumn] * matrix[upperRow, backRow] / diagonal;
				}
			}
			int resultColumn;
			// Scales the row so its diagonal becomes 1, then divides the augmented columns (index
			// rows and up) by the same saved diagonal.
			matrix[backRow, backRow] /= diagonal;
			for (resultColumn = rows; resultColumn < columns; resultColumn++)
			{
				matrix[backRow, resultColumn] /= diagonal;
			}
		}
		return true;
	}
}

/// <summary>
/// Releases the handle through btf.FreeHandle at most once, then marks it invalid so a second release does
/// nothing.
/// </summary>
internal sealed class NativeHandle2 : UsbSafeHandle
{
	/// <summary>
	/// Always reports success, including when the handle was already invalid and nothing was freed.
	/// </summary>
	protected override bool ReleaseHandle()
	{
		if (!IsInvalid)
		{
			btf.FreeHandle(handle);
			SetHandleAsInvalid();
		}
		return true;
	}
}

[StructLayout(LayoutKind.Sequential)]
internal sealed class UnmanagedRecord
{
	/// <summary>
	/// Header size comes from PixelFormatInfo's marshalled layout, not from this class, and it also
	/// marks where the data area begins.
	/// </summary>
	public static int Size = Marshal.SizeOf(typeof(PixelFormatInfo));
	/// <summary>
	/// Each offset is looked up once, by a field name from StringTable, in PixelFormatInfo's
	/// marshalled layout.
	/// </summary>
	private static readonly int firstByteOffset = Marshal.OffsetOf(typeof(PixelFormatInfo), StringTable.Get(1491541336)).ToInt32();
	private static readonly int secondByteOffset = Marshal.OffsetOf(typeof(PixelFormatInfo), StringTable.Get(1491541325)).ToInt32();
	private static readonly int firstShortOffset = Marshal.OffsetOf(typeof(PixelFormatInfo), StringTable.Get(1491541362)).ToInt32();
	private static readonly int secondShortOffset = Marshal.OffsetOf(typeof(PixelFormatInfo), StringTable.Get(1491541351)).ToInt32();
	private static readonly int thirdShortOffset = Marshal.OffsetOf(typeof(PixelFormatInfo), StringTable.Get(1491541356)).ToInt32();
	private static readonly int dataOffset = Size;
	private IntPtr pointer;

	public UnmanagedRecord(IntPtr memory) { pointer = memory; }

	public byte ReadFirstByte() { return Marshal.ReadByte(pointer, firstByteOffset); }

	public void WriteFirstByte(byte value) { Marshal.WriteByte(pointer, firstByteOffset, value); }

	public byte ReadSecondByte() { return Marshal.ReadByte(pointer, secondByteOffset); }

	public void WriteSecondByte(byte value) { Marshal.WriteByte(pointer, secondByteOffset, value); }

	/// <summary>
	/// Every short goes through UsbRecordHelpers.SwapIfBigEndian in both directions, so the stored representation differs
	/// from the value passed in.
	/// </summary>
	public short ReadFirstShort() { return UsbRecordHelpers.SwapIfBigEndian(Marshal.ReadInt16(pointer, firstShortOffset)); }

	/// <summary>
	/// The written value is passed through the same helper as the reads, so a write followed by a
	/// read returns the original value.
	/// </summary>
	public void WriteFirstShort(short value) { Marshal.WriteInt16(pointer, firstShortOffset, UsbRecordHelpers.SwapIfBigEndian(value)); }

	public short ReadSecondShort() { return UsbRecordHelpers.SwapIfBigEndian(Marshal.ReadInt16(pointer, secondShortOffset)); }

	public void WriteSecondShort(short value) { Marshal.WriteInt16(pointer, secondShortOffset, UsbRecordHelpers.SwapIfBigEndian(value)); }

	public short ReadThirdShort() { return UsbRecordHelpers.SwapIfBigEndian(Marshal.ReadInt16(pointer, thirdShortOffset)); }

	public void WriteThirdShort(short value) { Marshal.WriteInt16(pointer, thirdShortOffset, UsbRecordHelpers.SwapIfBigEndian(value)); }

	/// <summary>
	/// The data area starts Size bytes after the record's base address.
	/// </summary>
	public IntPtr DataPointer() { return new IntPtr(pointer.ToInt64() + dataOffset); }

	public void WriteObjectBytes(object value, int offset, int count)
	{
		// Copies count bytes from offset within the pinned object into a managed buffer before
		// unpinning, so the object's address is only used while it is pinned.
		PinnedObject pinned = new PinnedObject(value);
		byte[] buffer = new byte[count];
		Marshal.Copy(IntPtr.Add(pinned.GetAddress(), offset), buffer, 0, count);
		pinned.Dispose();
		// Writes into the data area; the caller must keep count within the space allocated after
		// the header.
		Marshal.Copy(buffer, 0, DataPointer(), count);
	}

	public byte[] ReadDataBytes(int count)
	{
		// A count of 0 returns an empty array without reading memory.
		byte[] buffer = new byte[count];
		Marshal.Copy(DataPointer(), buffer, 0, buffer.Length);
		return buffer;
	}
}

internal sealed class AllocatedRecordHandle : UsbSafeHandle
{
	private UnmanagedRecord record;

	public AllocatedRecordHandle(byte firstByte, byte secondByte, short firstShort, short secondShort, short dataLength) : base(IntPtr.Zero, true)
	{
		// Casting to ushort turns a negative length into a large positive one, e.g. -1 becomes
		// 65535.
		ushort length = (ushort)dataLength;
		int size;
		if (length > 0)
		{
			// Pads the data area, e.g. length 10 with 8-byte pointers adds 6 to give 16; an exact
			// multiple such as 16 still adds a full 8.
			size = UnmanagedRecord.Size + length + (IntPtr.Size - length % IntPtr.Size);
		}
		else
		{
			size = UnmanagedRecord.Size;
		}
		IntPtr memory = Marshal.AllocHGlobal(size);
		if (memory == IntPtr.Zero)
		{
			throw new OutOfMemoryException(string.Format(StringTable.Get(1491540625), size));
		}
		// The handle is set before the header writes, so the block is owned by this handle and
		// freed on release even if a write fails.
		SetHandle(memory);
		record = new UnmanagedRecord(memory);
		record.WriteFirstByte(firstByte);
		record.WriteSecondByte(secondByte);
		record.WriteFirstShort(firstShort);
		record.WriteSecondShort(secondShort);
		// The unpadded length goes into the third short; casting back to short keeps the original
		// bit pattern.
		record.WriteThirdShort((short)length);
	}

	/// <summary>
	/// The view shares the handle's memory and becomes unusable once the handle is released.
	/// </summary>
	public UnmanagedRecord GetHeaderView() { return record; }

	protected override bool ReleaseHandle()
	{
		if (!IsInvalid)
		{
			// Frees the AllocHGlobal block from the constructor and then marks the handle invalid,
			// so the memory is freed only once.
			Marshal.FreeHGlobal(handle);
			SetHandleAsInvalid();
		}
		return true;
	}
}

[StructLayout(LayoutKind.Sequential)]
internal sealed class PacketHeader
{
	/// <summary>
	/// Marshalled size of this sequential layout, which depends on the field order below.
	/// </summary>
	public static readonly int RecordSize = Marshal.SizeOf(typeof(PacketHeader));
	public byte Flags;
	public ModeKind Kind;
	public readonly short Width;
	public readonly UsbDeviceClass Source;
	public readonly byte Mode;
	public readonly byte Level;
	public readonly byte Phase;
	public readonly short Height;
	public readonly short Depth;
	public readonly short Stride;
	public readonly byte Channel;
	public readonly byte Bank;
	public readonly byte Slot;
	public readonly byte Cycle;

	public override string ToString()
	{
		// Width, height and depth are each prefixed with the same StringTable text and formatted
		// with a StringTable format string.
		short width = this.Width; short height = this.Height; short depth = this.Depth;
		object[] values = new object[]
		{
			this.Flags, this.Kind, StringTable.Get(1491538056) + width.ToString(StringTable.Get(1491442932)),
			this.Source, Mode, Level, Phase, StringTable.Get(1491538056) + height.ToString(StringTable.Get(1491442932)), StringTable.Get(1491538056) + depth.ToString(StringTable.Get(1491442932)),
			this.Stride, this.Channel, this.Bank, this.Slot, this.Cycle
		};
		// Both arrays have fourteen entries in matching order, so each label shares its index with
		// the value it describes; changing one array means changing the other.
		string[] labels = new string[]
		{
			StringTable.Get(1491425825),
			StringTable.Get(1491540929),
			StringTable.Get(1491540988), StringTable.Get(1491453618), StringTable.Get(1491540975), StringTable.Get(1491540752),
			StringTable.Get(1491540737), StringTable.Get(1491540796), StringTable.Get(1491540781), StringTable.Get(1491540829),
			StringTable.Get(1491540813), StringTable.Get(1491540847), StringTable.Get(1491540102), StringTable.Get(1491540158)
		};
		return UsbRecordHelpers.FormatFields(string.Empty, labels, StringTable.Get(1491414828), values, StringTable.Get(1491444213));
	}
}
