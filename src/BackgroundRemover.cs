using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

/// <summary>
/// Thins every colour region of the image other than the background to lines one pixel wide
/// (Zhang-Suen thinning, one colour at a time), so the region tracer follows their centre
/// lines. Removed pixels take the background colour; an empty background colour means white.
/// Works on images of 8 bits or more a pixel, comparing the pixels' raw bytes.
/// </summary>
internal static class BackgroundRemover
{
    public static void RemoveBackground(FitSettings settings, Bitmap bitmap, Color background)
    {
        if (background.IsEmpty)
        {
            background = Color.FromArgb(255, 255, 255);
        }
        int bytes = Image.GetPixelFormatSize(bitmap.PixelFormat) / 8;
        if (bytes < 1)
        {
            return;
        }
        int width = bitmap.Width;
        int height = bitmap.Height;
        BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
        try
        {
            byte[] pixels = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            byte[] backgroundKey = BackgroundKey(bitmap, background, bytes);
            long[] keys = new long[width * height];
            HashSet<long> colors = new HashSet<long>();
            long blank = Key(backgroundKey, 0, bytes);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    keys[y * width + x] = Key(pixels, y * data.Stride + x * bytes, bytes);
                    if (keys[y * width + x] != blank)
                    {
                        colors.Add(keys[y * width + x]);
                    }
                }
            }
            int done = 0;
            foreach (long color in colors)
            {
                if (settings != null && settings.GetProgressCallback() != null)
                {
                    settings.GetProgressCallback()(done++, colors.Count, "thinning", 100);
                }
                bool[] mask = new bool[width * height];
                for (int index = 0; index < mask.Length; index++)
                {
                    mask[index] = keys[index] == color;
                }
                foreach (int index in Thin(mask, width, height))
                {
                    Buffer.BlockCopy(backgroundKey, 0, pixels, (index / width) * data.Stride + (index % width) * bytes, bytes);
                }
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
        }
        finally
        {
            bitmap.UnlockBits(data);
        }
    }

    /// <summary>
    /// The raw bytes of the background colour in the image's format: its nearest palette index for
    /// an indexed image, otherwise blue, green, red (and alpha).
    /// </summary>
    private static byte[] BackgroundKey(Bitmap bitmap, Color background, int bytes)
    {
        byte[] key = new byte[bytes];
        if ((bitmap.PixelFormat & PixelFormat.Indexed) != 0)
        {
            Color[] entries = bitmap.Palette.Entries;
            int best = 0;
            int bestDistance = int.MaxValue;
            for (int index = 0; index < entries.Length; index++)
            {
                int dr = entries[index].R - background.R;
                int dg = entries[index].G - background.G;
                int db = entries[index].B - background.B;
                if (dr * dr + dg * dg + db * db < bestDistance)
                {
                    bestDistance = dr * dr + dg * dg + db * db;
                    best = index;
                }
            }
            key[0] = (byte)best;
            return key;
        }
        byte[] bgra = { background.B, background.G, background.R, background.A };
        Buffer.BlockCopy(bgra, 0, key, 0, Math.Min(bytes, 4));
        return key;
    }

    private static long Key(byte[] pixels, int offset, int bytes)
    {
        long key = 0;
        for (int index = 0; index < Math.Min(bytes, 8); index++)
        {
            key = (key << 8) | pixels[offset + index];
        }
        return key;
    }

    /// <summary>Thins the mask in place and returns the indexes of the pixels it removed.</summary>
    private static List<int> Thin(bool[] mask, int width, int height)
    {
        List<int> removed = new List<int>();
        bool changed = true;
        while (changed)
        {
            changed = false;
            for (int step = 0; step < 2; step++)
            {
                List<int> remove = new List<int>();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (mask[y * width + x] && Removable(mask, width, height, x, y, step))
                        {
                            remove.Add(y * width + x);
                        }
                    }
                }
                foreach (int index in remove)
                {
                    mask[index] = false;
                }
                removed.AddRange(remove);
                changed |= remove.Count > 0;
            }
        }
        return removed;
    }

    private static bool Removable(bool[] mask, int width, int height, int x, int y, int step)
    {
        // Neighbours P2..P9, clockwise from the one above.
        int[] dx = { 0, 1, 1, 1, 0, -1, -1, -1 };
        int[] dy = { -1, -1, 0, 1, 1, 1, 0, -1 };
        bool[] p = new bool[8];
        int count = 0;
        for (int index = 0; index < 8; index++)
        {
            int nx = x + dx[index];
            int ny = y + dy[index];
            p[index] = nx >= 0 && ny >= 0 && nx < width && ny < height && mask[ny * width + nx];
            if (p[index])
            {
                count++;
            }
        }
        int transitions = 0;
        for (int index = 0; index < 8; index++)
        {
            if (!p[index] && p[(index + 1) % 8])
            {
                transitions++;
            }
        }
        if (count < 2 || count > 6 || transitions != 1)
        {
            return false;
        }
        if (step == 0)
        {
            return !(p[0] && p[2] && p[4]) && !(p[2] && p[4] && p[6]);
        }
        return !(p[0] && p[2] && p[6]) && !(p[0] && p[4] && p[6]);
    }
}
