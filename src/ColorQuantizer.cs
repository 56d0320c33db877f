/*
 * Reduces a 24-bit RGB or 8-bit indexed bitmap, in place, to at most numColors colors. Pixel
 * colors are first counted in a 128×128×128 histogram, where each cell merges two adjacent values
 * on every channel. Boxes in that color cube are then split at the midpoint of their longest side
 * until the color count is reached or no box can be split. Each box's count-weighted mean becomes
 * a palette entry. The same histogram array is then cleared and reused as a cache from cell to
 * palette index plus one. The cache is filled sixteen cells per axis at a time on first use, while
 * each pixel is replaced by its mapped color.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

internal sealed class ColorQuantizer {
	/// <summary>
	/// An axis-aligned box of histogram cells, with inclusive bounds on the 0–127 scale. Score is
	/// the sum of squared side lengths and decides which box is split next. PixelCount holds the
	/// number of occupied cells, not the number of pixels.
	/// </summary>
	private sealed class ColorBox {
		public int MinRed;
		public int MaxRed;

		public int MinGreen;
		public int MaxGreen;

		public int MinBlue;
		public int MaxBlue;

		public int Score;
		public int PixelCount;
	}
	/// <summary>
	/// Working state for one Quantize call. Palette and PaletteCounts hold 256 entries, of which
	/// the first PaletteCount are filled. Histogram is indexed by r*16384 + g*128 + b, with each
	/// channel halved.
	/// </summary>
	private sealed class QuantizeState {
		public int MaxColors, PaletteCount;
		public Color[] Palette;
		public int[] PaletteCounts;
		public int[] Histogram; // size = 16384 * 128
	}

	/// <summary>
	/// Only 24bpp RGB and 8bpp indexed images are changed; any other format returns untouched. The
	/// palette is built with Color.Empty, so pixels of the transparent color are counted like any
	/// other; that color only matters during mapping.
	/// </summary>
	public static void Quantize(FitSettings job, Bitmap img, int numColors, Color transparentBackgroundColor) {
		if (img.PixelFormat == PixelFormat.Format24bppRgb || img.PixelFormat == PixelFormat.Format8bppIndexed) {
			QuantizeState q = new QuantizeState();
			q.MaxColors = numColors;
			q.PaletteCount = 0;
			q.Palette = new Color[256];
			q.PaletteCounts = new int[256];
			q.Histogram = new int[2097152];

			BuildPalette(q, img, Color.Empty);
			ApplyPalette(q, img, transparentBackgroundColor, job.GetProgressCallback());
		}
	}

	/// <summary>
	/// Zeroes all 128^3 cells, whether they hold counts or cached palette indices.
	/// </summary>
	private static void ClearHistogram(int[] img) {
		for (int i = 0; i < 128; i++) {
			for (int j = 0; j < 128; j++) {
				for (int k = 0; k < 128; k++) {
					img[i * 128 * 128 + j * 128 + k] = 0;
				}
			}
		}
	}

	private static void BuildHistogram(int[] qadd, Bitmap src, Color transparentColor) {
		ClearHistogram(qadd);

		for (int y = 0; y < src.Height; y++) {
			for (int x = 0; x < src.Width; x++) {
				Color pixel = src.GetPixel(x, y);
				// A pixel is skipped only when a transparent color is given and its RGB matches it
				// exactly; alpha is ignored.
				if ((transparentColor == Color.Empty) || (pixel.R != transparentColor.R || pixel.G != transparentColor.G || pixel.B != transparentColor.B)) {
					// Halving each channel merges values 2c and 2c+1 into cell c, e.g. (200, 101,
					// 7) lands in cell (100, 50, 3).
					qadd[(pixel.R >> 1) * 128 * 128 + (pixel.G >> 1) * 128 + (pixel.B >> 1)]++;
				}
			}
		}
	}

	/// <summary>
	/// Scans only the first `which` boxes. The comparison is strict and starts from zero, so the
	/// earliest of equal scores wins and boxes with Score 0 (single cells) are never returned. A
	/// result of -1 means nothing is left to split.
	/// </summary>
	private static int FindLargestBox(ColorBox[] cube, int which) {
		int i;
		int maximum = 0;
		int c = -1;

		i = 0;

		while (i < which) {
			if (cube[i].Score > maximum) {
				c = i;
				maximum = cube[i].Score;
			}

			i++;
		}

		return c;
	}

	/// <summary>
	/// Tightens the box to the smallest bounds that still enclose every occupied cell, then
	/// recomputes Score and the occupied-cell count. Each axis search runs inside the bounds
	/// already tightened by the searches before it, so the red, green, blue order narrows later
	/// scans. An axis whose extent is already zero is not searched, and bounds stay unchanged where
	/// no occupied cell is found.
	/// </summary>
	private static void ShrinkBox(int[] qadd, ColorBox[] cube, int index) {
		int i, r, g, b;
		int rmin = cube[index].MinRed;
		int top1 = cube[index].MaxRed;
		int gmin = cube[index].MinGreen;
		int gmax = cube[index].MaxGreen;
		int bmin = cube[index].MinBlue;
		int bmax = cube[index].MaxBlue;

		// der erste Block findet die kleinsten Koordinaten
		if (top1 > rmin) {
			// Scans red planes upward; the first plane holding any nonzero cell becomes the new
			// minimum, and the goto leaves all three loops at once.
			for (r = rmin; r <= top1; ++r) {
				i = (r * 128 * 128) + (gmin * 128) + bmin;

				for (g = gmin; g <= gmax; ++g) {
					int j = i;
					for (b = bmin; b <= bmax; ++b) {
						if (qadd[j++] != 0) {
							cube[index].MinRed = rmin = r;
							goto durchstossen_1;
						}
					}

					i += 128;
				}
			}
		}
		durchstossen_1:

		// der zweite Block findet die größten Koordinaten
		if (top1 > rmin) {
			// Scans downward from the current maximum for the highest occupied red plane, within
			// the already raised minimum.
			for (r = top1; r >= rmin; --r) {
				i = (r * 128 * 128) + (gmin * 128) + bmin;

				for (g = gmin; g <= gmax; ++g) {
					int j = i;
					for (b = bmin; b <= bmax; ++b) {
						if (qadd[j++] != 0) {
							cube[index].MaxRed = top1 = r;
							goto durchstossen_2;
						}
					}

					i += 128;
				}
			}
		}
		durchstossen_2:
		if (gmax > gmin) {
			for (g = gmin; g <= gmax; ++g) {
				i = (rmin * 128 * 128) + (g * 128) + bmin;

				for (r = rmin; r <= top1; ++r) {
					int j = i;
					for (b = bmin; b <= bmax; ++b) {
						if (qadd[j++] != 0) {
							cube[index].MinGreen = gmin = g;
							goto durchstossen_3;
						}
					}

					i += (128 * 128);
				}
			}
		}
		durchstossen_3:
		if (gmax > gmin) {
			for (g = gmax; g >= gmin; --g) {
				i = (rmin * 128 * 128) + (g * 128) + bmin;

				for (r = rmin; r <= top1; ++r) {
					int j = i;

					for (b = bmin; b <= bmax; ++b) {
						if (qadd[j++] != 0) {
							cube[index].MaxGreen = gmax = g;
							goto durchstossen_4;
						}
					}
					i += (128 * 128);
				}
			}
		}
		durchstossen_4:
		if (bmax > bmin) {
			// For blue the innermost loop walks green, so j steps by 128 per green row instead of
			// by one.
			for (b = bmin; b <= bmax; ++b) {
				i = (rmin * 128 * 128) + (gmin * 128) + b;

				for (r = rmin; r <= top1; ++r) {
					int j = i;
					for (g = gmin; g <= gmax; ++g) {
						if (qadd[j] != 0) {
							cube[index].MinBlue = bmin = b;
							goto durchstossen_5;
						}
						j += 128;
					}
					i += (128 * 128);
				}
			}
		}
		durchstossen_5:
		if (bmax > bmin) {
			for (b = bmax; b >= bmin; --b) {
				i = (rmin * 128 * 128) + (gmin * 128) + b;

				for (r = rmin; r <= top1; ++r) {
					int j = i;
					for (g = gmin; g <= gmax; ++g) {
						if (qadd[j] != 0) {
							cube[index].MaxBlue = bmax = b;
							goto durchstossen_6;
						}
						j += 128;
					}
					i += (128 * 128);
				}
			}
		}
		durchstossen_6:
		r = top1 - rmin;
		g = gmax - gmin;
		b = bmax - bmin;

		// Squared extents: sides of 10, 4 and 0 cells give 100 + 16 + 0 = 116, and a single-cell
		// box scores 0.
		cube[index].Score = (r * r) + (g * g) + (b * b);

		// Counts occupied cells, not the pixels in them.
		int cnt = 0;
		for (r = rmin; r <= top1; ++r) {
			i = (r * 128 * 128) + (gmin * 128) + bmin;

			for (g = gmin; g <= gmax; ++g) {
				int j = i;

				for (b = bmin; b <= bmax; ++b) {
					if (qadd[j] != 0) {
						++cnt;
					}
					++j;
				}

				i += 128; /* Green inc */
			}
		}

		cube[index].PixelCount = cnt;
	}

	/// <summary>
	/// Grows the box list from pset boxes up to cnt. Each round splits the highest-scoring box,
	/// keeps its lower half in place and writes the upper half to slot pset. Returns the number of
	/// boxes in use, which is below cnt when every box has shrunk to a single cell.
	/// </summary>
	static private int CutBoxes(int[] qadd, ColorBox[] cube, int pset, int cnt) {
		for (; pset < cnt; pset++) {
			int set = FindLargestBox(cube, pset);
			if (set == -1)
				break; // es gibt keine Box mehr

			int tmp = pset;

			cube[tmp].MinRed = cube[set].MinRed;
			cube[tmp].MaxRed = cube[set].MaxRed;
			cube[tmp].MinGreen = cube[set].MinGreen;
			cube[tmp].MaxGreen = cube[set].MaxGreen;
			cube[tmp].MinBlue = cube[set].MinBlue;
			cube[tmp].MaxBlue = cube[set].MaxBlue;

			int rht = cube[set].MaxRed - cube[set].MinRed; // red height
			int ght = cube[set].MaxGreen - cube[set].MinGreen; // green height
			int blt = cube[set].MaxBlue - cube[set].MinBlue; // blue height

			// The split axis is the longest side. Green wins ties, red must be strictly longer
			// than green, and blue strictly longer than both; e.g. extents 5, 5, 3 split green.
			int top = ght;
			int cut = 1;

			if (rht > top) {
				top = rht;
				cut = 0;
			}

			if (blt > top)
				cut = 2;

			switch (cut) {
				case 0: // red
					// Midpoint split with both bounds inclusive: red 10..20 leaves 10..15 in the
					// old box and gives 16..20 to the new one.
					int tmp1 = (cube[set].MaxRed + cube[set].MinRed) / 2;
					cube[set].MaxRed = tmp1;
					cube[tmp].MinRed = tmp1 + 1;
				break;
				case 1: // green
					int tmp2 = (cube[set].MaxGreen + cube[set].MinGreen) / 2;
					cube[set].MaxGreen = tmp2;
					cube[tmp].MinGreen = tmp2 + 1;
				break;
				case 2: // blue
					int tmp3 = (cube[set].MaxBlue + cube[set].MinBlue) / 2;
					cube[set].MaxBlue = tmp3;
					cube[tmp].MinBlue = tmp3 + 1;
				break;
			}

			// Both halves are shrunk so their Scores reflect the cells they really hold before the
			// next FindLargestBox call.
			ShrinkBox(qadd, cube, set);
			ShrinkBox(qadd, cube, tmp);
		}

		return pset;
	}

	/// <summary>
	/// Averages the box's cells weighted by their pixel counts. Cell c stands for the 8-bit value
	/// 2c+1, and adding half the count before dividing rounds to nearest. For example, one cell c =
	/// 10 with 3 pixels gives r1 = 63, and (63 + 1) / 3 = 21.
	/// </summary>
	private static void ComputeBoxColor(QuantizeState q, ColorBox[] cube, int idx) {
		int i, rmin, rmax, gmin, gmax, bmin, bmax, x, b, r, g;
		long r1 = 0, g1 = 0, b1 = 0;
		int cnt = 0;

		rmin = cube[idx].MinRed;
		rmax = cube[idx].MaxRed;

		gmin = cube[idx].MinGreen;
		gmax = cube[idx].MaxGreen;

		bmin = cube[idx].MinBlue;
		bmax = cube[idx].MaxBlue;

		for (r = rmin; r <= rmax; ++r) {
			for (g = gmin; g <= gmax; ++g) {
				i = r * 128 * 128 + g * 128 + bmin;

				for (b = bmin; b <= bmax; ++b) {
					if ((x = q.Histogram[i++]) != 0) {
						cnt += x;
						r1 += ((r << 1) + 1) * (long)x;
						g1 += ((g << 1) + 1) * (long)x;
						b1 += ((b << 1) + 1) * (long)x;
					}
				}
			}
		}

		q.Palette[idx] = Color.FromArgb((byte)((r1 + (cnt >> 1)) / cnt), (byte)((g1 + (cnt >> 1)) / cnt), (byte)((b1 + (cnt >> 1)) / cnt));

		q.PaletteCounts[idx] = cnt;
	}

	/// <summary>
	/// Starts with one box spanning the whole cube and shrinks it to the occupied cells. It then
	/// splits up to MaxColors boxes and turns each box into the palette entry at the same index.
	/// </summary>
	private static void BuildPalette(QuantizeState q) {
		int set_count = q.MaxColors;
		ColorBox[] cube = new ColorBox[set_count];
		for (int i = 0; i < cube.Length; i++) {
			cube[i] = new ColorBox();
		}

		cube[0].MinRed = 0;
		cube[0].MaxRed = 127;
		cube[0].MinGreen = 0;
		cube[0].MaxGreen = 127;
		cube[0].MinBlue = 0;
		cube[0].MaxBlue = 127;

		ShrinkBox(q.Histogram, cube, 0);

		int set_color_level = CutBoxes(q.Histogram, cube, 1, set_count);

		q.PaletteCount = set_color_level;

		for (int i = 0; i < set_color_level; i++) {
			ComputeBoxColor(q, cube, i);
		}
	}

	/// <summary>
	/// Narrows the palette to the entries that can be nearest to some cell of one 16-cell block
	/// whose lowest cell centre is (r, gr, bl). Differences are weighted 2 on red, 3 on green and 1
	/// on blue before squaring. For each entry, dist is the squared distance to the nearest point
	/// of the block and y3 the distance to its farthest corner. The smallest y3 bounds every cell's
	/// nearest distance, so only entries with dist no greater than it are written to b; returns
	/// their count.
	/// </summary>
	private static int FindCandidates(QuantizeState q, int r, int gr, int bl, int[] b) {
		int set_count = q.PaletteCount;

		int x1, y1, y2, z1, z2, zb;
		int dist, value;
		int y3, z3, _optimum;
		int[] bh = new int[256];

		// The block spans from the lowest cell centre to the highest (r + 30) on each axis; z1 is
		// the midpoint that picks the farther end.
		x1 = r + 30; // RGB-Abstandsbereich bestimmen
		z1 = r + x1 >> 1;

		y1 = gr + 30;
		z2 = gr + y1 >> 1;

		y2 = bl + 30;
		zb = bl + y2 >> 1;

		_optimum = int.MaxValue;
		for (int i = 0; i < set_count; i++) {
			value = q.Palette[i].R;
			if (value < r) {
				z3 = (value - r) << 1;
				dist = z3 * z3;

				z3 = (value - x1) << 1;
				y3 = z3 * z3;
			} else if (value > x1) {
				z3 = (value - x1) << 1;
				dist = z3 * z3;

				z3 = (value - r) << 1;
				y3 = z3 * z3;
			} else {
				// Inside the block's range on this axis the nearest distance is zero, and only the
				// farther end adds to y3.
				dist = 0;

				if (value <= z1) {
					z3 = (value - x1) << 1;
					y3 = z3 * z3;
				} else {
					z3 = (value - r) << 1;
					y3 = z3 * z3;
				}
			}

			value = q.Palette[i].G;
			if (value < gr) {
				z3 = (value - gr) * 3;
				dist += z3 * z3;

				z3 = (value - y1) * 3;
				y3 += z3 * z3;
			} else if (value > y1) {
				z3 = (value - y1) * 3;
				dist += z3 * z3;

				z3 = (value - gr) * 3;
				y3 += z3 * z3;
			} else if (value <= z2) {
				z3 = (value - y1) * 3;
				y3 += z3 * z3;
			} else {
				z3 = (value - gr) * 3;
				y3 += z3 * z3;
			}

			value = q.Palette[i].B;
			if (value < bl) {
				z3 = value - bl;
				dist += z3 * z3;

				z3 = value - y2;
				y3 += z3 * z3;
			} else if (value > y2) {
				z3 = value - y2;
				dist += z3 * z3;

				z3 = value - bl;
				y3 += z3 * z3;
			} else if (value <= zb) {
				z3 = value - y2;
				y3 += z3 * z3;
			} else {
				z3 = value - bl;
				y3 += z3 * z3;
			}

			bh[i] = dist;
			if (y3 < _optimum) {
				_optimum = y3;
			}
		}

		int l = 0;
		for (int i = 0; i < set_count; ++i) {
			if (bh[i] <= _optimum) {
				b[l++] = i;
			}
		}

		return l;
	}

	/// <summary>
	/// Writes to b2, for each of the 4096 cells of the block in red, green, blue order, the
	/// candidate with the smallest weighted squared distance. Distances are updated by differences
	/// instead of recomputed. One cell adds 2 to a channel, so the red term changes by 8*rd + 16
	/// and that step grows by 32; green uses 12*gd + 36 growing by 72, blue 4*bd + 4 growing by 8.
	/// Example: centre 1 against R = 5 gives rd = -8 (64); the next cell gives 16, a change of -48.
	/// </summary>
	private static void FillVotes(QuantizeState q, int red, int green, int blue, int cnt, int[] b, int[] b2) {
		int[] vote = new int[4096];
		const int width = 16;
		for (int i = 0; i < vote.Length; i++) {
			vote[i] = int.MaxValue;
		}
		for (int k = 0; k < cnt; ++k) {
			int tmp = b[k];

			int rd = ((red - q.Palette[tmp].R) << 1);
			int valb2 = rd * rd;

			int gd = (green - q.Palette[tmp].G) * 3;
			valb2 += gd * gd;

			int bd = blue - q.Palette[tmp].B;
			valb2 += bd * bd;

			rd = rd * 8 + 16;
			gd = gd * 12 + 36;
			bd = bd * 4 + 4;

			int outCount = 0;
			for (int xd = width - 1; xd >= 0; xd--) {
				int tmp1 = valb2;
				int rd1 = gd;
				for (int yd = width - 1; yd >= 0; yd--) {
					int tmp2 = tmp1;
					int rd2 = bd;
					for (int zd = width - 1; zd >= 0; zd--) {
						// Strict comparison keeps the earlier candidate on ties, so the lower
						// palette index wins.
						if (tmp2 < vote[outCount]) {
							vote[outCount] = tmp2;
							b2[outCount] = tmp;
						}

						tmp2 += rd2;
						rd2 += 8;
						++outCount;
					}

					tmp1 += rd1;
					rd1 += 72;
				}

				valb2 += rd;
				rd += 32;
			}
		}
	}

	/// <summary>
	/// Fills the cache for the whole 16×16×16 block containing the given cell. Cell 37, for
	/// example, becomes block 2 with lowest centre 2*32 + 1 = 65. Each cell stores its chosen
	/// palette index plus one, so zero still means not yet computed.
	/// </summary>
	private static void FillCell(QuantizeState q, int red, int green, int blue) {
		int[] sim = new int[256];
		int[] r = new int[4096];
		red >>= 4;
		green >>= 4;
		blue >>= 4;

		int n = (red << 5) + 1;
		int p = (green << 5) + 1;
		int bl = (blue << 5) + 1;

		int cnt = FindCandidates(q, n, p, bl, sim);
		FillVotes(q, n, p, bl, cnt, sim, r);

		red <<= 4;
		green <<= 4;
		blue <<= 4;

		int tmp = 0;
		for (int k = 0; k < 16; k++) {
			for (int l = 0; l < 16; l++) {
				int add_index = (red + k) * 128 * 128 + (green + l) * 128 + blue;
				for (int p1 = 0; p1 < 16; p1++) {
					q.Histogram[add_index++] = r[tmp++] + 1;
				}
			}
		}
	}

	private static void BuildPalette(QuantizeState q, Bitmap src, Color transparentColor) {
		BuildHistogram(q.Histogram, src, transparentColor);
		BuildPalette(q);
	}

	/// <summary>
	/// Clears the histogram for reuse as the cell-to-palette cache, so it must run after
	/// BuildPalette has finished with the counts.
	/// </summary>
	private static void ApplyPalette(QuantizeState q, Bitmap src, Color transparentColor, ProgressCallback progress) {
		Color medianPixel = Color.FromArgb(255, 255, 255);
		ClearHistogram(q.Histogram);

		// First finds the palette color the transparent color maps to; every pixel later mapped to
		// that same color is replaced by the transparent color itself. Without a transparent
		// color, medianPixel stays white and is not compared.
		if (transparentColor != Color.Empty) {
			int tR = transparentColor.R >> 1;
			int tG = transparentColor.G >> 1;
			int tB = transparentColor.B >> 1;
			int tmp1 = (tR * (128 * 128)) + (tG * 128) + tB;

			if (q.Histogram[tmp1] == 0) {
				FillCell(q, tR, tG, tB);
			}

			medianPixel = q.Palette[q.Histogram[tmp1] - 1];
		}

		if (src.PixelFormat == PixelFormat.Format24bppRgb) {
			for (int y = 0; y < src.Height; y++) {
				for (int x = 0; x < src.Width; x++) {
					if (progress != null) {
						progress.Invoke(y * src.Width + x, src.Height * src.Width, StringTable.Get(1491566251), 100);
					}

					Color pixel = src.GetPixel(x, y);
					int R = pixel.R;
					int G = pixel.G;
					int B = pixel.B;

					int rh = R >> 1;
					int gh = G >> 1;
					int bh = B >> 1;

					int tmp = (rh * (128 * 128)) + (gh * 128) + bh;
					if (q.Histogram[tmp] == 0) {
						FillCell(q, rh, gh, bh);
					}

					// Cache entries are the palette index plus one, hence the minus one.
					Color newPixel = Color.FromArgb(q.Palette[q.Histogram[tmp] - 1].R, q.Palette[q.Histogram[tmp] - 1].G, q.Palette[q.Histogram[tmp] - 1].B);
					src.SetPixel(x, y, newPixel);

					if (transparentColor != Color.Empty) {
						if (newPixel == medianPixel)
							src.SetPixel(x, y, Color.FromArgb(transparentColor.R, transparentColor.G, transparentColor.B));
					}
				}
			}
		} else if (src.PixelFormat == PixelFormat.Format8bppIndexed) {
			// Maps every byte of the locked buffer, including any padding at the end of each
			// stride. Each byte is treated as a gray value with equal R, G and B, and is replaced
			// by the red component of its mapped color.
			BitmapData data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadWrite, src.PixelFormat);
			byte[] bytes = new byte[data.Stride * data.Height];
			Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);

			for (int i = 0; i < bytes.Length; i++) {
				if (progress != null) {
					progress.Invoke(i, bytes.Length, StringTable.Get(1491566251), 100);
				}

				int R = bytes[i];

				int rh = R >> 1;
				int gh = R >> 1;
				int bh = R >> 1;

				int tmp1 = (rh * (128 * 128)) + (gh * 128) + bh;
				if (q.Histogram[tmp1] == 0) {
					FillCell(q, rh, gh, bh);
				}

				Color newPixel = Color.FromArgb(q.Palette[q.Histogram[tmp1] - 1].R, q.Palette[q.Histogram[tmp1] - 1].G, q.Palette[q.Histogram[tmp1] - 1].B);
				bytes[i] = newPixel.R;

				if (transparentColor != Color.Empty) {
					if (newPixel == medianPixel)
						bytes[i] = transparentColor.R;
				}
			}

			// The edited bytes reach the bitmap only through this copy, before UnlockBits.
			Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
			src.UnlockBits(data);
		}
	}
}
