/*
 * Event handlers that each build a short text in memory and load it through OpenFile as though a
 * file had been opened. Every generator except ShowDelayed follows the same sequence: wrap a
 * MemoryStream in ConditionalCloseStream, switch close-through off, write lines from StringTable
 * formats, rewind, call OpenFile, switch close-through back on, then close. Each text begins and
 * ends with the same string-table entry. Where a method has sizes, it picks them once from
 * AppSettings.GetDisplayUnits and uses a smaller integer when the units are inches.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

public sealed partial class MainForm : Form {
	/// <summary>
	/// Writes a closed square of five corner lines in one two-argument format, starting and ending
	/// at (-s,-s). With s = 50 the points are (-50,-50), (-50,50), (50,50), (50,-50), (-50,-50),
	/// giving a square of side 2s centred on the origin.
	/// </summary>
	void DrawSquare(Object sender, EventArgs e) {
		MemoryStream fs = new MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int squareSize = 50;
			// In inches the half-side becomes 2, a 4-unit square, instead of 50, which gives 100
			// across.
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				squareSize = 2;
			}
			// StreamWriter.Close closes the stream it wraps, yet writer is rewound and read after
			// f.Close, so close-through to fs is switched off for the writing phase.
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491453768), -squareSize, -squareSize);
				f.WriteLine(StringTable.Get(1491453768), -squareSize, squareSize);
				f.WriteLine(StringTable.Get(1491453768), squareSize, squareSize);
				f.WriteLine(StringTable.Get(1491453768), squareSize, -squareSize);
				f.WriteLine(StringTable.Get(1491453768), -squareSize, -squareSize);
				f.WriteLine(StringTable.Get(1491422083));
				// Close flushes the StreamWriter's buffered text into writer before it is rewound
				// and read.
				f.Close();
			}
			// Rewinds so OpenFile reads the text from its first byte rather than from the end,
			// where writing stopped.
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			// Close-through is switched back on only after OpenFile has returned, so the following
			// Close also closes fs.
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Writes 1000 WriteTestMove outputs between the bracket lines, all with one feed value.
	/// </summary>
	void WriteDoubleValues(Object sender, EventArgs e) {
		double feed = 25;
		if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
			// feed is a double, so 25 / 25.4 keeps its fraction, about 0.984; in millimetres it
			// stays 25.
			feed /= 25.4;
		}
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				// Each call gets the same writer and the same feed, so the text holds exactly 1000
				// of its outputs plus the two bracket lines.
				for (int i = 0; i < 1000; i++) {
					WriteTestMove(f, feed);
				}
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Traces the outline of a square in steps: squareSize single-axis lines per side, each moving
	/// size units, ending back at the start.
	/// </summary>
	void DrawGrid(Object sender, EventArgs e) {
		int x = 0, y = 0;
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			// squareSize is both the step count and, in millimetres, the step length. In inches
			// there are still 10 steps but each is 1 unit, giving a 10 by 10 outline instead of
			// 100 by 100.
			int squareSize = 10;
			int size;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				size = 1; // inch movement
			} else {
				size = squareSize;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				// The start point is written with three arguments: x and y at 0 and a literal 0.
				f.WriteLine(StringTable.Get(1491388432), x, y, 0);
				for (int i = 0; i < squareSize; i++) {
					// x += size is evaluated before the line is formatted, so the first line
					// carries 10 in millimetres and x ends the loop at 100.
					f.WriteLine(StringTable.Get(1491388471), x += size);
				}
				for (int i = 0; i < squareSize; i++) {
					// The second side steps y up the same way, from 10 to 100, while x stays at
					// 100.
					f.WriteLine(StringTable.Get(1491388472), y += size);
				}
				for (int i = 0; i < squareSize; i++) {
					// The third and fourth sides undo the first two, so both coordinates return to
					// 0.
					f.WriteLine(StringTable.Get(1491388471), x -= size);
				}
				for (int i = 0; i < squareSize; i++) {
					f.WriteLine(StringTable.Get(1491388472), y -= size);
				}
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Writes fixed string-table lines between the bracket lines; it reads no settings, so the
	/// output is the same on every call.
	/// </summary>
	void WriteHelpText(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491389211));
				f.WriteLine(StringTable.Get(1491388457));
				f.WriteLine(StringTable.Get(1491388504));
				f.WriteLine(StringTable.Get(1491388528));
				f.WriteLine(StringTable.Get(1491388520));
				f.WriteLine(StringTable.Get(1491388806));
				f.WriteLine(StringTable.Get(1491388862));
				f.WriteLine(StringTable.Get(1491389537));
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Writes a closed path of 13 points, each moving one coordinate by arrowSize; the compound
	/// assignments in the argument lists run before each write.
	/// </summary>
	void DrawStepPattern(Object sender, EventArgs e) {

		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			// Traced in millimetres: (-25,-50), (25,-50), (25,0), (75,0), (75,50), (25,50),
			// (25,100), (-25,100), (-25,50), (-75,50), (-75,0), (-25,0), (-25,-50). Only arrowSize
			// follows the units, so in inches the start is still (-25,-50) and each step is 2.
			int squareSize = -25;
			int moveSize = -50;
			int arrowSize = 50;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				arrowSize = 2;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize);
				// Arguments are evaluated left to right, so a line that changes one variable
				// carries the other's current value.
				f.WriteLine(StringTable.Get(1491453796), squareSize += arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize += arrowSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize += arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize += arrowSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize -= arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize += arrowSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize -= arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize -= arrowSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize -= arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize -= arrowSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize += arrowSize, moveSize);
				f.WriteLine(StringTable.Get(1491453796), squareSize, moveSize -= arrowSize);
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Writes a zigzag of seven points: x advances by step each time, while y rises by amplitude
	/// once and then alternates by 2*amplitude.
	/// </summary>
	void DrawWavePattern(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int x = 0, y = 0;
			// In millimetres x runs 0, 30, …, 180 and y runs 0, 3, -3, 3, -3, 3, -3. Inches change
			// only step, to 1, so amplitude stays 3.
			int step = 30;
			int amplitude = 3;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				step = 1;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491453796), x, y);
				f.WriteLine(StringTable.Get(1491453796), x += step, y += amplitude);
				f.WriteLine(StringTable.Get(1491453796), x += step, y -= 2 * amplitude);
				f.WriteLine(StringTable.Get(1491453796), x += step, y += 2 * amplitude);
				f.WriteLine(StringTable.Get(1491453796), x += step, y -= 2 * amplitude);
				f.WriteLine(StringTable.Get(1491453796), x += step, y += 2 * amplitude);
				f.WriteLine(StringTable.Get(1491453796), x += step, y -= 2 * amplitude);
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Between an extra pair of string-table lines, writes the points (0,0) and (length,0) ten
	/// times; length is 100, or 4 in inches.
	/// </summary>
	void DrawDotGrid(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int length = 100;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				length = 4;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491462226));
				for (int i = 0; i < 10; i++) {
					f.WriteLine(StringTable.Get(1491453796), 0, 0);
					f.WriteLine(StringTable.Get(1491453796), length, 0);
				}
				f.WriteLine(StringTable.Get(1491462208));
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Follows the same sequence as DrawDotGrid and differs only in length: 10, or 1 in inches.
	/// </summary>
	void DrawDotLattice(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int length = 10;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				length = 1;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491462226));
				for (int i = 0; i < 10; i++) {
					f.WriteLine(StringTable.Get(1491453796), 0, 0);
					f.WriteLine(StringTable.Get(1491453796), length, 0);
				}
				f.WriteLine(StringTable.Get(1491462208));
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Writes no text of its own; it passes the fixed arguments 3000, true and false to
	/// GenerateRandomLayout.
	/// </summary>
	void ShowDelayed(Object sender, EventArgs e) {
		GenerateRandomLayout(3000, true, false);
	}
	/// <summary>
	/// Writes one header line, then 100 lines formatting i * 0.1 for i from 1 to 100, which covers
	/// 0.1 up to 10.
	/// </summary>
	void WriteScaleTable(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491389894));
				for (int i = 1; i <= 100; i++) {
					// InvariantCulture keeps a period as the decimal separator whatever the user's
					// locale, so 2.5 is never written as 2,5.
					f.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388845), i * 0.1));
				}
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Walks the 16 boundary points of a square of side 4*step, from (0,0) back to (0,0). After
	/// every point but the last it writes a one-value line holding either the full or the half test
	/// depth.
	/// </summary>
	void DrawMeasuredLattice(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int step = 30;
			// The (int) casts at use truncate toward zero, so a depth of 5 gives 5 and 2, and a
			// depth of -3 gives -3 and -1.
			double level = AppSettings.GetTestDepth().Number;
			double halfLevel = AppSettings.GetTestDepth().Number / 2;
			// Only step follows the units; the depth values are used as GetTestDepth returns them.
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				step = 1;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				// This line and the one after the last point wrap the point sequence, as in
				// DrawDotGrid.
				f.WriteLine(StringTable.Get(1491462226));
				f.WriteLine(StringTable.Get(1491453796), 0, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 2 * step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 3 * step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 4 * step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 4 * step, step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 4 * step, 2 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 4 * step, 3 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 4 * step, 4 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 3 * step, 4 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 2 * step, 4 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), step, 4 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 0, 4 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 0, 3 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 0, 2 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 0, step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 0, 0);
				f.WriteLine(StringTable.Get(1491462208));
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
	/// <summary>
	/// Uses the same scheme as DrawMeasuredLattice on a square of side 2*step: 8 boundary points
	/// from (0,0) back to (0,0), which is 60 across in millimetres.
	/// </summary>
	void DrawHalfLattice(Object sender, EventArgs e) {
		System.IO.MemoryStream fs = new System.IO.MemoryStream();
		using (ConditionalCloseStream writer = new ConditionalCloseStream(fs)) {
			int step = 30;
			// The depth is read twice and truncated by (int) in the same way, so an odd whole
			// depth such as 5 gives a half value of 2.
			double level = AppSettings.GetTestDepth().Number;
			double halfLevel = AppSettings.GetTestDepth().Number / 2;
			if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
				step = 1;
			}
			writer.SetCloseBase(false);
			using (StreamWriter f = new StreamWriter(writer)) {
				f.WriteLine(StringTable.Get(1491422083));
				f.WriteLine(StringTable.Get(1491462226));
				f.WriteLine(StringTable.Get(1491453796), 0, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 2 * step, 0);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 2 * step, step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 2 * step, 2 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), step, 2 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 0, 2 * step);
				f.WriteLine(StringTable.Get(1491453778), (int)level);
				f.WriteLine(StringTable.Get(1491453796), 0, step);
				f.WriteLine(StringTable.Get(1491453778), (int)halfLevel);
				f.WriteLine(StringTable.Get(1491453796), 0, 0);
				f.WriteLine(StringTable.Get(1491462208));
				f.WriteLine(StringTable.Get(1491422083));
				f.Close();
			}
			writer.Position = 0;
			OpenFile(StringTable.Get(1491389841), writer, false, default(EncodingMode));
			writer.SetCloseBase(true);
			writer.Close();
		}
		fs.Close();
	}
}
