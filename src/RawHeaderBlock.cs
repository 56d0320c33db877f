internal struct RawHeaderBlock {
    internal RawHeader Header;
    internal RawFooter Footer;

    /// <summary>
    /// Copies the first BlockLimits.BlockSize bytes from the start of Header as raw memory, so the field
    /// layout sets the byte order.
    /// </summary>
    internal unsafe byte[] ToBytes() {
        byte[] bytes = new byte[BlockLimits.BlockSize];
        fixed (RawDeviceType* source = &Header.reportType) {
            for (int index = 0; index < BlockLimits.BlockSize; index++) {
                bytes[index] = ((byte*)source)[index];
            }
        }
        return bytes;
    }
}
