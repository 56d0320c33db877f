/*
 * Declares kernel32 entry points for opening files or devices, sending DeviceIoControl requests
 * with several buffer-marshaling shapes and collecting overlapped results, plus a helper that
 * turns a Win32 error code into text. Every import sets SetLastError, so after a failed call the
 * caller can read Marshal.GetLastWin32Error and pass it to GetErrorMessage.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Microsoft.Win32.SafeHandles;

[SuppressUnmanagedCodeSecurity]
internal static partial class NativeMethods
{
    /// <summary>
    /// Makes FormatMessage look the code up in the system message table, which is why the lpSource
    /// argument below is IntPtr.Zero.
    /// </summary>
    private const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    public static extern SafeFileHandle CreateFile(
      string pFileName,                             // 파일 이름(절대경로 or 상대경로)
      [MarshalAs(UnmanagedType.U4)] FileAccessRights pdwDesiredAccess,
      [MarshalAs(UnmanagedType.U4)] FileShareMode pdwShareMode,
      IntPtr pSecurityAttributes,
      [MarshalAs(UnmanagedType.U4)] FileCreationMode peCreationDisposition,
      SecurityAttributes peFlagsAndAttributes,
      IntPtr hTemplateFile
    );



    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, [Out] StringBuilder lpBuffer, int nSize, IntPtr arguments);

    /// <summary>
    /// One shared 1024-character buffer is reused by every GetErrorMessage call, so all access to
    /// it goes through the lock below.
    /// </summary>
    private static readonly StringBuilder s_messageBuffer = new StringBuilder(1024);

    /// <summary>
    /// Converts an unmanaged Win32 error code (return value from GetLastError) to an error message.
    /// </summary>
    public static String GetErrorMessage(int errorCode)
    {
        int messageSize;
        String result;

        // FormatMessage writes into the shared StringBuilder, so concurrent callers would
        // overwrite each other's text without this lock.
        lock (s_messageBuffer)
        {
            // The size passed is one less than the buffer's capacity. The lookup uses the current
            // culture's LCID. The return value is the count of characters written, or 0 on
            // failure.
            messageSize = NativeMethods.FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, errorCode, System.Globalization.CultureInfo.CurrentCulture.LCID, s_messageBuffer, s_messageBuffer.Capacity - 1, IntPtr.Zero);

            if (messageSize > 0)
            {
                // Only the characters FormatMessage reported are copied, so anything left in the
                // buffer by an earlier, longer message is ignored.
                result = s_messageBuffer.ToString(0, messageSize);
            }
            else
            {
                // Callers get null, not an empty string, when no message could be produced for the
                // code or language.
                result = null;
            }
        }

        return result;
    }





    /// <summary>
    /// With bWait true the call blocks until the overlapped operation finishes. The byte count is
    /// valid only when it returns true.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetOverlappedResult(SafeHandle hFile, IntPtr lpOverlapped, out Int32 lpNumberOfBytesTransferred, 
        Boolean bWait);


    /// <summary>
    /// This overload marshals the input object by its runtime type (AsAny) and takes the output as
    /// a raw pointer that the caller allocates and sizes.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)] [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeviceIoControl(SafeHandle hDevice, Int32 dwIoControlCode, [In, MarshalAs(UnmanagedType.AsAny)] Object InBuffer, Int32 nInBufferSize, 
        IntPtr OutBuffer, Int32 nOutBufferSize, out Int32 pBytesReturned, IntPtr lpOverlapped);

    /// <summary>
    /// This overload copies the driver's output back into a managed byte array, whose length should
    /// match nOutBufferSize.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]  [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeviceIoControl(SafeHandle hDevice, Int32 dwIoControlCode, [In, MarshalAs(UnmanagedType.AsAny)] Object InBuffer, Int32 nInBufferSize, 
        [Out, MarshalAs(UnmanagedType.LPArray)] Byte[] OutBuffer, Int32 nOutBufferSize, out Int32 pBytesReturned, IntPtr lpOverlapped);

    /// <summary>
    /// Both buffers are raw pointers here, so the caller owns the unmanaged memory for input and
    /// output.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]  [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeviceIoControl(SafeHandle hDevice, Int32 dwIoControlCode, IntPtr InBuffer, Int32 nInBufferSize, 
        IntPtr OutBuffer, Int32 nOutBufferSize, out Int32 pBytesReturned, IntPtr lpOverlapped);


    



    /// <summary>
    /// This binds to the same DeviceIoControl entry point, but the byte count is passed by ref, so
    /// the caller's initial value is sent in rather than ignored.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "DeviceIoControl", SetLastError = true, CharSet = CharSet.Ansi)] [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeviceIoControl2(
        SafeHandle hDevice, 
        Int32 dwIoControlCode, 
        [In, MarshalAs(UnmanagedType.AsAny)] Object InBuffer, 
        Int32 nInBufferSize,
        IntPtr OutBuffer, 
        Int32 nOutBufferSize, 
        ref Int32 pBytesReturned, 
        IntPtr pOverlapped
    );
}
