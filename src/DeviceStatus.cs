using System;

/// <summary>
/// The board's 64-byte status report: [0] 0x9e, [1] device mode (0 MK1, 1 MK2, 2 MK2 boot), [2]
/// state flags, [3] control type, [4] free buffer and [6] buffer size (uint16), [8] nine int32
/// step positions for hardware axes A to I, [44] outputs and [46] the count of commands received
/// (uint16), [48] sync line, [52] serial, [56] the activation stamp (DateTime.ToBinary). The
/// checksum is taken over the whole report (FNV-1a), so it changes with every command the board
/// takes and whenever anything else in the report does.
/// </summary>
internal sealed class DeviceStatus
{
    public const byte ReportId = 0x9e;
    public const byte FlagBusy = 0x01;
    public const byte FlagPaused = 0x02;
    public const byte FlagEStop = 0x04;
    public const byte FlagSpindle = 0x08;
    public const byte FlagFlood = 0x10;
    public const byte FlagMist = 0x20;
    public const byte FlagSpindleCcw = 0x40;

    public byte Mode;
    public byte Flags;
    public byte ControlType;
    public int FreeBuffer;
    public int BufferSize;
    public readonly int[] Steps = new int[9];
    public uint Outputs;
    public int SyncLine;
    public int Serial;
    public DateTime Stamp = DateTime.MinValue;
    public uint Checksum;

    /// <summary>Reads a report; false when it is missing or not a status report.</summary>
    public bool Parse(byte[] report)
    {
        if (report == null || report.Length < 64 || report[0] != ReportId)
            return false;
        Mode = report[1];
        Flags = report[2];
        ControlType = report[3];
        FreeBuffer = BitConverter.ToUInt16(report, 4);
        BufferSize = BitConverter.ToUInt16(report, 6);
        for (int i = 0; i < 9; i++)
            Steps[i] = BitConverter.ToInt32(report, 8 + 4 * i);
        Outputs = BitConverter.ToUInt16(report, 44);
        SyncLine = BitConverter.ToInt32(report, 48);
        Serial = BitConverter.ToInt32(report, 52);
        Stamp = DateTime.FromBinary(BitConverter.ToInt64(report, 56));
        Checksum = 2166136261;
        for (int i = 0; i < 64; i++)
            Checksum = (Checksum ^ report[i]) * 16777619;
        return true;
    }

    public bool IsBusy() { return (Flags & FlagBusy) != 0; }
    public bool IsPaused() { return (Flags & FlagPaused) != 0; }
}
