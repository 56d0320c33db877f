/// <summary>
/// Encodes one boolean as a command packet: it runs the base encoder, then writes 1 or 0 into byte
/// 5 of PacketBytes.
/// </summary>
public sealed class FlagPacket : Command {
    private bool flag;

    public FlagPacket(bool flag) : base(CncCommand.SetFlag) {
        this.flag = flag;
    }

    public override byte[] Encode() {
        base.Encode();
        byte b = 0;
        if (this.flag) {
            b |= 1;
        }
        Command.WriteByte(ref this.PacketBytes, 5, b);
        return this.PacketBytes;
    }
}
