/*
 * Forwards managed calls to the delegates held in DelegateTable, with one static wrapper per
 * argument shape and no logic beyond pinning and casting. Scalar, handle and pointer wrappers pass
 * their arguments straight through. The PinAndRelay wrappers turn a managed ref, struct or array
 * into an address, with either a fixed block or a pinned GCHandle, and keep it pinned only while
 * the delegate call runs. Most wrappers come in families that share one delegate and differ only
 * in how the caller supplies memory: a ref to pin, an array to pin, a pointer the caller already
 * holds, or a raw IntPtr.
 */
using System;
using System.Runtime.InteropServices;

internal sealed partial class NativeBindings : ComponentBase
{
    /// <summary>
    /// Pointer parameters are not CLS-compliant, so the member is marked to warn other CLS
    /// languages. The float pointer is handed on unchanged, and no element count goes with it.
    /// </summary>
    [CLSCompliant(false)]
    public static unsafe void RelayObjectPairFloatPointer(ContextHandle first, ContextHandle second, float* values)
    {
        DelegateTable.ObjectPairFloatPointerProc.Invoke(first, second, values);
    }

    public static void RelayObjectFloat(ContextHandle handle, float value)
    {
        DelegateTable.ObjectFloatProc.Invoke(handle, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectFloatPointer(ContextHandle handle, float* values)
    {
        DelegateTable.ObjectFloatPointerProc.Invoke(handle, values);
    }

    public static void RelayObjectInt(ContextHandle handle, int value)
    {
        DelegateTable.ObjectIntProc.Invoke(handle, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectIntPointer(ContextHandle handle, int* values)
    {
        DelegateTable.ObjectIntPointerProc.Invoke(handle, values);
    }

    public static void RelayObjectPairInt(ContextHandle first, ContextHandle second, int value)
    {
        DelegateTable.ObjectPairIntProc.Invoke(first, second, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectPairIntPointer(ContextHandle first, ContextHandle second, int* values)
    {
        // Routes through HandlePairOutIntProc. The int pointer is passed unchanged, so anything
        // the delegate writes through it lands in the caller's memory.
        DelegateTable.HandlePairOutIntProc.Invoke(first, second, values);
    }

    public static void RelayFloat(float value)
    {
        DelegateTable.FloatProc.Invoke(value);
    }

    public static void RelayInt(int value)
    {
        DelegateTable.Int32ValueProc.Invoke(value);
    }

    public static void RelayVoid()
    {
        DelegateTable.ParameterlessProc.Invoke();
    }

    /// <summary>
    /// Lets a caller pass a single float by ref to the same FloatPointerProc that RelayFloatPointer
    /// uses, without writing unsafe code itself.
    /// </summary>
    public static unsafe void PinAndRelayFloat(ref float value)
    {
        // fixed stops the garbage collector from moving the caller's variable while the delegate
        // runs. The pointer is valid only inside this block, and writes through it go straight
        // into the caller's variable, so no copy-back is needed.
        fixed (float* pointer = &value)
        {
            DelegateTable.FloatPointerProc.Invoke(pointer);
        }
    }

    /// <summary>
    /// Shares FloatPointerProc with PinAndRelayFloat. Use this form when the caller already holds a
    /// pointer, such as a stackalloc buffer or an array inside its own fixed block.
    /// </summary>
    [CLSCompliant(false)]
    public static unsafe void RelayFloatPointer(float* values)
    {
        DelegateTable.FloatPointerProc.Invoke(values);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayIntPointer(int* values)
    {
        DelegateTable.Int32PointerProc.Invoke(values);
    }

    /// <summary>
    /// Int counterpart of PinAndRelayFloat: it pins the caller's int for the length of one
    /// Int32PointerProc call and shares that delegate with RelayIntPointer.
    /// </summary>
    public static unsafe void PinAndRelayInt(ref int value)
    {
        fixed (int* pointer = &value)
        {
            DelegateTable.Int32PointerProc.Invoke(pointer);
        }
    }

    public static void RelayObject(ContextHandle handle)
    {
        DelegateTable.HandleOnlyValueProc.Invoke(handle);
    }

    public static void RelayObjectPairFloat(ContextHandle first, ContextHandle second, float value)
    {
        DelegateTable.HandlePairSingleValueProc.Invoke(first, second, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayPairFloatPointer(ContextHandle first, ContextHandle second, float* values)
    {
        DelegateTable.HandlePairSinglePointerValueProc.Invoke(first, second, values);
    }

    public static void RelayObjectPairIntCount(ContextHandle first, ContextHandle second, int value)
    {
        DelegateTable.HandlePairInt32ResultProc.Invoke(first, second, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectPairIntPointerCount(ContextHandle first, ContextHandle second, int* values)
    {
        DelegateTable.HandlePairInt32OutParamProc.Invoke(first, second, values);
    }

    public static void RelayObjectAlt(ContextHandle handle)
    {
        DelegateTable.HandleCallbackProc.Invoke(handle);
    }

    public static void RelayObjectFourFloat(ContextHandle handle, float x, float y, float z, float w)
    {
        DelegateTable.HandleQuadSingleProc.Invoke(handle, x, y, z, w);
    }

    public static void RelayObjectFourInt(ContextHandle handle, int x, int y, int z, int w)
    {
        DelegateTable.HandleQuadInt32Proc.Invoke(handle, x, y, z, w);
    }

    /// <summary>
    /// Same pinning as PinAndRelayFloat, but through FloatPointerCallbackProc, the delegate that
    /// RelayFloatPointerAlt also uses.
    /// </summary>
    public static unsafe void PinAndRelayFloatAlt(ref float value)
    {
        fixed (float* pointer = &value)
        {
            DelegateTable.FloatPointerCallbackProc.Invoke(pointer);
        }
    }

    [CLSCompliant(false)]
    public static unsafe void RelayFloatPointerAlt(float* values)
    {
        DelegateTable.FloatPointerCallbackProc.Invoke(values);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayIntPointerAlt(int* values)
    {
        DelegateTable.Int32PointerNotifyProc.Invoke(values);
    }

    /// <summary>
    /// Pins the caller's int around one Int32PointerNotifyProc call, which RelayIntPointerAlt also
    /// uses.
    /// </summary>
    public static unsafe void PinAndRelayIntAlt(ref int value)
    {
        fixed (int* pointer = &value)
        {
            DelegateTable.Int32PointerNotifyProc.Invoke(pointer);
        }
    }

    public static void RelayThreeFloat(float x, float y, float z)
    {
        DelegateTable.SingleTripleCallbackProc.Invoke(x, y, z);
    }

    public static void RelayThreeInt(int x, int y, int z)
    {
        DelegateTable.Int32TripleCallbackProc.Invoke(x, y, z);
    }

    /// <summary>
    /// The ref struct is copied into a pinned box, the box's address goes to ObjectIntNativeProc,
    /// and the box is then copied back into the caller's ref.
    /// </summary>
    public static void PinAndRelayStruct<T2>(ContextHandle handle, int parameter, [In] [Out] ref T2 data) where T2 : struct
    {
        // Passing a struct to GCHandle.Alloc boxes a copy, so the pinned address points at that
        // box, not at the caller's variable. A struct that holds reference fields cannot be
        // pinned, and Alloc throws ArgumentException before the delegate is ever called.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.ObjectIntNativeProc.Invoke(handle, parameter, pinned.AddrOfPinnedObject());
            // Unboxes the copy, which the delegate may have changed, back into the caller's ref;
            // without this line anything the delegate wrote would be lost. It runs only if Invoke
            // returns normally, so an exception leaves data unchanged.
            data = (T2)pinned.Target;
        }
        finally
        {
            // Runs even when Invoke throws. A pinned handle that is never freed keeps its object
            // alive and fixed in place.
            pinned.Free();
        }
    }

    public static void PinAndRelayArray3D<T2>(ContextHandle handle, int parameter, [In] [Out] T2[,,] data) where T2 : struct
    {
        // An array is a reference type, so the caller's array itself is pinned, not a copy, and
        // AddrOfPinnedObject gives the address of element [0,0,0]. The delegate reads and writes
        // the caller's array directly, which is why no copy-back follows. Rectangular arrays are
        // stored row-major, so in a T2[2,3,4] element [1,2,3] sits 1*12 + 2*4 + 3 = 23 elements
        // from the start.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.ObjectIntNativeProc.Invoke(handle, parameter, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArray2D<T2>(ContextHandle handle, int parameter, [In] [Out] T2[,] data) where T2 : struct
    {
        // Pins the caller's array in place, as in the 3D version. In a T2[2,3], element [1,2] is
        // 1*3 + 2 = 5 elements past the start.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.ObjectIntNativeProc.Invoke(handle, parameter, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArray<T2>(ContextHandle handle, int parameter, [In] [Out] T2[] data) where T2 : struct
    {
        // Pins the one-dimensional array in place. Only its address goes to the delegate; its
        // length is not passed along.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.ObjectIntNativeProc.Invoke(handle, parameter, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    /// <summary>
    /// Raw-address form of the PinAndRelay wrappers above: the caller supplies memory it has
    /// already pinned or allocated, and that memory must stay valid until Invoke returns.
    /// </summary>
    public static void RelayObjectIntNative(ContextHandle handle, int parameter, IntPtr data)
    {
        DelegateTable.ObjectIntNativeProc.Invoke(handle, parameter, data);
    }

    public static void RelaySixFloat(float a, float b, float c, float d, float e, float f)
    {
        DelegateTable.FloatX6Proc.Invoke(a, b, c, d, e, f);
    }

    public static void RelaySixInt(int a, int b, int c, int d, int e, int f)
    {
        DelegateTable.IntX6Proc.Invoke(a, b, c, d, e, f);
    }

    public static void RelayObjectIntTwo(ContextHandle handle, int value)
    {
        DelegateTable.ObjectIntAltProc.Invoke(handle, value);
    }

    public static void RelayObjectFloatTwo(ContextHandle handle, float value)
    {
        DelegateTable.ObjectFloatCallbackProc.Invoke(handle, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectFloatPointerTwo(ContextHandle handle, float* values)
    {
        DelegateTable.ObjectFloatPointerCallbackProc.Invoke(handle, values);
    }

    public static void RelayObjectIntThree(ContextHandle handle, int value)
    {
        DelegateTable.ObjectIntCallbackProc.Invoke(handle, value);
    }

    [CLSCompliant(false)]
    public static unsafe void RelayObjectIntPointerTwo(ContextHandle handle, int* values)
    {
        DelegateTable.ObjectIntPointerCallbackProc.Invoke(handle, values);
    }

    public static void RelayFloatTwo(float value)
    {
        DelegateTable.FloatCallbackProc.Invoke(value);
    }

    public static void RelayIntTwo(int value)
    {
        DelegateTable.IntCallbackProc.Invoke(value);
    }

    public static void RelayFloatPair(float first, float second)
    {
        DelegateTable.FloatPairProc.Invoke(first, second);
    }

    public static void RelayIntPair(int first, int second)
    {
        DelegateTable.IntPairProc.Invoke(first, second);
    }

    public static void RelayVoidTwo()
    {
        DelegateTable.ParameterlessProcTwo.Invoke();
    }

    public static void RelayVoidThree()
    {
        DelegateTable.ParameterlessProcThree.Invoke();
    }

    /// <summary>
    /// Same box, pin, call, unbox pattern as PinAndRelayStruct, with four ints and two handles
    /// placed ahead of the address in the order IntX4HandleX2PointerProc takes them.
    /// </summary>
    public static void PinAndRelayStructSix<T6>(int a, int b, int c, int d, ContextHandle first, ContextHandle second, [In] [Out] ref T6 data) where T6 : struct
    {
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntX4HandleX2PointerProc.Invoke(a, b, c, d, first, second, pinned.AddrOfPinnedObject());
            // Copies the boxed struct back into the caller's ref so that the delegate's writes
            // reach the caller.
            data = (T6)pinned.Target;
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArray3DSix<T6>(int a, int b, int c, int d, ContextHandle first, ContextHandle second, [In] [Out] T6[,,] data) where T6 : struct
    {
        // Pins the caller's 3D array in place; the delegate works on the caller's elements
        // directly, so nothing is copied back.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntX4HandleX2PointerProc.Invoke(a, b, c, d, first, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArray2DSix<T6>(int a, int b, int c, int d, ContextHandle first, ContextHandle second, [In] [Out] T6[,] data) where T6 : struct
    {
        // Pins the caller's 2D array in place, in row-major order, for one
        // IntX4HandleX2PointerProc call.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntX4HandleX2PointerProc.Invoke(a, b, c, d, first, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArraySix<T6>(int a, int b, int c, int d, ContextHandle first, ContextHandle second, [In] [Out] T6[] data) where T6 : struct
    {
        // Pins the caller's array in place; unlike the struct form, nothing is boxed or copied
        // back.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntX4HandleX2PointerProc.Invoke(a, b, c, d, first, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    /// <summary>
    /// Raw-address form for IntX4HandleX2PointerProc; the caller keeps the memory valid for the
    /// length of the call.
    /// </summary>
    public static void RelayIntSixNative(int a, int b, int c, int d, ContextHandle first, ContextHandle second, IntPtr data)
    {
        DelegateTable.IntX4HandleX2PointerProc.Invoke(a, b, c, d, first, second, data);
    }

    public static void RelayFourFloat(float x, float y, float z, float w)
    {
        DelegateTable.FourFloatProc.Invoke(x, y, z, w);
    }

    public static void RelayFourInt(int x, int y, int z, int w)
    {
        DelegateTable.FourIntProc.Invoke(x, y, z, w);
    }

    public static void RelayFloatBool(float value, bool flag)
    {
        DelegateTable.FloatBoolProc.Invoke(value, flag);
    }

    public static void RelayIntBool(int value, bool flag)
    {
        DelegateTable.IntBoolProc.Invoke(value, flag);
    }

    public static void RelayThreeFloatTwo(float x, float y, float z)
    {
        DelegateTable.FloatX3Proc.Invoke(x, y, z);
    }

    public static void RelayThreeIntTwo(int x, int y, int z)
    {
        DelegateTable.IntX3Proc.Invoke(x, y, z);
    }

    public static void RelayFourIntTwo(int x, int y, int z, int w)
    {
        DelegateTable.FourIntCallbackProc.Invoke(x, y, z, w);
    }

    public static void RelayObjectThree(ContextHandle handle)
    {
        DelegateTable.ObjectCallbackAltProc.Invoke(handle);
    }

    /// <summary>
    /// Reinterprets the second int as uint for ObjectIntUIntProc. In the default unchecked context,
    /// -1 arrives as 4294967295, and non-negative values pass through unchanged. RelayObjectIntUInt
    /// is the overload that takes the uint directly.
    /// </summary>
    public static void RelayObjectIntPair(ContextHandle handle, int first, int second)
    {
        DelegateTable.ObjectIntUIntProc.Invoke(handle, first, (uint)second);
    }

    /// <summary>
    /// Takes uint, which is not CLS-compliant, so this overload carries the attribute and
    /// RelayObjectIntPair offers the int form.
    /// </summary>
    [CLSCompliant(false)]
    public static void RelayObjectIntUInt(ContextHandle handle, int first, uint second)
    {
        DelegateTable.ObjectIntUIntProc.Invoke(handle, first, second);
    }

    /// <summary>
    /// Reinterprets the int as uint for UIntProc, so in the default unchecked context -2 arrives as
    /// 4294967294. RelayUIntPair passes a uint straight through to the same delegate.
    /// </summary>
    public static void RelayIntThree(int value)
    {
        DelegateTable.UIntProc.Invoke((uint)value);
    }

    [CLSCompliant(false)]
    public static void RelayUIntPair(uint value)
    {
        DelegateTable.UIntProc.Invoke(value);
    }

    public static void RelayThreeObjects(ContextHandle first, ContextHandle second, ContextHandle third)
    {
        DelegateTable.HandleX3Proc.Invoke(first, second, third);
    }

    /// <summary>
    /// Same box, pin, call, unbox pattern as PinAndRelayStruct, with the arguments in the order
    /// int, handle, int, address that IntObjectIntNativeProc expects.
    /// </summary>
    public static void PinAndRelayStructThree<T3>(int first, ContextHandle handle, int second, [In] [Out] ref T3 data) where T3 : struct
    {
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntObjectIntNativeProc.Invoke(first, handle, second, pinned.AddrOfPinnedObject());
            // Unboxes the struct, which may have changed, into the caller's ref; this is skipped
            // if Invoke throws.
            data = (T3)pinned.Target;
        }
        finally
        {
            // Unpins the handle even if the delegate throws.
            pinned.Free();
        }
    }

    public static void PinAndRelayArray3DThree<T3>(int first, ContextHandle handle, int second, [In] [Out] T3[,,] data) where T3 : struct
    {
        // Pins the caller's 3D array in place, so the delegate's writes land in it directly.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntObjectIntNativeProc.Invoke(first, handle, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArray2DThree<T3>(int first, ContextHandle handle, int second, [In] [Out] T3[,] data) where T3 : struct
    {
        // Pins the caller's 2D array in place; elements follow in row-major order from the address
        // passed.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntObjectIntNativeProc.Invoke(first, handle, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    public static void PinAndRelayArrayThree<T3>(int first, ContextHandle handle, int second, [In] [Out] T3[] data) where T3 : struct
    {
        // Pins the caller's array in place for one IntObjectIntNativeProc call.
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        try
        {
            DelegateTable.IntObjectIntNativeProc.Invoke(first, handle, second, pinned.AddrOfPinnedObject());
        }
        finally
        {
            pinned.Free();
        }
    }

    /// <summary>
    /// Raw-address form of the three PinAndRelay...Three wrappers; the caller keeps the memory
    /// valid until Invoke returns.
    /// </summary>
    public static void RelayIntObjectIntNative(int first, ContextHandle handle, int second, IntPtr data)
    {
        DelegateTable.IntObjectIntNativeProc.Invoke(first, handle, second, data);
    }

    /// <summary>
    /// Uses ObjectPairFloatProcB, a different delegate from the one RelayObjectPairFloat uses,
    /// although the argument shape is the same.
    /// </summary>
    public static void RelayObjectPairFloatThree(ContextHandle first, ContextHandle second, float value)
    {
        DelegateTable.ObjectPairFloatProcB.Invoke(first, second, value);
    }

    /// <summary>
    /// Passes the float pointer to ObjectPairFloatPointerProcB unchanged, with no element count, as
    /// RelayObjectPairFloatPointer does for its own delegate.
    /// </summary>
    [CLSCompliant(false)]
    public static unsafe void RelayObjectPairFloatPointerThree(ContextHandle first, ContextHandle second, float* values)
    {
        DelegateTable.ObjectPairFloatPointerProcB.Invoke(first, second, values);
    }
}
