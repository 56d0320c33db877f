/*
 * Delegate signatures for native calls: each takes a uint followed by either a float pointer or
 * three or four floats. SuppressUnmanagedCodeSecurity drops the per-call security stack walk when
 * invoking through them.
 */
using System.Security;

internal sealed partial class LinetypeDefaults : ComponentBase
{
    internal static partial class DelegateTable
    {
        [SuppressUnmanagedCodeSecurity]
        internal unsafe delegate void FloatVectorProcA(uint p0, float* p1);

        [SuppressUnmanagedCodeSecurity]
        internal unsafe delegate void FloatVectorProcB(uint p0, float* p1);

        [SuppressUnmanagedCodeSecurity]
        internal delegate void Float3Proc(uint p0, float p1, float p2, float p3);

        [SuppressUnmanagedCodeSecurity]
        internal delegate void Float4Proc(uint p0, float p1, float p2, float p3, float p4);

        [SuppressUnmanagedCodeSecurity]
        internal unsafe delegate void FloatVectorProcC(uint p0, float* p1);
    }
}
