using System;
using System.Runtime.InteropServices;

internal static partial class NativeMethods
{
    /// <summary>COPYDATASTRUCT, the lParam of WM_COPYDATA.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CopyDataStruct
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}

/// <summary>dwDesiredAccess of CreateFile.</summary>
[Flags]
internal enum FileAccessRights : uint
{
    GenericRead = 0x80000000,
    GenericWrite = 0x40000000,
    GenericExecute = 0x20000000,
    GenericAll = 0x10000000
}

/// <summary>dwShareMode of CreateFile.</summary>
[Flags]
internal enum FileShareMode : uint
{
    None = 0,
    Read = 1,
    Write = 2,
    Delete = 4
}

/// <summary>dwCreationDisposition of CreateFile.</summary>
internal enum FileCreationMode : uint
{
    CreateNew = 1,
    CreateAlways = 2,
    OpenExisting = 3,
    OpenAlways = 4,
    TruncateExisting = 5
}

/// <summary>dwFlagsAndAttributes of CreateFile.</summary>
[Flags]
internal enum SecurityAttributes : uint
{
    Normal = 0x00000080,
    Overlapped = 0x40000000,
    WriteThrough = 0x80000000
}
