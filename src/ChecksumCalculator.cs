/// <summary>
/// Computes a one-byte checksum over a buffer from a given offset to its end. The static
/// constructor builds a 256-entry permutation once, using four passes of swaps over the identity
/// table. The hash starts from the count of bytes covered. Each byte is added to it and the sum is
/// mapped through the table, so the result depends on every byte and its order.
/// </summary>
public static class ChecksumCalculator
{
    private static byte[] _magicKey;
    static ChecksumCalculator()
    {
        _magicKey = createMagic();
    }
    private static byte[] createMagic()
    {
        byte[] magicTable = new byte[0x100];
        int i;
        for (i = 0; i < magicTable.Length; ++i) magicTable[i] = (byte)i;
        int j = 7;
        for (int round = 0; round < 4; ++round)
            for (int k = 0; k < magicTable.Length; ++k)
            {
                int tmp = magicTable[k];
                j = (j + tmp) % magicTable.Length;
                magicTable[k] = magicTable[j];
                magicTable[j] = (byte)tmp;
            }
        return magicTable;
    }
    public static byte ComputeChecksum(
        byte[] bytes, int offset)
    {
        int hash = (bytes.Length - offset) % _magicKey.Length;
        for (int j = offset; j < bytes.Length; ++j)
        {
            hash += bytes[j];
            hash = _magicKey[hash % _magicKey.Length];
        }
        return (byte)hash;
    }
}
