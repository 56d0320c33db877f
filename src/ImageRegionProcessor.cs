/*
 * Simplifies a 24-bit RGB or 8-bit indexed bitmap by merging small areas of one exact colour into
 * the closest colour found on their border, when that colour lies within a tolerance. It also
 * builds a weighted distance map from a bitmap. For merging, ProcessBitmap copies the pixels into
 * a packed buffer and runs one merge sweep per pass. Each sweep has a fresh per-pixel mark array
 * that the flood-fill helpers share as a state machine: 0 unvisited, 1 measured, 2 traced for a
 * merge, 3 settled. Each later pass doubles the size below which a region is merged and lowers the
 * colour tolerance. DistanceTransform turns brightness into a step cost and spreads path costs
 * from pixels matching a grey level with two raster sweeps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

/// <summary>
/// All members are static and keep no state between calls; every helper receives the pixel buffer,
/// dimensions and mark array it works on.
/// </summary>
internal sealed class ImageRegionProcessor
{
    /// <summary>
    /// Strength outside 0..8 or passes outside 0..20 make the call return without touching the
    /// bitmap, and pixel formats other than 24bpp RGB and 8bpp indexed are also left unchanged. The
    /// bitmap's own pixel memory is changed in place; with passes 0 it is only copied out and back.
    /// </summary>
    public static void ProcessBitmap(FitSettings settings, Bitmap bitmap, int passes, double strength) {
        if (strength < 0d || strength > 8d) {
            return;
        }
        if (passes < 0 || passes > 20) {
            return;
        }
        if (bitmap.PixelFormat == PixelFormat.Format24bppRgb) {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            // The buffer holds width*3 bytes per row with no stride padding, so pixel (x, y)
            // starts at 3*(y*width+x), the indexing every RGB helper assumes. Rows are copied one
            // by one because Stride may exceed width*3.
            byte[] pixels = new byte[bitmap.Width * 3 * data.Height];
            for (int row = 0; row < data.Height; row++) {
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)row * data.Stride), pixels, row * bitmap.Width * 3, bitmap.Width * 3);
            }
            // Passes run in increasing order, and each pass works on the result of the one before.
            // Pass 0 cannot merge anything (see MergeSmallRegionsRgb). The callback is fetched
            // again for each pass.
            for (int pass = 0; pass < passes; pass++) {
                MergeSmallRegionsRgb(pass, strength, bitmap.Width, bitmap.Height, pixels, settings.GetProgressCallback());
            }
            for (int row = 0; row < data.Height; row++) {
                Marshal.Copy(pixels, row * bitmap.Width * 3, new IntPtr(data.Scan0.ToInt64() + (long)row * data.Stride), bitmap.Width * 3);
            }
            bitmap.UnlockBits(data);
            return;
        }
        // In the indexed case each stored byte is a palette index, and the merge compares and
        // replaces these indices as if they were grey levels; the palette itself is not read or
        // changed.
        if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed) {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            byte[] pixels = new byte[bitmap.Width * data.Height];
            for (int row = 0; row < data.Height; row++) {
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)row * data.Stride), pixels, row * bitmap.Width, bitmap.Width);
            }
            for (int pass = 0; pass < passes; pass++) {
                MergeSmallRegionsGray(pass, strength, bitmap.Width, bitmap.Height, pixels, settings.GetProgressCallback());
            }
            for (int row = 0; row < data.Height; row++) {
                Marshal.Copy(pixels, row * bitmap.Width, new IntPtr(data.Scan0.ToInt64() + (long)row * data.Stride), bitmap.Width);
            }
            bitmap.UnlockBits(data);
        }
    }
    /// <summary>
    /// Squared Euclidean distance over the three channels, from 0 up to 3*255*255 = 195075, which
    /// fits an int. No square root is taken here, so comparisons between candidates stay exact
    /// integer ones.
    /// </summary>
    private static int ColorDistanceRgb(byte[] first, byte[] second) {
        int sum;
        int diff = first[0] - second[0];
        sum = diff * diff;
        diff = first[1] - second[1];
        sum += diff * diff;
        diff = first[2] - second[2];
        sum += diff * diff;
        return sum;
    }
    /// <summary>
    /// One-channel form of the same squared difference, ranging from 0 to 65025.
    /// </summary>
    private static int ColorDistanceGray(byte[] first, byte[] second) {
        int sum;
        int diff = first[0] - second[0];
        sum = diff * diff;
        return sum;
    }
    /// <summary>
    /// Counts the 4-connected pixels with exactly the colour in color that can be reached from (x,
    /// y), and sets their marks to 1. The caller passes the seed's own colour with the seed
    /// unmarked, so the result is at least 1.
    /// </summary>
    private static int MeasureRegionRgb(byte[] color, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        int count = 0;
        // Rows still to scan wait on a stack instead of the call stack, so a region that spans
        // many rows or winds about cannot overflow it. They are taken in the order the calls
        // took them: the row above, then the row below, for each pixel of the run from the left.
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] == 1 || pixels[3 * (y * width + x)] != color[0] || pixels[3 * (y * width + x) + 1] != color[1] || pixels[3 * (y * width + x) + 2] != color[2]) {
                continue;
            }
            // Scans a whole horizontal run, marks it, then queues the rows above and below for every
            // pixel of the run.
            int left = x;
            // The mark test in both run scans reads the seed pixel, which the check above has just
            // found unmarked, so each run ends only at a colour change or the image edge.
            for (; left >= 0 && (pixels[3 * (y * width + left)] == color[0] && (pixels[3 * (y * width + left) + 1] == color[1] && (pixels[3 * (y * width + left) + 2] == color[2] && marks[y * width + x] != 1))); left--) {
            }
            left++;
            int right = x;
            for (; right < width && (pixels[3 * (y * width + right)] == color[0] && (pixels[3 * (y * width + right) + 1] == color[1] && (pixels[3 * (y * width + right) + 2] == color[2] && marks[y * width + x] != 1))); right++) {
            }
            right--;
            // Both left and right were stepped back from one past the last match, so the run
            // length is right - left + 1; a run made of the seed alone gives 1.
            count += right - left + 1;
            x = left;
            for (; x <= right; x++) {
                marks[y * width + x] = 1;
            }
            x = right;
            for (; x >= left; x--) {
                // Points pushed above the first row or below the last are dropped by the y check
                // when popped; x always stays within 0..width-1 because it comes from the run.
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
        return count;
    }
    /// <summary>
    /// Same traversal as MeasureRegionRgb on the one-byte-per-pixel buffer, comparing a single
    /// value per pixel.
    /// </summary>
    private static int MeasureRegionGray(byte[] color, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        int count = 0;
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] == 1 || pixels[y * width + x] != color[0]) {
                continue;
            }
            int left = x;
            for (; left >= 0 && (pixels[y * width + left] == color[0] && marks[y * width + x] != 1); left--) {
            }
            left++;
            int right = x;
            for (; right < width && (pixels[y * width + right] == color[0] && marks[y * width + x] != 1); right++) {
            }
            right--;
            count += right - left + 1;
            x = left;
            for (; x <= right; x++) {
                marks[y * width + x] = 1;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
        return count;
    }
    /// <summary>
    /// Walks the same-colour region containing (x, y), setting its marks to 2. It scores each
    /// 4-connected pixel of a different colour on the region's border and keeps in nearest the one
    /// with the smallest squared distance to color. Ties keep the candidate seen first. nearest
    /// stays null if the region has no differently coloured neighbour, as when it covers the whole
    /// image. Marks are not consulted for border pixels, so neighbours already settled in this pass
    /// count as candidates too.
    /// </summary>
    private static void FindNearestNeighbourRgb(byte[] color, ref byte[] nearest, ref int nearestDistance, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            // Only mark 2 stops the walk, so pixels marked 1 by the measuring step are entered and
            // relabelled.
            if (y < 0 || y >= height || marks[y * width + x] == 2) {
                continue;
            }
            int left, right, distance;
            byte[] candidate;
            byte[] current = GetPixelRgb(3 * (y * width + x), pixels);
            // A popped pixel of another colour was pushed from a run above or below it: it is
            // scored as a candidate and not entered. Such pixels get no mark, so one may be scored
            // more than once, which cannot change the minimum.
            if (current[0] != color[0] || (current[1] != color[1] || current[2] != color[2])) {
                candidate = current;
                distance = ColorDistanceRgb(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
                continue;
            }
            left = x;
            for (; left >= 0 && (pixels[3 * (y * width + left)] == color[0] && (pixels[3 * (y * width + left) + 1] == color[1] && pixels[3 * (y * width + left) + 2] == color[2])); left--) {
            }
            left++;
            right = x;
            for (; right < width && (pixels[3 * (y * width + right)] == color[0] && (pixels[3 * (y * width + right) + 1] == color[1] && pixels[3 * (y * width + right) + 2] == color[2])); right++) {
            }
            right--;
            // The pixels just left and right of the run are scored here because the run scans stop
            // on them without pushing them; the bounds tests skip run ends that touch the image
            // edge.
            if (left > 0) {
                candidate = GetPixelRgb(3 * (y * width + left - 1), pixels);
                distance = ColorDistanceRgb(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
            }
            if (right < width - 1) {
                candidate = GetPixelRgb(3 * (y * width + right + 1), pixels);
                distance = ColorDistanceRgb(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
            }
            // Mark 2 both ends the walk for these pixels and tells FillRegionRgb which pixels
            // belong to the region.
            x = left;
            for (; x <= right; x++) {
                marks[y * width + x] = 2;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
    }
    /// <summary>
    /// Single-channel counterpart of FindNearestNeighbourRgb, with the same marks and the same tie
    /// rule.
    /// </summary>
    private static void FindNearestNeighbourGray(byte[] color, ref byte[] nearest, ref int nearestDistance, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] == 2) {
                continue;
            }
            int left, right, distance;
            byte[] candidate;
            byte[] current = GetPixelGray(y * width + x, pixels);
            if (current[0] != color[0]) {
                candidate = current;
                distance = ColorDistanceGray(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
                continue;
            }
            left = x;
            for (; left >= 0 && pixels[y * width + left] == color[0]; left--) {
            }
            left++;
            right = x;
            for (; right < width && pixels[y * width + right] == color[0]; right++) {
            }
            right--;
            if (left > 0) {
                candidate = GetPixelGray(y * width + left - 1, pixels);
                distance = ColorDistanceGray(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
            }
            if (right < width - 1) {
                candidate = GetPixelGray(y * width + right + 1, pixels);
                distance = ColorDistanceGray(color, candidate);
                if (nearest == null || distance < nearestDistance) {
                    nearest = candidate;
                    nearestDistance = distance;
                }
            }
            x = left;
            for (; x <= right; x++) {
                marks[y * width + x] = 2;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
    }
    /// <summary>
    /// Sets every pixel in the 4-connected area of mark 2 containing (x, y) to color and moves its
    /// marks to 3. It follows marks, not colours, so it can paint the region traced by
    /// FindNearestNeighbourRgb even when color equals the region's current colour. MergeRegionRgb
    /// relies on this to settle a region without changing it.
    /// </summary>
    private static void FillRegionRgb(byte[] color, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] != 2) {
                continue;
            }
            int left = x;
            for (; left >= 0 && marks[y * width + left] == 2; left--) {
            }
            left++;
            int right = x;
            for (; right < width && marks[y * width + right] == 2; right++) {
            }
            right--;
            x = left;
            for (; x <= right; x++) {
                pixels[3 * (y * width + x)] = color[0];
                pixels[3 * (y * width + x) + 1] = color[1];
                pixels[3 * (y * width + x) + 2] = color[2];
                // Setting 3 as soon as a pixel is painted keeps it from being popped and painted
                // again through a neighbouring run.
                marks[y * width + x] = 3;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
    }
    /// <summary>
    /// Single-channel counterpart of FillRegionRgb, with the same mark handling.
    /// </summary>
    private static void FillRegionGray(byte[] color, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] != 2) {
                continue;
            }
            int left = x;
            for (; left >= 0 && marks[y * width + left] == 2; left--) {
            }
            left++;
            int right = x;
            for (; right < width && marks[y * width + right] == 2; right++) {
            }
            right--;
            x = left;
            for (; x <= right; x++) {
                pixels[y * width + x] = color[0];
                marks[y * width + x] = 3;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
    }
    /// <summary>
    /// Settles a region large enough to keep. The 4-connected area of mark 1 around (x, y), as left
    /// by the measuring step, moves to mark 3 without any pixel change, so later seeds in the same
    /// sweep skip it.
    /// </summary>
    private static void MarkRegionKept(int x, int y, int width, int height, byte[] marks) {
        Stack<Point> pending = new Stack<Point>();
        pending.Push(new Point(x, y));
        while (pending.Count > 0) {
            Point next = pending.Pop();
            x = next.X;
            y = next.Y;
            if (y < 0 || y >= height || marks[y * width + x] != 1) {
                continue;
            }
            int left = x;
            for (; left >= 0 && marks[y * width + left] == 1; left--) {
            }
            left++;
            int right = x;
            for (; right < width && marks[y * width + right] == 1; right++) {
            }
            right--;
            x = left;
            for (; x <= right; x++) {
                marks[y * width + x] = 3;
            }
            x = right;
            for (; x >= left; x--) {
                pending.Push(new Point(x, y + 1));
                pending.Push(new Point(x, y - 1));
            }
        }
    }
    /// <summary>
    /// Decides one small region from its seed (x, y). The seed colour and the candidate are copies
    /// from GetPixelRgb, so painting the region cannot change them during the fill. Returns true
    /// only when the region took the neighbour's colour.
    /// </summary>
    private static bool MergeRegionRgb(double threshold, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        byte[] color = GetPixelRgb(3 * (y * width + x), pixels);
        byte[] nearest = null;
        int nearestDistance = 0;
        FindNearestNeighbourRgb(color, ref nearest, ref nearestDistance, x, y, width, height, pixels, marks);
        // When no neighbour was found, nothing is painted, the region keeps mark 2 and the method
        // returns false.
        if (nearest != null) {
            double deviation = ColorDistanceRgb(color, nearest);
            // deviation is the root-mean-square channel difference. Example: color (10, 20, 30)
            // and nearest (13, 24, 30) give 9 + 16 = 25, then 25 / 3 ≈ 8.33 and a deviation of
            // about 2.89, which merges for any threshold of 3 or more.
            deviation = Math.Sqrt(deviation / 3d);
            if (deviation > threshold) {
                // Above the threshold the region is painted with its own colour, which only moves
                // its marks from 2 to 3 and settles it.
                FillRegionRgb(color, x, y, width, height, pixels, marks);
            } else {
                FillRegionRgb(nearest, x, y, width, height, pixels, marks);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Grey form. The squared difference is still divided by 3, so a grey-level gap d gives a
    /// deviation of d/√3: a gap of 30 gives about 17.3.
    /// </summary>
    private static bool MergeRegionGray(double threshold, int x, int y, int width, int height, byte[] pixels, byte[] marks) {
        byte[] color = GetPixelGray(y * width + x, pixels);
        byte[] nearest = null;
        int nearestDistance = 0;
        FindNearestNeighbourGray(color, ref nearest, ref nearestDistance, x, y, width, height, pixels, marks);
        if (nearest != null) {
            double deviation = ColorDistanceGray(color, nearest);
            deviation = Math.Sqrt(deviation / 3d);
            if (deviation > threshold) {
                FillRegionGray(color, x, y, width, height, pixels, marks);
            } else {
                FillRegionGray(nearest, x, y, width, height, pixels, marks);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// One merge sweep. It visits pixels in row order, and each unmarked pixel starts a region that
    /// is measured, then either merged away when smaller than minSize or settled. Marks start at 0
    /// on each call, so areas merged in earlier passes count here as part of their new colour's
    /// region.
    /// </summary>
    private static void MergeSmallRegionsRgb(int pass, double strength, int width, int height, byte[] pixels, ProgressCallback progress) {
        byte[] marks;
        int x, y, step, minSize;
        int threshold = 0;
        step = 0;
        minSize = 1;
        // After the loop minSize is 2^pass and, for pass > 0, threshold is (int)(256 / (1 +
        // strength * pass)). With pass 0 they stay 1 and 0, and since every region has at least
        // one pixel nothing is merged. Example: pass 3 with strength 2 gives minSize 8 and
        // threshold (int)(256 / 7) = 36. With strength 0 the threshold is 256, above the largest
        // possible deviation of 255, so every small region that has a neighbour is merged.
        while (step < pass) {
            threshold = (int)(256d / (1d + strength * pass));
            step++;
            minSize *= 2;
        }
        marks = new byte[width * height];
        for (y = 0; y < height; y++) {
            for (x = 0; x < width; x++) {
                // Progress is reported for every pixel visited, as its linear index out of
                // width*height.
                if (progress != null) {
                    progress.Invoke(y * width + x, height * width, StringTable.Get(1491566238), 100);
                }
                // Pixels already measured, traced or settled in this sweep are skipped, so each
                // region is decided once, from its first pixel in row order.
                if (marks[y * width + x] == 0) {
                    int size = MeasureRegionRgb(GetPixelRgb(3 * (y * width + x), pixels), x, y, width, height, pixels, marks);
                    // Because regions are decided in scan order, a small region may take the
                    // colour of a neighbour that is already settled, or of one that is itself
                    // merged later in the sweep.
                    if (size < minSize) {
                        if (MergeRegionRgb((double)threshold, x, y, width, height, pixels, marks)) {
                            x--;
                        }
                    } else {
                        MarkRegionKept(x, y, width, height, marks);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Grey counterpart of MergeSmallRegionsRgb, with identical pass parameters.
    /// </summary>
    private static void MergeSmallRegionsGray(int pass, double strength, int width, int height, byte[] pixels, ProgressCallback progress) {
        byte[] marks;
        int x, y, step, minSize;
        int threshold = 0;
        step = 0;
        minSize = 1;
        while (step < pass) {
            threshold = (int)(256d / (1d + strength * pass));
            step++;
            minSize *= 2;
        }
        marks = new byte[width * height];
        for (y = 0; y < height; y++) {
            for (x = 0; x < width; x++) {
                if (progress != null) {
                    progress.Invoke(y * width + x, height * width, StringTable.Get(1491566238), 100);
                }
                if (marks[y * width + x] == 0) {
                    int size = MeasureRegionGray(GetPixelGray(y * width + x, pixels), x, y, width, height, pixels, marks);
                    if (size < minSize) {
                        if (MergeRegionGray((double)threshold, x, y, width, height, pixels, marks)) {
                            x--;
                        }
                    } else {
                        MarkRegionKept(x, y, width, height, marks);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns a fresh three-byte copy of the pixel at byte offset offset; callers hold these
    /// copies as colours while the buffer underneath is rewritten.
    /// </summary>
    private static byte[] GetPixelRgb(int offset, byte[] pixels) {
        return new byte[] { pixels[offset], pixels[offset + 1], pixels[offset + 2] };
    }
    /// <summary>
    /// One-byte copy for the grey buffer, indexed by pixel rather than by byte.
    /// </summary>
    private static byte[] GetPixelGray(int offset, byte[] pixels) {
        return new byte[] { pixels[offset] };
    }
}

internal sealed class DistanceTransform
{
    /// <summary>
    /// Weighted luminance with weights 0.3, 0.59 and 0.11, rounded by adding 0.5 before the byte
    /// cast; the weights sum to 1, so the result stays within 0..255. Example: (200, 100, 50) gives
    /// 60 + 59 + 5.5 + 0.5 = 125.
    /// </summary>
    private static int ToGray(int first, int second, int third) {
        return (byte)(first * 0.3 + second * 0.59 + third * 0.11 + 0.5);
    }
    /// <summary>
    /// For each pixel, finds the cost of the cheapest path found from any pixel whose grey value
    /// equals level. Entering a pixel costs its Penalty (near 0 for white, 1 for black), and a
    /// diagonal step costs √2 times that. If no pixel matches and limitBorder is false, every pixel
    /// keeps the start value 1e10.
    /// </summary>
    public static DistanceMap ComputeDistanceMap(Bitmap bitmap, byte level, bool limitBorder) {
        int x, y;
        float candidate, current;
        DistanceMap map = new DistanceMap();
        map.Height = bitmap.Height;
        map.Width = bitmap.Width;
        map.Distance = new float[bitmap.Height][];
        map.Penalty = new float[bitmap.Height][];
        for (y = 0; y < bitmap.Height; y++) {
            map.Distance[y] = new float[bitmap.Width];
            map.Penalty[y] = new float[bitmap.Width];
        }
        BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
        // The whole locked buffer is copied at once, padding included, so rows are addressed as y
        // * Stride rather than by width.
        byte[] pixels = new byte[data.Stride * data.Height];
        Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        int offset = 0;
        if (bitmap.PixelFormat == PixelFormat.Format24bppRgb) {
            for (y = 0; y < bitmap.Height; y++) {
                offset = y * data.Stride;
                x = 0;
                while (x < bitmap.Width) {
                    // Format24bppRgb stores each pixel as blue, green, red, so the bytes are
                    // passed to ToGray in reverse order to give it red first.
                    int gray = ToGray((int)pixels[offset + 2], (int)pixels[offset + 1], (int)pixels[offset]);
                    // Pixels exactly at level are sources with distance 0, and all others start at
                    // 1e10 as unreached. Penalty is 1 minus brightness, with 0.0039215684 ≈ 1/255:
                    // grey 51 gives 0.8, and grey 255 gives almost 0.
                    map.Distance[y][x] = gray == level ? 0f : 1e+10f;
                    float brightness = gray * 0.0039215684f;
                    map.Penalty[y][x] = 1f - brightness;
                    x++;
                    offset += 3;
                }
            }
        } else if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed) {
            for (y = 0; y < bitmap.Height; y++) {
                offset = y * data.Stride;
                x = 0;
                while (x < bitmap.Width) {
                    // An indexed pixel's palette index is used directly as its grey value.
                    int gray = pixels[offset];
                    map.Distance[y][x] = gray == level ? 0f : 1e+10f;
                    float brightness = gray * 0.0039215684f;
                    map.Penalty[y][x] = 1f - brightness;
                    x++;
                    offset++;
                }
            }
        }
        bitmap.UnlockBits(data);
        // With limitBorder, each edge pixel's start distance is capped at its own penalty, as if a
        // source lay just outside the image. A black border pixel then starts at 1 and a white one
        // near 0.
        if (limitBorder) {
            for (y = 0; y < bitmap.Height; y++) {
                if (map.Distance[y][0] > map.Penalty[y][0]) {
                    map.Distance[y][0] = map.Penalty[y][0];
                }
                if (map.Distance[y][bitmap.Width - 1] > map.Penalty[y][bitmap.Width - 1]) {
                    map.Distance[y][bitmap.Width - 1] = map.Penalty[y][bitmap.Width - 1];
                }
            }
            for (x = 0; x < bitmap.Width; x++) {
                if (map.Distance[0][x] > map.Penalty[0][x]) {
                    map.Distance[0][x] = map.Penalty[0][x];
                }
                if (map.Distance[bitmap.Height - 1][x] > map.Penalty[bitmap.Height - 1][x]) {
                    map.Distance[bitmap.Height - 1][x] = map.Penalty[bitmap.Height - 1][x];
                }
            }
        }
        // Forward sweep in row order: each non-source pixel takes the cheapest of its up-left, up,
        // left and up-right neighbours plus the cost of entering it, so values flow down and to
        // the right. Starting at 1 leaves row 0 and column 0 untouched here. Example: a source at
        // (0, 0) gives (1, 1), with penalty 0.5, the value 0 + 1.4142135 * 0.5 ≈ 0.707.
        for (y = 1; y < bitmap.Height; y++) {
            for (x = 1; x < bitmap.Width; x++) {
                // Sources are skipped, so they stay at 0.
                if (map.Distance[y][x] != 0f) {
                    current = map.Distance[y][x];
                    candidate = map.Distance[y - 1][x - 1] + 1.4142135f * map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                    candidate = map.Distance[y - 1][x] + map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                    candidate = map.Distance[y][x - 1] + map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                    // The up-right neighbour does not exist in the last column.
                    if (x + 1 < bitmap.Width) {
                        candidate = map.Distance[y - 1][x + 1] + 1.4142135f * map.Penalty[y][x];
                        if (candidate < current) {
                            current = map.Distance[y][x] = candidate;
                        }
                    }
                }
            }
        }
        // Backward pass propagates from the lower-right neighbours. It covers every pixel and
        // skips neighbours outside the image. Row 0 and column 0 are reached only here.
        for (y = bitmap.Height - 1; y >= 0; y--) {
            for (x = bitmap.Width - 1; x >= 0; x--) {
                // Sources are not skipped in this sweep, but every penalty is at least 0, so no
                // candidate can drop below their 0.
                current = map.Distance[y][x];
                if (y + 1 < bitmap.Height && x + 1 < bitmap.Width) {
                    candidate = map.Distance[y + 1][x + 1] + 1.4142135f * map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                }
                if (y + 1 < bitmap.Height) {
                    candidate = map.Distance[y + 1][x] + map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                }
                if (x + 1 < bitmap.Width) {
                    candidate = map.Distance[y][x + 1] + map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                }
                if (x - 1 >= 0 && y + 1 < bitmap.Height) {
                    candidate = map.Distance[y + 1][x - 1] + 1.4142135f * map.Penalty[y][x];
                    if (candidate < current) {
                        current = map.Distance[y][x] = candidate;
                    }
                }
            }
        }
        return map;
    }
    /// <summary>
    /// Result of ComputeDistanceMap; both grids are jagged arrays indexed [y][x], with Height rows
    /// of Width values each.
    /// </summary>
    public sealed class DistanceMap
    {
        public int Height;
        public int Width;
        /// <summary>
        /// Cost of entering each pixel, 1 - grey/255.
        /// </summary>
        public float[][] Penalty;
        /// <summary>
        /// Cheapest path cost to each pixel: 0 at sources, and 1e10 where nothing reached it.
        /// </summary>
        public float[][] Distance;
    }
}
