/*
 * These static methods pass their arguments to native entry points held as delegate fields on
 * DelegateTable. Each one copies the field into a local and invokes it, so a field that was never
 * set makes the call throw NullReferenceException. The generic overloads pin a managed struct or
 * array with GCHandle, pass the pinned address, and free the handle in a finally block. The
 * ref-struct overloads also copy the native writes back into the caller's variable. Three
 * delegates take a data pointer: IntervalStateProc, IntervalStateValueProc and IntHandleSizeProc,
 * each with one IntPtr overload and four pinning overloads.
 */
using System;
using System.Runtime.InteropServices;

internal sealed partial class NativeBindings : ComponentBase {
	/// <summary>
	/// Passes both handles and the int through unchanged. The Second, Third and Fourth variants
	/// follow the same shape, each bound to its own delegate field.
	/// </summary>
	public static void ForwardObjectsInt(ContextHandle first, ContextHandle second, int value) {
		DelegateTable.BinaryIntInvoker proc = DelegateTable.BinaryIntProc;
		proc.Invoke(first, second, value);
	}

	/// <summary>
	/// Pointer parameters are not CLS-compliant, so the attribute is needed on every int* and
	/// float* overload.
	/// </summary>
	[CLSCompliant(false)]
	public static unsafe void ForwardObjectsIntPointer(ContextHandle first, ContextHandle second, int* values) {
		DelegateTable.BinaryIntPointerInvoker proc = DelegateTable.BinaryIntPointerProc;
		proc.Invoke(first, second, values);
	}

	public static void ForwardObjectsIntSecond(ContextHandle first, ContextHandle second, int value) {
		DelegateTable.BinaryIntInvokerSecond proc = DelegateTable.BinaryIntProcSecond;
		proc.Invoke(first, second, value);
	}

	[CLSCompliant(false)]
	public static unsafe void ForwardObjectsIntPointerSecond(ContextHandle first, ContextHandle second, int* values) {
		DelegateTable.BinaryIntPointerInvokerSecond proc = DelegateTable.BinaryIntPointerProcSecond;
		proc.Invoke(first, second, values);
	}

	public static void PinStructRef<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] ref T8 data) where T8 : struct {
		// Casting to object boxes a copy of the struct, and the pin holds that box. Native code
		// therefore writes into the box, not into the caller's variable. Pinning throws
		// ArgumentException when T8 is not blittable, for example when it holds object references.
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
			// Unboxes the pinned copy back into data, so values written by native code reach the
			// caller. This only runs if the invoke returns normally.
			data = (T8)handle.Target;
		} finally {
			// Freeing in finally releases the pin even when the delegate throws. Without it, the
			// object would stay pinned for the rest of the process.
			handle.Free();
		}
	}

	/// <summary>
	/// Arrays are already reference types, so the cast does not copy. Native code writes straight
	/// into the caller's array, which is why no copy-back follows. The elements of a
	/// multidimensional array are laid out row-major, and the pinned address is element [0,0,0].
	/// For T8[2,3,4], element [1,2,3] sits 1*12 + 2*4 + 3 = 23 elements in.
	/// </summary>
	public static void PinCube<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[,,] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	/// <summary>
	/// For a two-dimensional array, element [r,c] of a T8[h,w] array sits r*w + c elements past the
	/// pinned address.
	/// </summary>
	public static void PinMatrix<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[,] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	public static void PinVector<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	/// <summary>
	/// The caller owns the memory behind data and must keep it valid and unmoved for the whole
	/// call; nothing is pinned here.
	/// </summary>
	public static void ForwardPointerSix(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, IntPtr data) {
		DelegateTable.HandleIntervalStateAction proc = DelegateTable.IntervalStateProc;
		proc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, data);
	}

	public static void ForwardObjectsFloat(ContextHandle first, ContextHandle second, float value) {
		DelegateTable.BinaryFloatInvoker proc = DelegateTable.BinaryFloatProc;
		proc.Invoke(first, second, value);
	}

	[CLSCompliant(false)]
	public static unsafe void ForwardObjectsFloatPointer(ContextHandle first, ContextHandle second, float* values) {
		DelegateTable.BinaryFloatPointerInvoker proc = DelegateTable.BinaryFloatPointerProc;
		proc.Invoke(first, second, values);
	}

	public static void ForwardObjectsIntThird(ContextHandle first, ContextHandle second, int value) {
		DelegateTable.BinaryIntInvokerThird proc = DelegateTable.BinaryIntProcThird;
		proc.Invoke(first, second, value);
	}

	[CLSCompliant(false)]
	public static unsafe void ForwardObjectsIntPointerThird(ContextHandle first, ContextHandle second, int* values) {
		DelegateTable.BinaryIntPointerInvokerThird proc = DelegateTable.BinaryIntPointerProcThird;
		proc.Invoke(first, second, values);
	}

	public static void ForwardObjectsIntFourth(ContextHandle first, ContextHandle second, int value) {
		DelegateTable.BinaryIntInvokerFourth proc = DelegateTable.BinaryIntProcFourth;
		proc.Invoke(first, second, value);
	}

	[CLSCompliant(false)]
	public static unsafe void ForwardObjectsIntPointerFourth(ContextHandle first, ContextHandle second, int* values) {
		DelegateTable.BinaryIntPointerInvokerFourth proc = DelegateTable.BinaryIntPointerProcFourth;
		proc.Invoke(first, second, values);
	}

	/// <summary>
	/// Same pin, invoke and copy-back sequence as PinStructRef, but it targets
	/// IntervalStateValueProc.
	/// </summary>
	public static void PinStructRefSecond<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] ref T8 data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateValueProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
			data = (T8)handle.Target;
		} finally {
			handle.Free();
		}
	}

	/// <summary>
	/// Same as PinCube but routed to IntervalStateValueProc; writes land directly in the caller's
	/// array.
	/// </summary>
	public static void PinCubeSecond<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[,,] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateValueProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	public static void PinMatrixSecond<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[,] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateValueProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	public static void PinVectorSecond<T8>(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, [In] [Out] T8[] data) where T8 : struct {
		GCHandle handle = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntervalStateValueProc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, handle.AddrOfPinnedObject());
		} finally {
			handle.Free();
		}
	}

	/// <summary>
	/// Raw-pointer form for IntervalStateValueProc; the caller is responsible for the lifetime of
	/// data.
	/// </summary>
	public static void ForwardPointerSixSecond(ContextHandle target, int level, int format, int width, int height, int border, ContextHandle pixelFormat, ContextHandle pixelType, IntPtr data) {
		DelegateTable.HandleIntervalStateValueAction proc = DelegateTable.IntervalStateValueProc;
		proc.Invoke(target, level, format, width, height, border, pixelFormat, pixelType, data);
	}

	/// <summary>
	/// Passes three floats by value to FloatTripleProc.
	/// </summary>
	public static void ForwardFloats(float first, float second, float third) {
		DelegateTable.FloatTripleInvoker proc = DelegateTable.FloatTripleProc;
		proc.Invoke(first, second, third);
	}

	public static void ForwardInts(int first, int second, int third) {
		DelegateTable.Int32TripleAction proc = DelegateTable.IntTripleProc;
		proc.Invoke(first, second, third);
	}

	/// <summary>
	/// size is passed through as given and is not computed from data, so the caller must supply a
	/// size that matches what data holds. The struct is boxed, pinned and copied back in the same
	/// way as PinStructRef.
	/// </summary>
	public static void PinStructRefWithInt<T3>(int first, ContextHandle handle, int size, [In] [Out] ref T3 data) where T3 : struct {
		GCHandle pin = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntHandleSizeProc.Invoke(first, handle, size, pin.AddrOfPinnedObject());
			data = (T3)pin.Target;
		} finally {
			pin.Free();
		}
	}

	/// <summary>
	/// The array is pinned in place, so writes made by IntHandleSizeProc appear in the caller's
	/// array without a copy.
	/// </summary>
	public static void PinCubeWithInt<T3>(int first, ContextHandle handle, int size, [In] [Out] T3[,,] data) where T3 : struct {
		GCHandle pin = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntHandleSizeProc.Invoke(first, handle, size, pin.AddrOfPinnedObject());
		} finally {
			pin.Free();
		}
	}

	public static void PinMatrixWithInt<T3>(int first, ContextHandle handle, int size, [In] [Out] T3[,] data) where T3 : struct {
		GCHandle pin = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntHandleSizeProc.Invoke(first, handle, size, pin.AddrOfPinnedObject());
		} finally {
			pin.Free();
		}
	}

	public static void PinVectorWithInt<T3>(int first, ContextHandle handle, int size, [In] [Out] T3[] data) where T3 : struct {
		GCHandle pin = GCHandle.Alloc((object)data, GCHandleType.Pinned);
		try {
			DelegateTable.IntHandleSizeProc.Invoke(first, handle, size, pin.AddrOfPinnedObject());
		} finally {
			pin.Free();
		}
	}

	/// <summary>
	/// Passes a caller-managed pointer to IntHandleSizeProc unchanged.
	/// </summary>
	public static void ForwardIntObjectPointer(int first, ContextHandle handle, int size, IntPtr data) {
		DelegateTable.Int32HandleSizeCallback proc = DelegateTable.IntHandleSizeProc;
		proc.Invoke(first, handle, size, data);
	}

	/// <summary>
	/// Passes four ints by value to IntQuadProc.
	/// </summary>
	public static void ForwardIntQuad(int first, int second, int third, int fourth) {
		DelegateTable.Int32QuadAction proc = DelegateTable.IntQuadProc;
		proc.Invoke(first, second, third, fourth);
	}
}
