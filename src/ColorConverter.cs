/// <summary>
/// Converts between System.Drawing.Color and packed 32-bit colors that hold alpha in the top byte,
/// then blue, green, and red in the lowest byte. The integer overloads swap the red and blue bytes
/// of an ARGB int, and the short-named wrappers forward to these conversions.
/// </summary>
internal static class ColorConverter
{
    public static System.Drawing.Color UIntToColor(uint value)
    {
        return System.Drawing.Color.FromArgb(
            (int)(value >> 24),
            (int)(value & 0x000000FF),
            (int)((value & 0x0000FF00) >> 8),
            (int)((value & 0x00FF0000) >> 16));
    }
    public static uint ColorToUInt(System.Drawing.Color color)
    {
        return ((uint)color.A << 24) |
               ((uint)color.B << 16) |
               ((uint)color.G << 8) |
               (uint)color.R;
    }
    public static uint ColorToUIntWithAlpha(System.Drawing.Color color, float alpha)
    {
        // alpha is taken as a 0–1 fraction, so 1.0 becomes 255. Values outside that range do not
        // fit the byte.
        return ((uint)(255f * alpha) << 24) |
               ((uint)color.B << 16) |
               ((uint)color.G << 8) |
               (uint)color.R;
    }
    public static uint IntToArgb(int value)
    {
        // GetBytes returns bytes in machine order. On little-endian platforms, byte 0 is the
        // lowest, so 0xAARRGGBB becomes 0xAABBGGRR.
        var color = System.BitConverter.GetBytes(value);

        return ((uint)color[3] << 24) |
               ((uint)color[0] << 16) |
               ((uint)color[1] << 8) |
               color[2];
    }
    public static uint IntToArgbWithAlpha(int value, float alpha)
    {
        var color = System.BitConverter.GetBytes(value);

        return (uint)(255f * alpha) << 24 |
               ((uint)color[0] << 16) |
               ((uint)color[1] << 8) |
               (uint)color[2];
    }
    public static float[] ColorToFloats(System.Drawing.Color color)
    {
        // Components keep their 0–255 range, in R, G, B, A order, and are not scaled to 0–1.
        float[] array = new float[4];
        array[0] = color.R;
        array[1] = color.G;
        array[2] = color.B;
        array[3] = color.A;
        return array;
    }
    // The names the 3D view's callers use for the same conversions.
    public static uint ToUInt(System.Drawing.Color color) { return ColorToUInt(color); }
    public static uint ToUInt(int argb) { return IntToArgb(argb); }
    public static System.Drawing.Color ToColor(uint value) { return UIntToColor(value); }
    public static ByteColor ToByteColor(uint value) { return new ByteColor(value); }
    public static uint Convert(System.Drawing.Color color) { return ColorToUInt(color); }
    public static uint FromColor(System.Drawing.Color color) { return ColorToUInt(color); }
    public static uint ToPackedColor(System.Drawing.Color color) { return ColorToUInt(color); }
}
