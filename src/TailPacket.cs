/*
 * Wraps the last 64 bytes of a received packet as a command buffer and takes the status from its
 * first byte. Encode writes LimitedMoveRate at offset 1 and returns that buffer.
 */
using System;

public sealed class TailPacket : Command
{
    public TailPacket(byte[] packet)
    {
        LoadTail(packet);
    }

    public void LoadTail(byte[] sspArray)
    {
        // A fresh zeroed buffer is allocated first, so null or short input leaves it all zeros and
        // the status unset.
        _rsiArray = new byte[64];
        if (sspArray == null)
        {
            return;
        }
        if (sspArray.Length < (_rsiArray.Length))
        {
            return; // Invalid status. 
        }
        if (sspArray.Length >= (_rsiArray.Length))
        {
            // Copies the tail, so a 100-byte packet yields bytes 36 to 99.
            Array.Copy(sspArray, (sspArray.Length - (_rsiArray.Length)), _rsiArray, 0, (_rsiArray.Length));
        }
        _acwStatus = (CncCommand)_rsiArray[0];

    }
    public override byte[] Encode()
    {
        SetData(ref _rsiArray, 1, LimitedMoveRate);
        return _rsiArray;
    }
}
