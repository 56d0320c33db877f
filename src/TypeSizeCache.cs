/// <summary>
/// Caches, once per type argument, the marshaled size of T and answers whether T is blittable. The
/// static constructor sets the size from Marshal.SizeOf only for non-generic value types, leaving 0
/// for reference types, generic structs and types SizeOf rejects. IsBlittable ends by requiring a
/// nonzero size, so IsUnmanagedType is false for those non-primitive types.
/// </summary>
internal static class TypeSizeCache<T> {
    private static readonly System.Type type;
    private static readonly int size;

    static TypeSizeCache() {
        type = typeof(T);
        if (type.IsValueType) {
            if (!type.IsGenericType) {
                try {
                    size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
                } catch (System.ArgumentException) {
                    size = 0;
                }
            }
        }
    }

    public static int Size() {
        return size;
    }

    public static bool IsUnmanagedType() {
        return CheckUnmanaged(type);
    }

    public static bool CheckUnmanaged(System.Type checkedType) {
        return IsBlittable(checkedType);
    }

    /// <summary>
    /// Primitives pass at once and reference types fail. A struct passes only if every instance
    /// field, public or not, passes recursively, so a struct with a string field fails. The final
    /// test uses the cached size of T, not the size of the type being checked.
    /// </summary>
    private static bool IsBlittable(System.Type checkedType) {
        if (checkedType.IsPrimitive) {
            return true;
        }
        if (!checkedType.IsValueType) {
            return false;
        }
        System.Reflection.FieldInfo[] fields = checkedType.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        foreach (System.Reflection.FieldInfo field in fields) {
            if (!IsBlittable(field.FieldType)) {
                return false;
            }
        }
        return Size() != 0;
    }
}
