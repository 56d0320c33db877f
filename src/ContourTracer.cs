/*
 * Extracts outlines of same-coloured regions from a bitmap in two ways. TraceContours scans the
 * pixels and, at each unflagged border edge, follows pixel sides through TraceEdges and NextEdge,
 * which produces polygons of pixel-corner points. A scratch bitmap stores one bit per side of each
 * pixel, so each side is walked at most once. TraceRegions instead walks pixel centres through
 * same-coloured 8-neighbours using TraceRegion and Step, marking each used link at both of its
 * pixels in a separate scratch bitmap, and joins two branches when a walk dead-ends. Both flip
 * rows so that Y counts upward from the image's bottom edge, and both report progress per pixel
 * through the settings callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// 等高線抜きモジュール
/// </summary>
internal sealed class ContourTracer
{
	/// <summary>
	/// Selects which component Offset returns; None yields 0.
	/// </summary>
	private enum Axis
	{
		None = 0,
		Row = 1,
		Column = 2
	}

	/// <summary>
	/// Eight neighbour directions numbered counterclockwise from Up, so adding 2 turns 90° left and
	/// adding 4 reverses. Each value is also the bit index Mark uses in the TraceRegions scratch
	/// bitmap.
	/// </summary>
	private enum Direction
	{
		Up = 0,
		UpLeft = 1,
		Left = 2,
		DownLeft = 3,
		Down = 4,
		DownRight = 5,
		Right = 6,
		UpRight = 7
	}

	/// <summary>
	/// Pixel sides whose values 0 to 3 are bit indexes in the TraceContours scratch bitmap; End is
	/// not a side but NextEdge's signal that no continuation remains.
	/// </summary>
	private enum Edge
	{
		Right = 0,
		Top = 1,
		Left = 2,
		Bottom = 3,
		End = 4
	}

	/*    輪郭線追跡法    */
	public sealed class Contour
	{
		/// <summary>
		/// Outline vertices in walk order, with Y flipped so it grows upward: pixel-corner
		/// coordinates from TraceContours, pixel-centre coordinates from TraceRegions.
		/// </summary>
		public System.Collections.Generic.List<System.Drawing.Point> Points = new System.Collections.Generic.List<System.Drawing.Point>();

		/// <summary>
		/// Set true only for outlines that TraceContours starts from the bottom side of a pixel
		/// lying above an ignored pixel; every other outline gets false.
		/// </summary>
		public bool IsInner;

		/// <summary>
		/// Colour of the pixel the trace started on; every side or step of the trace stays on this
		/// colour.
		/// </summary>
		public System.Drawing.Color RegionColor;

		/// <summary>
		/// Set only by TraceRegion: true when the walk stopped because Step allowed no further
		/// move, false when it came back to its start pixel.
		/// </summary>
		public bool IsClosed;

		/// <summary>The index after i, wrapping round the outline.</summary>
		public int NextIndex(int i)
		{
			// Points must be non-empty, because with zero points the modulo throws
			// DivideByZeroException. With 4 points, index 3 gives 0.
			return (i + 1) % this.Points.Count;
		}

		/// <summary>The index before i, wrapping round the outline.</summary>
		public int PreviousIndex(int i)
		{
			// Adding Count before the modulo keeps the result non-negative: with 4 points, index 0
			// gives (0 - 1 + 4) % 4 = 3.
			return (i - 1 + this.Points.Count) % this.Points.Count;
		}
	}

	/// <summary>
	/// Returns the row or column change for one step. A diagonal (odd value) adds the offsets of
	/// its two neighbouring straight directions: UpLeft (1) is Up (0) plus Left (2), giving row -1
	/// and column -1. UpRight (7) uses 6 and (7 + 1) % 8 = 0.
	/// </summary>
	private static int Offset(Axis axis, Direction direction)
	{
		switch (axis) {
		case Axis.Row:
			if ((int)direction % 2 == 0)
				return RowOffset(direction);
			return RowOffset((Direction)((int)direction - 1)) + RowOffset((Direction)(((int)direction + 1) % 8));
		case Axis.Column:
			if ((int)direction % 2 == 0)
				return ColumnOffset(direction);
			return ColumnOffset((Direction)((int)direction - 1)) + ColumnOffset((Direction)(((int)direction + 1) % 8));
		}
		return 0;
	}

	/// <summary>
	/// Rows grow downward, so Up is -1; only Up and Down change the row.
	/// </summary>
	private static int RowOffset(Direction direction)
	{
		if (direction == Direction.Up)
			return -1;
		if (direction == Direction.Down)
			return 1;
		return 0;
	}

	/// <summary>
	/// Only Left and Right change the column; diagonals get theirs through the sum in Offset.
	/// </summary>
	private static int ColumnOffset(Direction direction)
	{
		if (direction == Direction.Left)
			return -1;
		if (direction == Direction.Right)
			return 1;
		return 0;
	}

	/*    辺境界の見た目の色抜き（ベイヤー）    */
	public static System.Collections.Generic.List<ContourTracer.Contour> TraceContours(FitSettings settings, System.Drawing.Bitmap bitmap, System.Drawing.Color ignoreColor)
	{
		// Scans every pixel from row 1, column 1 onward. A non-ignored pixel whose top side is an
		// unflagged border starts an outer outline. The pixel above is then checked for an
		// unflagged border bottom side. If the current pixel is ignored, that side starts an inner
		// outline traced with reverse preference. Otherwise it is traced with markOnly, which
		// flags its sides without keeping a contour.
		System.Collections.Generic.List<Contour> list = new System.Collections.Generic.List<Contour>();
		int y, x;
		// Scratch flags: bit n of each pixel's ARGB value marks Edge n of the matching source
		// pixel as already walked.
		System.Drawing.Bitmap visited = new System.Drawing.Bitmap(bitmap.Width, bitmap.Height);
		for (y=1;y < bitmap.Height;y++) {
			for (x=1;x < bitmap.Width;x++)
			{
				// The callback is fetched for every pixel and receives the linear index y * Width
				// + x against Width * Height; for example, pixel (row 2, column 3) of a 10-wide
				// image reports 23.
				if (settings.GetProgressCallback() != null)
					settings.GetProgressCallback().Invoke(y * bitmap.Width + x, bitmap.Height * bitmap.Width, StringTable.Get(1491566302), 100);
				Edge edge;
				System.Drawing.Color color = GetColor(bitmap, y, x);
				// An empty ignoreColor turns ignoring off; otherwise a pixel of that colour never
				// starts an outer trace.
				bool ignored = !ignoreColor.IsEmpty && color == ignoreColor;
				if (!ignored) {
					edge = Edge.Top;
					if (IsUnvisitedEdge(y, x, edge, bitmap, visited, color))
					{
						// Non-reverse tracing prefers going straight, then a diagonal turn, then
						// turning round the same pixel, so the outline follows 8-connected pixels.
						Contour outer = TraceEdges(bitmap, edge, y, x, visited, false, false);
						outer.IsInner = false;
						AddContour(list, outer);
					}
				}
				if (y >= 1) {
					// The pixel above is tested even when the current pixel is ignored, which is
					// how borders facing an ignored pixel are found.
					color = GetColor(bitmap, y - 1, x);
					if (ignoreColor.IsEmpty || !(color == ignoreColor)) {
						edge = Edge.Bottom;
						if (IsUnvisitedEdge(y - 1, x, edge, bitmap, visited, color))
						{
							Contour contour;
							if (ignored)
							{
								contour = TraceEdges(bitmap, edge, y - 1, x, visited, true, false);
								contour.IsInner = true;
								AddContour(list, contour);
							}
							else
							{
								// The result is discarded; the call only sets the side flags along
								// this border, so later scan positions find them already flagged.
								contour = TraceEdges(bitmap, edge, y - 1, x, visited, true, true);
							}
						}
					}
				}
			}
		}
		// Releases the scratch bitmap's GDI+ resources; the returned contours hold no reference to
		// it.
		visited.Dispose();
		visited = null;
		return list;
	}

	/// <summary>
	/// Walks border sides of the start pixel's colour until NextEdge reports End. Each round
	/// appends the current corner point (unless markOnly), flags the current side and asks NextEdge
	/// for the next side, which also moves row and col. Because the start side is flagged in the
	/// first round, the walk ends when it reaches the start again. With markOnly only RegionColor
	/// is set, and the contour keeps no points.
	/// </summary>
	private static ContourTracer.Contour TraceEdges(System.Drawing.Bitmap bitmap, ContourTracer.Edge startEdge, int startRow, int startCol, System.Drawing.Bitmap visited, bool reverse,
		bool markOnly)
	{
		ContourTracer.Contour contour = new ContourTracer.Contour();
		int row = startRow;
		int col = startCol;
		ContourTracer.Edge edge = startEdge;
		System.Drawing.Point point = default(System.Drawing.Point);
		// The first point is the corner where the start side ends in the walk: Top gives top-left,
		// Right top-right, Bottom bottom-right and Left bottom-left. For example, with Height 10
		// and the Top side of row 2, column 5: X = 5 and Y = 10 - 2 - 1 + 1 = 8.
		point.X = col + ((edge == Edge.Right || edge == Edge.Bottom) ? 1 : 0);
		point.Y = bitmap.Height - row - 1 + ((edge == Edge.Top || edge == Edge.Right) ? 1 : 0);
		if (!markOnly)
		{
			contour = new ContourTracer.Contour();
		}
		contour.RegionColor = GetColor(bitmap, row, col);
		do
		{
			if (!markOnly)
			{
				AddPoint(contour, point);
			}
			MarkEdge(edge, row, col, visited);
			point = NextEdge(bitmap, ref edge, ref row, ref col, contour.RegionColor, reverse, visited);
		}
		while (edge != Edge.End);
		return contour;
	}

	// 新等高線抜き機能
	public static System.Collections.Generic.List<ContourTracer.Contour> TraceRegions(FitSettings settings, Bitmap bitmap, Color ignoreColor)
	{
		// Scans pixels in row order, but x advances only when the pixel is ignored, when no start
		// direction is usable, or when a dead-ended walk finds no second branch. Otherwise the
		// same pixel is scanned again. Every walk marks at least its start link, so the repeated
		// scans eventually run out of start directions.
		List<Contour> list = new List<Contour>();
		int y, x;
		// Scratch flags for this method: bit d of a pixel marks its link in Direction d as used,
		// and TraceRegion sets both ends of every link it walks.
		Bitmap visited = new Bitmap(bitmap.Width, bitmap.Height);
		for (y = 0; y < bitmap.Height; y++) {
			x = 0;
			while (x < bitmap.Width) {
				if (settings.GetProgressCallback() != null)
					settings.GetProgressCallback().Invoke(y * bitmap.Width + x, bitmap.Height * bitmap.Width, StringTable.Get(1491566272), 100);
				Contour contour;
				Direction direction = Direction.Right;
				System.Drawing.Color color = GetColor(bitmap, y, x);
				// No walk enters these pixels either, since walks stay on their start colour.
				if (color == ignoreColor) {
					x++;
					continue;
				}
				// Only the four directions pointing at pixels not yet scanned are tried, in the
				// order Right, DownRight, Down, DownLeft; the first usable one starts the walk.
				if (IsUnusableStart(y, x, direction, bitmap, visited)) {
					direction = Direction.DownRight;
					if (IsUnusableStart(y, x, direction, bitmap, visited)) {
						direction = Direction.Down;
						if (IsUnusableStart(y, x, direction, bitmap, visited)) {
							direction = Direction.DownLeft;
							if (IsUnusableStart(y, x, direction, bitmap, visited)) {
								x++;
								continue;
							}
						}
					}
				}
				contour = TraceRegion(bitmap, direction, y, x, visited);
				// IsClosed true means the walk dead-ended, so the start may lie in the middle of a
				// line. A second walk from the same pixel in another forward direction is then
				// tried, and its points are put in front.
				if (contour.IsClosed) {
					Contour rest;
					bool found = false;
					// The fallback order depends on the first direction; for example, after Right
					// it tries Down, then DownLeft, then DownRight. Only CanStep is checked here,
					// not the stricter start tests.
					if (direction == Direction.Right) {
						direction = Direction.Down;
						if (!(found = CanStep(y, x, direction, bitmap, visited))) {
							direction = Direction.DownLeft;
							if (!(found = CanStep(y, x, direction, bitmap, visited))) {
								direction = Direction.DownRight;
								found = CanStep(y, x, direction, bitmap, visited);
							}
						}
					}
					else if (direction == Direction.DownRight) {
						direction = Direction.DownLeft;
						if (!(found = CanStep(y, x, direction, bitmap, visited))) {
							direction = Direction.Right;
							if (!(found = CanStep(y, x, direction, bitmap, visited))) {
								direction = Direction.Down;
								found = CanStep(y, x, direction, bitmap, visited);
							}
						}
					}
					else if (direction == Direction.Down) {
						direction = Direction.Right;
						if (!(found = CanStep(y, x, direction, bitmap, visited))) {
							direction = Direction.DownRight;
							if (!(found = CanStep(y, x, direction, bitmap, visited))) {
								direction = Direction.DownLeft;
								found = CanStep(y, x, direction, bitmap, visited);
							}
						}
					}
					else if (direction == Direction.DownLeft) {
						direction = Direction.DownRight;
						if (!(found = CanStep(y, x, direction, bitmap, visited))) {
							direction = Direction.Right;
							if (!(found = CanStep(y, x, direction, bitmap, visited))) {
								direction = Direction.Down;
								found = CanStep(y, x, direction, bitmap, visited);
							}
						}
					}
					if (found) {
						rest = TraceRegion(bitmap, direction, y, x, visited);
						// Joins the two branches end to end: with rest [S, a, b] and contour [S,
						// c, d], the result is [b, a, S, c, d]. The joined contour keeps IsClosed
						// true.
						PrependPoints(contour, rest);
					}
					else {
						// Without a second branch the scan moves on; after a successful join x
						// stays, so the same pixel is tried again.
						x++;
					}
				}
				contour.IsInner = false;
				// A walk holding only its start point is not added.
				if (contour.Points.Count > 1) {
					AddContour(list, contour);
				}
			}
		}
		visited.Dispose();
		visited = null;

		return list;
	}

	/// <summary>
	/// True when no walk should start here in this direction. That is the case if the first step is
	/// not allowed; or if the next pixel cannot continue straight while the start pixel has more
	/// than 2 same-coloured neighbours; or if either pixel has more than 4 same-coloured
	/// neighbours; or if both pixels already carry marks off this direction's axis.
	/// </summary>
	private static bool IsUnusableStart(int row, int col, Direction direction, Bitmap bitmap, Bitmap visited)
	{
		int nextRow = Offset(Axis.Row, direction) + row;
		int nextCol = Offset(Axis.Column, direction) + col;
		// Because || stops at the first true test, the later tests run only after CanStep has
		// confirmed that nextRow and nextCol lie inside the image, which their GetPixel reads
		// need.
		return !CanStep(row, col, direction, bitmap, visited)
			|| (!CanStep(nextRow, nextCol, direction, bitmap, visited) && CountSameNeighbors(row, col, bitmap) > 2)
			|| CountSameNeighbors(row, col, bitmap) > 4
			|| CountSameNeighbors(nextRow, nextCol, bitmap) > 4
			|| (IsCrossed(row, col, direction, visited) && IsCrossed(nextRow, nextCol, direction, visited));
	}

	// 新等高線抜き機能
	private static ContourTracer.Contour TraceRegion(Bitmap bitmap, Direction direction, int startRow, int startCol, Bitmap visited)
	{
		// Walks pixel centres from the start and appends each pixel reached, until Step refuses
		// (IsClosed becomes true) or the walk returns to the start pixel, which is not appended
		// again. Each step marks the link on the pixel left and the reverse link on the pixel
		// entered.
		ContourTracer.Contour result = new ContourTracer.Contour();
		Direction startDirection = direction;
		int row = startRow;
		int col = startCol;
		result.IsClosed = false;
		result.RegionColor = GetColor(bitmap, row, col);
		System.Drawing.Point point = default(System.Drawing.Point);
		point.X = col;
		point.Y = bitmap.Height - row - 1;
		AddPoint(result, point);
		while (true)
		{
			int previousRow = row;
			int previousCol = col;
			// When Step returns false after its crossing checks, it may already have moved row and
			// col; the break leaves those values unused.
			if (!Step(ref row, ref col, ref direction, bitmap, visited))
			{
				result.IsClosed = true;
				break;
			}
			// The start pixel's outgoing link stays unmarked during the walk and is marked once,
			// with startDirection, after the loop.
			if (previousRow != startRow || previousCol != startCol)
			{
				Mark(previousRow, previousCol, direction, visited);
			}
			// The reverse direction is direction + 4 modulo 8: arriving with Right (6) marks Left
			// (2) on the new pixel.
			Mark(row, col, (Direction)(((int)direction + 4) % 8), visited);
			if (row == startRow && col == startCol)
			{
				break;
			}
			point.X = col;
			point.Y = bitmap.Height - row - 1;
			AddPoint(result, point);
		}
		Mark(startRow, startCol, startDirection, visited);
		return result;
	}

	/// <summary>
	/// A step is allowed only if this link is unmarked and the neighbour, inside the image, has the
	/// same colour.
	/// </summary>
	private static bool CanStep(int row, int col, Direction direction, Bitmap bitmap, Bitmap visited)
	{
		// Only the bit on the pixel being left is read, but TraceRegion marks both ends, so a used
		// link is refused from either side.
		if (IsMarked(row, col, direction, visited))
			return false;
		int nextRow = Offset(Axis.Row, direction) + row;
		int nextCol = Offset(Axis.Column, direction) + col;
		if (nextRow >= 0 && nextCol >= 0 && nextRow < bitmap.Height && nextCol < bitmap.Width)
			return GetColor(bitmap, nextRow, nextCol) == GetColor(bitmap, row, col);
		return false;
	}

	/// <summary>
	/// Inserts the source points after the first one at the front of target, one at a time, which
	/// reverses their order. Index 0 is skipped because both walks begin on the same pixel. Null
	/// arguments, or a source with at most one point, leave target unchanged.
	/// </summary>
	private static void PrependPoints(ContourTracer.Contour target, ContourTracer.Contour source)
	{
		if (target == null)
			return;
		if (source == null)
			return;
		if (source.Points.Count <= 1)
			return;
		int y;
		for (y = 1; y < source.Points.Count; y++) {
			target.Points.Insert(0, source.Points[y]);
		}
	}

	private static void AddContour(List<Contour> list, Contour contour)
	{
		list.Add(contour);
	}

	private static void AddPoint(Contour contour, System.Drawing.Point point)
	{
		contour.Points.Add(point);
	}

	/// <summary>
	/// A side can start a trace only when it is not flagged and IsBorder accepts it for the given
	/// colour.
	/// </summary>
	private static bool IsUnvisitedEdge(int row, int col, Edge edge, Bitmap bitmap, Bitmap visited, Color color)
	{
		if (IsEdgeVisited(edge, row, col, visited))
			return false;
		return IsBorder(edge, bitmap, row, col, color);
	}

	/// <summary>
	/// The pixel must itself have the colour. A side then counts as a border when it lies on the
	/// image edge or the pixel across it differs; the bounds test comes first, so no read falls
	/// outside the image. End has no neighbour and throws.
	/// </summary>
	private static bool IsBorder(Edge edge, Bitmap bitmap, int row, int col, Color color)
	{
		if (GetColor(bitmap, row, col) != color)
			return false;
		switch (edge) {
		case Edge.Left:
			return col == 0 || GetColor(bitmap, row, col - 1) != color;
		case Edge.Top:
			return row == 0 || GetColor(bitmap, row - 1, col) != color;
		case Edge.Right:
			return col == bitmap.Width - 1 || GetColor(bitmap, row, col + 1) != color;
		case Edge.Bottom:
			return row == bitmap.Height - 1 || GetColor(bitmap, row + 1, col) != color;
		case Edge.End:
		default:
			throw new System.Exception();
		}
	}

	private static void MarkEdge(Edge edge, int row, int col, Bitmap visited)
	{
		// The shift binds tighter than |, so only bit edge is added: marking Top (1) on a value of
		// 0 gives 2, and marking Left afterwards gives 6.
		int argb = visited.GetPixel(col, row).ToArgb() | 1 << (int)edge;
		visited.SetPixel(col, row, System.Drawing.Color.FromArgb(argb));
	}

	private static void Mark(int row, int col, Direction direction, Bitmap visited)
	{
		// Uses the same flag scheme with Direction bits 0 to 7, all in the low byte of the ARGB
		// value.
		int argb = visited.GetPixel(col, row).ToArgb() | 1 << (int)direction;
		visited.SetPixel(col, row, System.Drawing.Color.FromArgb(argb));
	}

	private static bool IsMarked(int row, int col, Direction direction, Bitmap visited)
	{
		return (visited.GetPixel(col, row).ToArgb() & 1 << (int)direction) != 0;
	}

	private static bool IsCrossed(int row, int col, Direction direction, Bitmap visited)
	{
		// Tests for any mark other than this direction and its reverse. For Right (6) the mask is
		// 255 - 64 - 4 = 187, so marks for Up, UpLeft, DownLeft, Down, DownRight and UpRight
		// count.
		return (visited.GetPixel(col, row).ToArgb() & (255 - (1 << (int)direction) - (1 << ((int)direction + 4) % 8))) != 0;
	}

	/// <summary>
	/// Tries directions in a fixed preference from the current one: straight, 90° left, 90° right,
	/// 45° left, 45° right, 135° left, 135° right, and never the reverse. Starting at Right (6),
	/// the order is 6, 0, 4, 7, 5, 1, 3. The first allowed step updates row, col and direction.
	/// </summary>
	private static bool Step(ref int row, ref int col, ref Direction direction, Bitmap bitmap, Bitmap visited)
	{
		int startRow = row;
		int startCol = col;
		Direction first = direction;
		Direction candidate = direction;
		while (true)
		{
			if (CanStep(startRow, startCol, candidate, bitmap, visited))
			{
				row = startRow + Offset(Axis.Row, candidate);
				col = startCol + Offset(Axis.Column, candidate);
				direction = candidate;
				break;
			}
			if (first == candidate)
			{
				candidate = (Direction)(((int)first + 2) % 8);
			}
			else if (((int)first + 2) % 8 == (int)candidate)
			{
				candidate = (Direction)(((int)first + 6) % 8);
			}
			else if (((int)first + 6) % 8 == (int)candidate)
			{
				candidate = (Direction)(((int)first + 1) % 8);
			}
			else if (((int)first + 1) % 8 == (int)candidate)
			{
				candidate = (Direction)(((int)first + 7) % 8);
			}
			else if (((int)first + 7) % 8 == (int)candidate)
			{
				candidate = (Direction)(((int)first + 3) % 8);
			}
			else if (((int)first + 3) % 8 == (int)candidate)
			{
				candidate = (Direction)(((int)first + 5) % 8);
			}
			else if (((int)first + 5) % 8 == (int)candidate)
			{
				// All seven candidates failed, so row and col are unchanged and the return below
				// is false.
				break;
			}
		}
		// A step is reported only if it moved and the link is not crossed at both ends. When both
		// ends are crossed, the move has still been written to row, col and direction.
		return (row != startRow || col != startCol) && (!IsCrossed(startRow, startCol, candidate, visited) || !IsCrossed(startRow + Offset(Axis.Row, candidate), startCol + Offset(Axis.Column, candidate), candidate, visited));
	}

	// 新等高線抜き機能
	private static System.Drawing.Color GetColor(Bitmap bitmap, int row, int col)
	{
		// GetPixel takes x and then y, so row and column swap places here.
		return bitmap.GetPixel(col, row);
	}

	// 新等高線抜き機能
	private static int CountSameNeighbors(int row, int col, Bitmap bitmap)
	{
		// Counts the neighbours inside the image that have exactly the same colour, from 0 to 8; a
		// corner pixel can reach at most 3.
		Color color = GetColor(bitmap, row, col);
		int count = 0;
		int i;
		for (i = 0; i <= 7; i++) {
			int rowOffset = Offset(Axis.Row, (Direction)i);
			int colOffset = Offset(Axis.Column, (Direction)i);
			int neighborRow = row + rowOffset;
			int neighborCol = col + colOffset;
			if (neighborRow >= 0 && neighborRow < bitmap.Height && neighborCol >= 0 && neighborCol < bitmap.Width && GetColor(bitmap, neighborRow, neighborCol) == color) {
				count++;
			}
		}
		return count;
	}

	private static bool IsEdgeVisited(Edge edge, int row, int col, Bitmap visited)
	{
		// End has no bit, so it reads as unvisited.
		if (edge != Edge.End)
			return (visited.GetPixel(col, row).ToArgb() & 1 << (int)edge) != 0;
		return false;
	}

	/// <summary>
	/// Moves from the current side to the next unflagged border side of the same colour, updating
	/// edge, row and col, and returns the corner where the new side ends. Without reverse it tries
	/// straight on, then the outward turn onto the diagonal pixel, then the inward turn onto the
	/// same pixel. With reverse it tries the inward turn first, then straight, then the diagonal.
	/// If nothing fits, edge becomes End and the point is default.
	/// </summary>
	private static System.Drawing.Point NextEdge(Bitmap bitmap, ref Edge edge, ref int row, ref int col, Color color, bool reverse,
		Bitmap visited)
	{
		System.Drawing.Point result = default(System.Drawing.Point);
		if(!reverse)
		{
			switch (edge) {
			case Edge.Top:
				// Top sides are walked leftward, so the left neighbour's top side continues the
				// line and ends at its top-left corner.
				if (col >= 1 && !IsEdgeVisited(Edge.Top, row, col - 1, visited) && IsBorder(Edge.Top, bitmap, row, col - 1, color)) {
					col--;
					result.X = col;
					result.Y = bitmap.Height - row;
					return result;
				}
				// Diagonal move onto the right side of the up-left pixel. It is refused when both
				// flags of either pair on the pixel above and the pixel to the left are set; all
				// four of those sides touch the corner being turned.
				if (col >= 1 && row >= 1 && !IsEdgeVisited(Edge.Right, row - 1, col - 1, visited) && IsBorder(Edge.Right, bitmap, row - 1, col - 1, color)) {
					if (!IsEdgeVisited(Edge.Left, row - 1, col, visited) || !IsEdgeVisited(Edge.Top, row, col - 1, visited)) {
						if (!IsEdgeVisited(Edge.Bottom, row - 1, col, visited) || !IsEdgeVisited(Edge.Right, row, col - 1, visited)) {
							edge = Edge.Right;
							col--;
							row--;
							result.X = col + 1;
							result.Y = bitmap.Height - row;
							return result;
						}
					}
				}
				// Inward turn onto the same pixel's left side, which ends at its bottom-left
				// corner.
				if (!IsEdgeVisited(Edge.Left, row, col, visited) && IsBorder(Edge.Left, bitmap, row, col, color)) {
					edge = Edge.Left;
					result.X = col;
					result.Y = bitmap.Height - row - 1;
					return result;
				}
				edge = Edge.End;
				return result;
			case Edge.Right:
				// Right sides are walked upward, continuing on the pixel above.
				if (row >= 1 && !IsEdgeVisited(Edge.Right, row - 1, col, visited) && IsBorder(Edge.Right, bitmap, row - 1, col, color)) {
					row--;
					result.X = col + 1;
					result.Y = bitmap.Height - row;
					return result;
				}
				if (col + 1 < visited.Width && row >= 1 && !IsEdgeVisited(Edge.Bottom, row - 1, col + 1, visited) && IsBorder(Edge.Bottom, bitmap, row - 1, col + 1, color)) {
					if (!IsEdgeVisited(Edge.Left, row, col + 1, visited) || !IsEdgeVisited(Edge.Bottom, row - 1, col, visited)) {
						if (!IsEdgeVisited(Edge.Top, row, col + 1, visited) || !IsEdgeVisited(Edge.Right, row - 1, col, visited)) {
							edge = Edge.Bottom;
							col++;
							row--;
							result.X = col + 1;
							result.Y = bitmap.Height - row - 1;
							return result;
						}
					}
				}
				if (!IsEdgeVisited(Edge.Top, row, col, visited) && IsBorder(Edge.Top, bitmap, row, col, color)) {
					edge = Edge.Top;
					result.X = col;
					result.Y = bitmap.Height - row;
					return result;
				}
				edge = Edge.End;
				return result;
			case Edge.Bottom:
				// Bottom sides are walked rightward, and the width test keeps col + 1 inside the
				// image.
				if (col + 1 < visited.Width && !IsEdgeVisited(Edge.Bottom, row, col + 1, visited) && IsBorder(Edge.Bottom, bitmap, row, col + 1, color)) {
					col++;
					result.X = col + 1;
					result.Y = bitmap.Height - row - 1;
					return result;
				}
				if (col + 1 < visited.Width && row + 1 < visited.Height && !IsEdgeVisited(Edge.Left, row + 1, col + 1, visited) && IsBorder(Edge.Left, bitmap, row + 1, col + 1, color)) {
					if (!IsEdgeVisited(Edge.Top, row + 1, col, visited) || !IsEdgeVisited(Edge.Left, row, col + 1, visited)) {
						if (!IsEdgeVisited(Edge.Right, row + 1, col, visited) || !IsEdgeVisited(Edge.Bottom, row, col + 1, visited)) {
							edge = Edge.Left;
							col++;
							row++;
							result.X = col;
							result.Y = bitmap.Height - row - 1;
							return result;
						}
					}
				}
				if (!IsEdgeVisited(Edge.Right, row, col, visited) && IsBorder(Edge.Right, bitmap, row, col, color)) {
					edge = Edge.Right;
					result.X = col + 1;
					result.Y = bitmap.Height - row;
					return result;
				}
				edge = Edge.End;
				return result;
			case Edge.Left:
				// Left sides are walked downward, continuing on the pixel below.
				if (row + 1 < visited.Height && !IsEdgeVisited(Edge.Left, row + 1, col, visited) && IsBorder(Edge.Left, bitmap, row + 1, col, color)) {
					row++;
					result.X = col;
					result.Y = bitmap.Height - row - 1;
					return result;
				}
				if (col >= 1 && row + 1 < visited.Height && !IsEdgeVisited(Edge.Top, row + 1, col - 1, visited) && IsBorder(Edge.Top, bitmap, row + 1, col - 1, color)) {
					if (!IsEdgeVisited(Edge.Right, row, col - 1, visited) || !IsEdgeVisited(Edge.Top, row + 1, col, visited)) {
						if (!IsEdgeVisited(Edge.Bottom, row, col - 1, visited) || !IsEdgeVisited(Edge.Left, row + 1, col, visited)) {
							edge = Edge.Top;
							col--;
							row++;
							result.X = col;
							result.Y = bitmap.Height - row;
							return result;
						}
					}
				}
				if (!IsEdgeVisited(Edge.Bottom, row, col, visited) && IsBorder(Edge.Bottom, bitmap, row, col, color)) {
					edge = Edge.Bottom;
					result.X = col + 1;
					result.Y = bitmap.Height - row - 1;
					return result;
				}
				edge = Edge.End;
				return result;
			case Edge.End:
			default:
				edge = Edge.End;
				return result;
			}
		}
		else
		{
			switch (edge) {
			case Edge.Right:
				// The reverse order tries the inward turn first, so the walk stays on the current
				// pixel where it can; its diagonal moves skip the corner-flag tests used without
				// reverse.
				if (!IsEdgeVisited(Edge.Top, row, col, visited) && IsBorder(Edge.Top, bitmap, row, col, color)) {
					edge = Edge.Top;
					result.X = col;
					result.Y = bitmap.Height - row;
				}
				else if (row >= 1 && !IsEdgeVisited(Edge.Right, row - 1, col, visited) && IsBorder(Edge.Right, bitmap, row - 1, col, color)) {
					row--;
					result.X = col + 1;
					result.Y = bitmap.Height - row;
				}
				else if (col + 1 < visited.Width && row >= 1 && !IsEdgeVisited(Edge.Bottom, row - 1, col + 1, visited) && IsBorder(Edge.Bottom, bitmap, row - 1, col + 1, color)) {
					edge = Edge.Bottom;
					col++;
					row--;
					result.X = col + 1;
					result.Y = bitmap.Height - row - 1;
				}
				else {
					edge = Edge.End;
				}
				break;
			case Edge.Left:
				if (!IsEdgeVisited(Edge.Bottom, row, col, visited) && IsBorder(Edge.Bottom, bitmap, row, col, color)) {
					edge = Edge.Bottom;
					result.X = col + 1;
					result.Y = bitmap.Height - row - 1;
				}
				else if (row + 1 < visited.Height && !IsEdgeVisited(Edge.Left, row + 1, col, visited) && IsBorder(Edge.Left, bitmap, row + 1, col, color)) {
					row++;
					result.X = col;
					result.Y = bitmap.Height - row - 1;
				}
				else if (col >= 1 && row + 1 < visited.Height && !IsEdgeVisited(Edge.Top, row + 1, col - 1, visited) && IsBorder(Edge.Top, bitmap, row + 1, col - 1, color)) {
					edge = Edge.Top;
					col--;
					row++;
					result.X = col;
					result.Y = bitmap.Height - row;
				}
				else {
					edge = Edge.End;
				}
				break;
			case Edge.Top:
				if (!IsEdgeVisited(Edge.Left, row, col, visited) && IsBorder(Edge.Left, bitmap, row, col, color)) {
					edge = Edge.Left;
					result.X = col;
					result.Y = bitmap.Height - row - 1;
				}
				else if (col >= 1 && !IsEdgeVisited(Edge.Top, row, col - 1, visited) && IsBorder(Edge.Top, bitmap, row, col - 1, color)) {
					col--;
					result.X = col;
					result.Y = bitmap.Height - row;
				}
				else if (col >= 1 && row >= 1 && !IsEdgeVisited(Edge.Right, row - 1, col - 1, visited) && IsBorder(Edge.Right, bitmap, row - 1, col - 1, color)) {
					edge = Edge.Right;
					col--;
					row--;
					result.X = col + 1;
					result.Y = bitmap.Height - row;
				}
				else {
					edge = Edge.End;
				}
				break;
			case Edge.Bottom:
				if (!IsEdgeVisited(Edge.Right, row, col, visited) && IsBorder(Edge.Right, bitmap, row, col, color)) {
					edge = Edge.Right;
					result.X = col + 1;
					result.Y = bitmap.Height - row;
				}
				else if (col + 1 < visited.Width && !IsEdgeVisited(Edge.Bottom, row, col + 1, visited) && IsBorder(Edge.Bottom, bitmap, row, col + 1, color)) {
					col++;
					result.X = col + 1;
					result.Y = bitmap.Height - row - 1;
				}
				else if (col + 1 < visited.Width && row + 1 < visited.Height && !IsEdgeVisited(Edge.Left, row + 1, col + 1, visited) && IsBorder(Edge.Left, bitmap, row + 1, col + 1, color)) {
					edge = Edge.Left;
					col++;
					row++;
					result.X = col;
					result.Y = bitmap.Height - row - 1;
				}
				else {
					edge = Edge.End;
				}
				break;
			case Edge.End:
			default:
				edge = Edge.End;
				break;
			}
		}
		return result;
	}
}
