internal struct RawHeaderBlock {
    internal RawHeader Header;
    internal RawFooter Footer;

    /// <summary>
    /// Copies the first BlockLimits.spg bytes from the start of Header as raw memory, so the field
    /// layout sets the byte order.
    /// </summary>
    internal unsafe byte[] ToBytes() {
        byte[] bytes = new byte[BlockLimits.spg];
        fixed (RawDeviceType* source = &Header.hth) {
            for (int index = 0; index < BlockLimits.spg; index++) {
                bytes[index] = ((byte*)source)[index];
            }
        }
        return bytes;
    }
}
