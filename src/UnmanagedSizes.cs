/// <summary>
/// Exposes TypeSizeCache checks through generic methods whose argument only fixes the element type
/// T by inference; the value itself is never read, so null arrays work. The SizeOf methods throw
/// ArgumentException when T is not blittable and otherwise return the size of one T, not of the
/// whole array: SizeOfArray on an int array of ten elements returns 4.
/// </summary>
internal static class UnmanagedSizes {
    public static bool IsUnmanaged<T>(T value) {
        return TypeSizeCache<T>.IsUnmanagedType();
    }

    public static bool IsUnmanagedArray<T>(T[] value) {
        return TypeSizeCache<T>.IsUnmanagedType();
    }

    public static bool IsUnmanaged2DArray<T>(T[,] value) {
        return TypeSizeCache<T>.IsUnmanagedType();
    }

    public static bool IsUnmanaged3DArray<T>(T[,,] value) {
        return TypeSizeCache<T>.IsUnmanagedType();
    }

    /// <summary>
    /// For a jagged array, T is the element type of the inner arrays.
    /// </summary>
    [System.CLSCompliant(false)]
    public static bool IsUnmanagedJaggedArray<T>(T[][] value) {
        return TypeSizeCache<T>.IsUnmanagedType();
    }

    public static int SizeOf<T>(T value) {
        if (!IsUnmanaged<T>(value)) {
            throw new System.ArgumentException(StringTable.Get(1491413322));
        }
        return TypeSizeCache<T>.Size();
    }

    public static int SizeOfArray<T>(T[] value) {
        if (!IsUnmanagedArray<T>(value)) {
            throw new System.ArgumentException(StringTable.Get(1491413322));
        }
        return TypeSizeCache<T>.Size();
    }

    public static int SizeOf2DArray<T>(T[,] value) {
        if (!IsUnmanaged2DArray<T>(value)) {
            throw new System.ArgumentException(StringTable.Get(1491413322));
        }
        return TypeSizeCache<T>.Size();
    }

    public static int SizeOf3DArray<T>(T[,,] value) {
        if (!IsUnmanaged3DArray<T>(value)) {
            throw new System.ArgumentException(StringTable.Get(1491413322));
        }
        return TypeSizeCache<T>.Size();
    }
}
