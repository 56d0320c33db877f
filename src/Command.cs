using System;
using System.Text;

/// <summary>
/// One 64-byte controller packet. Byte 0 holds the command code, byte 1 a parameter (a program
/// state, or the move rate of a replayed packet), byte 2 the header flags (0x01 immediate, 0x02
/// flag), bytes 60 to 63 the sync line of a queued command; subclasses write their fields from
/// byte 5 on. The packet classes reach the one buffer and the one build method under several
/// names, each a forward to the same thing.
/// </summary>
public partial class Command
{
    public const int PacketSize = 64;

    protected byte[] data = new byte[PacketSize];
    protected CncCommand commandType = CncCommand.CNCNothing;
    protected bool isDebug;
    protected bool flag;
    protected byte param;
    protected int syncLine;

    protected ref byte[] hdata => ref data;
    protected ref byte[] _rsiArray => ref data;
    protected ref byte[] PacketBytes => ref data;
    protected ref byte[] _payload => ref data;
    protected ref byte[] FSerializedData => ref data;
    protected ref byte[] dataBytes => ref data;
    protected ref byte[] buffer => ref data;
    protected ref byte[] Buffer => ref data;
    protected ref CncCommand FCommander => ref commandType;
    protected ref CncCommand _acwStatus => ref commandType;

    public Command()
    {
    }

    public Command(CncCommand command)
    {
        this.commandType = command;
    }

    public Command(CncCommand command, bool immediate)
    {
        this.commandType = command;
        this.isDebug = immediate;
    }

    public Command(Segment3 segment, CncCommand command)
        : this(command, false, segment.SyncLine)
    {
    }

    public Command(CncCommand command, bool immediate, int syncLine)
    {
        this.commandType = command;
        this.isDebug = immediate;
        this.syncLine = syncLine;
    }

    public CncCommand GetCommandType() { return commandType; }
    public CncCommand CommandType { get { return commandType; } }
    public void SetCommandType(CncCommand command) { commandType = command; }
    public bool IsImmediate() { return isDebug; }
    public byte GetParam() { return param; }
    public void SetParam(byte value) { param = value; }
    public bool GetFlag() { return flag; }
    public void SetFlag(bool value) { flag = value; }
    public int GetSyncLine() { return syncLine; }
    public void SetSyncLine(int value) { syncLine = value; }

    // The build chain: the sender calls Encode(); each name forwards to the next, so whichever
    // one a packet class overrides is reached, and ToBytes() builds the header.
    public virtual byte[] Encode() { return Init(); }
    public virtual byte[] Init() { return BuildPayload(); }
    public virtual byte[] BuildPayload() { return BuildBytes(); }
    public virtual byte[] BuildBytes() { return ToBytes(); }

    public virtual byte[] ToBytes()
    {
        data = new byte[PacketSize];
        data[0] = (byte)commandType;
        data[1] = param;
        data[2] = (byte)((isDebug ? 0x01 : 0) | (flag ? 0x02 : 0));
        if (syncLine != 0)
            WriteValue(ref data, 60, syncLine);
        return data;
    }

    // The text chain for the log window, forwarding the same way down to FromBytes().
    public virtual string ToText(byte[] packet) { return FormatPayload(packet); }
    public virtual string FormatPayload(byte[] packet) { return FromBytes(packet); }

    public virtual string FromBytes(byte[] packet)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Command: ");
        sb.AppendLine(((CncCommand)packet[0]).ToString());
        return sb.ToString();
    }

    public override string ToString()
    {
        return ToText(Encode());
    }

    // Little-endian field writers, under the names the packet classes use.
    public static void WriteByte(ref byte[] target, int offset, byte value) { target[offset] = value; }
    public static void WriteByte(ref byte[] target, int offset, ushort value) { target[offset] = (byte)value; }
    public static void WriteValue(ref byte[] target, int offset, uint value) { Array.Copy(BitConverter.GetBytes(value), 0, target, offset, 4); }
    public static void WriteValue(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, (uint)value); }
    public static void SetUShortLi(ref byte[] target, int offset, ushort value) { Array.Copy(BitConverter.GetBytes(value), 0, target, offset, 2); }

    public static void SetData(ref byte[] target, int offset, byte value) { WriteByte(ref target, offset, value); }
    public static void SetData(ref byte[] target, int offset, uint value) { WriteValue(ref target, offset, value); }
    public static void SetData(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, value); }
    public static void SerializeByte(ref byte[] target, int offset, byte value) { WriteByte(ref target, offset, value); }
    public static void SerializeInt32(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, value); }
    public static void SerializeInt32(ref byte[] target, int offset, uint value) { WriteValue(ref target, offset, value); }
    public static void SetIntLi(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, value); }
    public static void SetIntLi(ref byte[] target, int offset, uint value) { WriteValue(ref target, offset, value); }
    public static void SetPayload_Byte(ref byte[] target, int offset, byte value) { WriteByte(ref target, offset, value); }
    public static void SetPayload_Int32(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, value); }
    public static void WriteInt32(ref byte[] target, int offset, int value) { WriteValue(ref target, offset, value); }
}
