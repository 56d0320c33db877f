// Stand-in for the USB motion controller board, which is not here. It takes the program's
// 64-byte command packets, keeps a command buffer, runs the queued commands each time its status
// report is read, and answers with a 64-byte status report made from what it was sent: step
// positions after moves, outputs, spindle/coolant, buffer room, last sync line. It is an
// unregistered board: serial 0 and no activation stamp (DateTime.MinValue), so it passes no
// licence check. After the bootloader command (0xfd) it answers as the MK2 bootloader (mode 2), keeping
// the image written to it in its flash and reading it back.
//
// Status report: [0] 0x9e, [1] mode (0 MK1, 1 MK2, 2 MK2_boot), [2] flags (0x01 busy, 0x02 paused,
// 0x04 e-stop, 0x08 spindle on, 0x10 flood, 0x20 mist, 0x40 spindle turns CCW), [3] control type, [4..5] free buffer,
// [6..7] buffer size, [8..43] nine int32 step positions (A..I), [44..45] outputs, [46..47] count of
// commands received (wraps), [48..51] sync line, [52..55] serial, [56..63] activation stamp (DateTime.ToBinary).
using System;
using System.Collections.Generic;

internal sealed class SimulatedBoard
{
    public const int BufferSize = 1024;

    /// <summary>The one board "plugged in" here.</summary>
    public static readonly SimulatedBoard Instance = new SimulatedBoard();

    public bool IsPresent = true;
    public byte Mode = 1;
    public byte ControlType = 0;
    public int Serial = 0;
    public readonly DateTime ActivationStamp = DateTime.MinValue;

    public readonly List<byte[]> Received = new List<byte[]>();
    public readonly int[] Position = new int[9];
    public uint Outputs;
    public int SyncLine;
    public bool Paused;
    public bool EStop;
    public bool Spindle;
    public bool SpindleCcw;
    public bool Flood;
    public bool Mist;
    public readonly Dictionary<byte, byte[]> SettingsBlocks = new Dictionary<byte, byte[]>();

    private readonly Queue<byte[]> queue = new Queue<byte[]>();
    private int commandCount;
    private byte[] bootReply;
    private readonly Random keys = new Random(7);
    private readonly byte[] sessionKey = new byte[4];
    private readonly byte[] flash = new byte[0x30000];
    private bool flashWritten;
    private readonly object sync = new object();

    public void Receive(byte[] packet)
    {
        lock (sync)
        {
            Received.Add(packet);
            if (Received.Count > 4096)
                Received.RemoveAt(0);
            if (Mode == 2)
            {
                BootCommand(packet);
                return;
            }
            commandCount++;
            // Header byte 2 bit 0 marks an immediate command, run at once outside the buffer; the
            // restart into the bootloader is always taken at once.
            if ((packet[2] & 0x01) != 0 || packet[0] == 0xfd)
                Run(packet);
            else
                queue.Enqueue(packet);
        }
    }

    public byte[] Report()
    {
        lock (sync)
        {
            // In the bootloader the answer to the last command is read until the next command.
            if (Mode == 2 && bootReply != null)
                return (byte[])bootReply.Clone();
            while (queue.Count > 0 && !Paused && !EStop)
                Run(queue.Dequeue());
            byte[] r = new byte[64];
            r[0] = 0x9e;
            r[1] = Mode;
            r[2] = (byte)((queue.Count > 0 ? 0x01 : 0) | (Paused ? 0x02 : 0) | (EStop ? 0x04 : 0) | (Spindle ? 0x08 : 0) | (Flood ? 0x10 : 0) | (Mist ? 0x20 : 0) | (SpindleCcw ? 0x40 : 0));
            r[3] = ControlType;
            Put16(r, 4, BufferSize - queue.Count);
            Put16(r, 6, BufferSize);
            for (int i = 0; i < 9; i++)
                Put32(r, 8 + 4 * i, Position[i]);
            Put16(r, 44, (int)Outputs);
            Put16(r, 46, commandCount);
            Put32(r, 48, SyncLine);
            Put32(r, 52, Serial);
            Array.Copy(BitConverter.GetBytes(ActivationStamp.ToBinary()), 0, r, 56, 8);
            return r;
        }
    }

    private void Run(byte[] p)
    {
        switch (p[0])
        {
            case 0xca: // CNCMove: nine relative step counts
                for (int i = 0; i < 9; i++)
                    Position[i] += Get32(p, 6 + 4 * i);
                break;
            case 0xcc: // CNCMoveList: [5] count, then A/B/C relative steps per move
                for (int k = 0; k < (p[5] & 0x0f) && k < 4; k++)
                    for (int i = 0; i < 3; i++)
                        Position[i] += Get32(p, 6 + 12 * k + 4 * i);
                break;
            case 0xcb: // CNCHelix: end offset minus start offset in the plane, plus delta Z
                Position[0] += Get32(p, 26) - Get32(p, 18);
                Position[1] += Get32(p, 30) - Get32(p, 22);
                Position[2] += Get32(p, 10);
                break;
            case 200: // CNCPos: nine absolute step counts
                for (int i = 0; i < 9; i++)
                    Position[i] = Get32(p, 6 + 4 * i);
                break;
            case 190: // CNCJog: [18] step count along the direction vector at [26..61]
                {
                    int steps = Get32(p, 18);
                    double max = 0;
                    for (int i = 0; i < 9; i++)
                        max = Math.Max(max, Math.Abs((double)Get32(p, 26 + 4 * i)));
                    if (max > 0)
                        for (int i = 0; i < 9; i++)
                            Position[i] += (int)Math.Round((double)Get32(p, 26 + 4 * i) * steps / max);
                    break;
                }
            case 180: // CNCOut: two bits per output, on then off
                {
                    uint io = (uint)Get32(p, 6);
                    for (int i = 0; i < 16; i++)
                    {
                        if ((io & (1u << (2 * i))) != 0) Outputs |= 1u << i;
                        if ((io & (1u << (2 * i + 1))) != 0) Outputs &= ~(1u << i);
                    }
                    break;
                }
            case 0xb5: // CNCSpindle: [5] direction (1 CW, 2 CCW), 0 stops
                Spindle = p[5] != 0;
                SpindleCcw = p[5] == 2;
                break;
            case 0xb6: // CNCCoolant: [5] flood, [6] mist; 1 on, 2 off, 0 unchanged
                if (p[5] == 1) Flood = true; else if (p[5] == 2) Flood = false;
                if (p[6] == 1) Mist = true; else if (p[6] == 2) Mist = false;
                break;
            case 0xac: // CNCPause
                Paused = true;
                break;
            case 0xae: // CNCResume
                Paused = false;
                EStop = false;
                break;
            case 0xab: // CNCStop: sent at once it drops the buffer and ends a pause; queued it only marks the end
            case 170: // CNCEStop
                if ((p[2] & 0x01) != 0 || p[0] == 170)
                {
                    queue.Clear();
                    Paused = false;
                }
                EStop = p[0] == 170;
                break;
            case 0xfd: // CNCFirmware: restart into the bootloader
                queue.Clear();
                Mode = 2;
                bootReply = null;
                break;
            case 0xfc: // CNCReset
                queue.Clear();
                Paused = false;
                EStop = false;
                break;
            default:
                if (p[0] >= 0x9f && p[0] <= 0xa6)
                    SettingsBlocks[p[0]] = p;
                break;
        }
        // Settings blocks and jogs use bytes 60..63 for their own fields; other packets carry
        // their sync line there.
        bool settings = (p[0] >= 0x9d && p[0] <= 0xa6) || p[0] == 190;
        int line = Get32(p, 60);
        if (!settings && line != 0)
            SyncLine = line;
    }

    /// <summary>
    /// Bootloader (MK2 boot): check (0xfe), key request (0xf7), reset back to the firmware (0xfc),
    /// image writes (0xf9, 0xfa) and read-back (0xf8). Each answer that issues keys makes them the
    /// session keys; a write is unmasked with them, checked against its checksum and stored in the
    /// flash (0x10000..0x40000), and a read-back answers the stored bytes masked the way the
    /// request asks. While nothing has been written a read-back answers "not available" with fresh
    /// keys, so the image is written with the request flag.
    /// </summary>
    private void BootCommand(byte[] p)
    {
        byte[] r = new byte[64];
        r[0] = 0x5a;
        r[1] = p[0];
        uint addr = BitConverter.ToUInt32(p, 2);
        switch (p[0])
        {
            case 0xf7:
                r[10] = Key(); r[15] = Key(); r[34] = Key(); r[47] = Key();
                SetKeys(r[10], r[15], r[34], r[47]);
                break;
            case 0xf8:
                if (!flashWritten)
                {
                    r[0] = 0xab;
                    r[20] = Key(); r[25] = Key(); r[44] = Key(); r[57] = Key();
                    SetKeys(r[20], r[25], r[44], r[57]);
                    break;
                }
                Array.Copy(p, 2, r, 2, 5);
                r[7] = (byte)(keys.Next(256) & 0x02);
                r[8] = (byte)keys.Next(256);
                byte readMask = (r[7] & 0x02) != 0 ? (byte)(r[2] ^ r[4] ^ r[7] ^ p[p[9]]) : (byte)(r[2] ^ r[3] ^ r[8] ^ p[p[9] + 2]);
                for (int i = 0; i < p[6]; i++)
                {
                    long at = addr + i - 0x10000;
                    byte b = at >= 0 && at < flash.Length ? flash[at] : (byte)0xff;
                    r[63] ^= b;
                    r[10 + i] = (byte)(b ^ readMask);
                }
                break;
            case 0xf9:
            case 0xfa:
                byte writeMask = (p[9] & 0x01) != 0 ? (byte)(p[2] ^ p[3] ^ p[9] ^ sessionKey[0] ^ sessionKey[1]) : (byte)(p[2] ^ p[4] ^ p[9] ^ sessionKey[2] ^ sessionKey[3]);
                byte[] plain = new byte[p[6]];
                byte sum = 0;
                for (int i = 0; i < plain.Length; i++)
                {
                    plain[i] = (byte)(p[10 + i] ^ writeMask);
                    sum ^= plain[i];
                }
                if (sum != p[63] || sessionKey[0] == 0)
                {
                    r[0] = 0xaa;
                    break;
                }
                for (int i = 0; i < plain.Length; i++)
                {
                    long at = addr + i - 0x10000;
                    if (at >= 0 && at < flash.Length)
                        flash[at] = plain[i];
                }
                flashWritten = true;
                r[1] = (byte)(p[0] + 1);
                r[2] = p[63];
                r[3] = 0x01;
                r[15] = Key(); r[21] = Key(); r[26] = Key(); r[31] = Key(); r[45] = Key(); r[46] = Key(); r[51] = Key();
                if (p[0] == 0xf9)
                    SetKeys(r[31], r[26], r[45], r[51]);
                else
                    SetKeys(r[31], r[46], r[15], r[21]);
                break;
            case 0xfc:
                Mode = 1;
                r = null;
                break;
        }
        bootReply = r;
    }

    private void SetKeys(byte k0, byte k1, byte k2, byte k3)
    {
        sessionKey[0] = k0; sessionKey[1] = k1; sessionKey[2] = k2; sessionKey[3] = k3;
    }

    private byte Key()
    {
        return (byte)keys.Next(1, 256);
    }

    private static int Get32(byte[] b, int o) { return BitConverter.ToInt32(b, o); }
    private static void Put32(byte[] b, int o, int v) { Array.Copy(BitConverter.GetBytes(v), 0, b, o, 4); }
    private static void Put16(byte[] b, int o, int v) { Array.Copy(BitConverter.GetBytes((ushort)v), 0, b, o, 2); }
}
