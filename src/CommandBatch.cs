using System;
using System.Collections.Generic;

/// <summary>
/// Up to four short straight moves of axes A to C in one CNCMoveList packet: byte 5 holds the
/// count (bit 7 the mode, bit 6 blocking), then three int32 step counts per move from byte 6.
/// The sync line of the last move goes in the header.
/// </summary>
public sealed class CommandBatch : Command
{
    public const int Capacity = 4;

    private readonly List<CommandBase> moves = new List<CommandBase>();
    private bool mode;
    private bool blocking;
    private bool sealedBatch;

    public CommandBatch()
        : base(CncCommand.CNCMoveList)
    {
    }

    /// <summary>
    /// A move can go in a batch when it drives only axes A to C. batchable tells whether it may
    /// also share a batch in interpolated (arc) mode, which needs all three counts small.
    /// </summary>
    public static bool CanBatch(CommandBase command, out bool batchable)
    {
        int[] steps = command.GetSteps();
        batchable = true;
        for (int i = 0; i < 9; i++)
        {
            if (i >= 3 && steps[i] != 0)
            {
                batchable = false;
                return false;
            }
            if (Math.Abs(steps[i]) > short.MaxValue)
                batchable = false;
        }
        return true;
    }

    public int Count() { return moves.Count; }
    public bool GetMode() { return mode; }
    public void SetMode(bool value) { mode = value; }
    public void SetBlocking(bool value) { blocking = value; }
    public void Seal() { sealedBatch = true; }
    public bool IsFull() { return moves.Count >= Capacity; }
    public bool IsSealed() { return sealedBatch; }

    public bool TryAdd(CommandBase command)
    {
        bool batchable;
        if (sealedBatch || IsFull() || !CanBatch(command, out batchable))
            return false;
        moves.Add(command);
        if (command.GetSyncLine() != 0)
            syncLine = command.GetSyncLine();
        flag |= command.GetFlag();
        return true;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)(moves.Count | (mode ? 0x80 : 0) | (blocking ? 0x40 : 0));
        for (int k = 0; k < moves.Count; k++)
        {
            int[] steps = moves[k].GetSteps();
            for (int i = 0; i < 3; i++)
                WriteValue(ref data, 6 + 12 * k + 4 * i, steps[i]);
        }
        return data;
    }

    public override string FromBytes(byte[] packet)
    {
        return base.FromBytes(packet) + "Moves: " + (packet[5] & 0x0f) + Environment.NewLine;
    }
}
