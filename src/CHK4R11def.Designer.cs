using System;
using System.Runtime.InteropServices;

internal class UnmanagedBuffer
{
    private readonly int m_capacity;

    private IntPtr m_pBuffer = IntPtr.Zero;

    protected UnmanagedBuffer(int capacity)
    {
        m_capacity = capacity;
        m_pBuffer = Marshal.AllocHGlobal(capacity);
    }

    public int Size()
    {
        return m_capacity;
    }


    public IntPtr Pointer()
    {
        return m_pBuffer;
    }

    public void Free()
    {
        if (m_pBuffer != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(m_pBuffer);
            m_pBuffer = IntPtr.Zero;
        }
    }
}

internal sealed class UnmanagedBufferAccessor : UnmanagedBuffer
{
    private static readonly int s_offsetLength = 0;

    private static readonly int s_offsetType = 1;

    public UnmanagedBufferAccessor(int capacity)
        : base(capacity)
    {
    }

    public ModeKind ReadKind()
    {
        return (ModeKind)Marshal.ReadByte(Pointer(), s_offsetType);
    }

    public void WriteKind(ModeKind type)
    {
        Marshal.WriteByte(Pointer(), s_offsetType, (byte)type);
    }

    public byte ReadCount()
    {
        return Marshal.ReadByte(Pointer(), s_offsetLength);
    }

    public void WriteCount(byte length)
    {
        Marshal.WriteByte(Pointer(), s_offsetLength, length);
    }

    public bool ReadShorts(out Int16[] LanguageIDs)
    {
        LanguageIDs = new Int16[0];

        Int32 dHeaderLength = ReadCount();
        if (dHeaderLength <= 2)
            return false;

        Int32 arrayLength = (dHeaderLength - 2) / 2;

        LanguageIDs = new Int16[arrayLength];

        Int32 offset = BufferLayout.HeaderSize;

        for (Int32 i = 0; i < LanguageIDs.Length; ++i)
            LanguageIDs[i] = Marshal.ReadInt16(Pointer(), offset + 2 * i);

        return true;
    }

    public bool ReadBytes(out byte[] RawData)
    {
        RawData = new byte[ReadCount()];

        Marshal.Copy(Pointer(), RawData, 0, RawData.Length);
        
        return true;
    }

    public bool ReadString(out string text)
    {
        text = string.Empty;

        byte[] rawData;
        if (!ReadBytes(out rawData))
            return false;

        if (rawData.Length > BufferLayout.HeaderSize)
            text = System.Text.Encoding.Unicode.GetString(rawData, BufferLayout.HeaderSize, rawData.Length - BufferLayout.HeaderSize);
        else
            text = string.Empty;

        return true;
    }
}
