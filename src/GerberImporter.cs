/*
 * Converts a board artwork file made of D-code and aperture statements into G-code written to a
 * TextWriter. ExportGcode reads the file line by line, joins multi-line blocks and passes each
 * result to ParseLine. ParseLine hands every statement to a command handler and, for coordinate
 * statements, grows the region, track and pad shapes kept in board_elements. ExportGcode then
 * optionally mirrors those shapes and turns them into millimetre paths, either as merged isolation
 * outlines or as raw engraving strokes. It emits the cutting moves first, then optional
 * pad-marking and pad-drilling passes. ParseLine depends on the state left by earlier calls, so
 * statements must arrive in file order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CncMachine;

//*****************************************************************************************************************
public sealed class GerberImporter
{
    /// <summary>
    /// Parsing state shared by every ParseLine call: the aperture table, the region, track and pad
    /// shape lists, the shape still being drawn, the last X/Y position and the region mode. Nothing
    /// in this class clears it, so shapes from an earlier ExportGcode call on the same instance
    /// stay in place.
    /// </summary>
    private GraphicsState board_elements = new GraphicsState();
    /// <summary>
    /// Every handler that resolved without error, in parse order. ExportGcode reads only its Count,
    /// to stop before writing any G-code when no statement was parsed.
    /// </summary>
    private List<PrioritizedItem> elements = new List<PrioritizedItem>();

    //-------------------------------------------------------------------------------------------------------------
    public GerberImporter()
    {
    }

    //-------------------------------------------------------------------------------------------------------------
    public void
    ExportGcode(TextWriter output, string gerber_file, ProgressCallback progress_callback)
    {
        // The reader is disposed before any G-code is written, so parsing finishes completely
        // before output starts.
        using (StreamReader sr = new StreamReader(gerber_file))
        {
            // Counts physical lines, including the extra lines pulled in for a block, so handlers
            // receive the position of the block's last line.
            int lineNumber = 0;
            int code;
            string gCode = "";
            string sLine;

            while ((sLine = sr.ReadLine()) != null)
            {
                lineNumber++;
                // Leading and trailing whitespace is removed before the block-marker checks, so
                // indented markers are still recognised.
                gCode = sLine.Trim();
                if (gCode.Length == 0)
                    continue;

                // A line that opens with this marker starts a block that may span lines; following
                // lines are appended with no separator until the joined text also ends with the
                // marker. A line that both starts and ends with it is passed on as it is.
                if (gCode.StartsWith(StringTable.Get(1491422083)))
                {
                    //read till the block end
                    while (!gCode.EndsWith(StringTable.Get(1491422083)))
                    {
                        string nextLine = sr.ReadLine();
                        if (nextLine == null)
                        {
                            // At end of file the partial block is still handed to ParseLine below
                            // instead of being dropped.
                            break;
                        }

                        gCode += nextLine;
                        lineNumber++;
                        // Trimming after every append lets a trailing marker followed by spaces or
                        // a line break still end the loop.
                        gCode = gCode.Trim();
                    }
                }
                code = this.ParseLine(gCode, lineNumber);

                // A nonzero result from any handler stops reading; shapes gathered up to that
                // point are still turned into G-code.
                if (code != 0)
                {
                    break;
                }
            }
        }

        if (this.elements.Count == 0)
        {
            return;
        }

        // Mirroring happens before any path conversion, so isolation outlines, engraving strokes
        // and pad markers all use the mirrored coordinates.
        if (AppSettings.Instance().GerberImport_Mirror)
        {
            // Despite the names, left ends as the largest pad X and right as the smallest, because
            // each is compared the opposite way from its start value. Pads spanning X 10 to 30
            // give left 30 and right 10.
            double left = double.MinValue;
            double right = double.MaxValue;

            foreach (BoardShape something in board_elements.get_pads())
            {
                foreach (System.Drawing.PointF pointf in something.GetPoints())
                {
                    left = Math.Max(left, pointf.X);
                    right = Math.Min(right, pointf.X);
                }
            }

            // When there are no pads, or the pads have no points, one of the start values is still
            // untouched and the extent comes from board_elements' own minimum and maximum X.
            if (left == double.MinValue || right == double.MaxValue)
            {
                left = board_elements.get_maxX();
                right = board_elements.get_minX();
            }

            for (int index = 0; index < board_elements.get_lines().Count; index++)
            {
                // Every shape list gets the same value, the sum of the largest and smallest X; the
                // pads at X 10 and 30 above pass 40 to each MirrorX call.
                board_elements.get_lines()[index].MirrorX((float)(left + right));
            }

            for (int index = 0; index < board_elements.get_tracks().Count; index++)
            {
                board_elements.get_tracks()[index].MirrorX((float)(left + right));
            }

            for (int index = 0; index < board_elements.get_pads().Count; index++)
            {
                board_elements.get_pads()[index].MirrorX((float)(left + right));
            }
        }

        // Every setting is read in millimetres so it matches the millimetre path coordinates built
        // below.
        double feedSpeed = AppSettings.Instance().GerberImport_FeedSpeed.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        double plungeSpeed = AppSettings.Instance().GerberImport_PlungeSpeed.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        double safeHeight = AppSettings.Instance().GerberImport_SafeHeight.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        double zeroHeight = AppSettings.Instance().GerberImport_ZeroHeight.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        double trackDepth = AppSettings.Instance().GerberImport_Depth.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        double padDepth = AppSettings.Instance().GerberImport_DrillPadsDepth.ToVALUE(AxisMapper.UNITS.Millimeters).Number;

        output.WriteLine("(primary spindle speed)");
        output.WriteLine("M447 P1000");

        // Holds the paths in integer units of 1/100000 mm; 1.23456 mm becomes 123456. The float
        // product is cast to long, which cuts off any remaining fraction toward zero.
        List<List<ScaledPoint>> allBoardPaths = new List<List<ScaledPoint>>();

        // Isolation mode merges every enabled shape into united outlines. Engrave mode copies each
        // shape's own points unchanged. Any other mode leaves allBoardPaths empty, so no cutting
        // path is written.
        if (AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Isolation)
        {
            IsolationClipper cleaner = new IsolationClipper();

            // Region shapes are copied first and form the starting set that the later track and
            // pad unions grow.
            if (AppSettings.Instance().GerberImport_UsePolygons)
            {
                for (int index = 0; index < board_elements.get_lines().Count; index++)
                {
                    if (progress_callback != null)
                    {
                        progress_callback(index, board_elements.get_lines().Count, string.Empty, 10);
                    }

                    BoardShape polygon = board_elements.get_lines()[index];

                    // A region can yield several point lists; each becomes its own outline.
                    foreach (List<System.Drawing.PointF> polygonPath in polygon.GetPointArray())
                    {
                        allBoardPaths.Add(new List<ScaledPoint>());

                        foreach (System.Drawing.PointF point in polygonPath)
                        {
                            allBoardPaths[(allBoardPaths.Count - 1)].Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                        }

                        // Nonzero filling adds overlapping regions only when they turn the same
                        // way, so each region outline is turned counter-clockwise.
                        List<ScaledPoint> region = allBoardPaths[(allBoardPaths.Count - 1)];
                        // Shoelace sum giving twice the signed area. For (0,0), (1,0), (0,1) the
                        // terms are 0, 0 and 1, so area is 1 and the order is kept; listing the
                        // same points in reverse gives -1 and a reversal. The first factor is a
                        // double, so the products cannot overflow long.
                        double area = 0d;
                        for (int vi = 0, vj = region.Count - 1; vi < region.Count; vj = vi++)
                        {
                            area += (double)region[vj].GetX() * region[vi].GetY() - (double)region[vi].GetX() * region[vj].GetY();
                        }
                        if (area < 0d)
                        {
                            region.Reverse();
                        }
                    }
                }
            }

            // With polygons turned off allBoardPaths starts empty, and the first track union runs
            // with no subject paths.
            if (AppSettings.Instance().GerberImport_UseTracks)
            {
                for (int index = 0; index < board_elements.get_tracks().Count; index++)
                {
                    if (progress_callback != null)
                    {
                        progress_callback(index, board_elements.get_tracks().Count, string.Empty, 10);
                    }

                    BoardShape track = board_elements.get_tracks()[index];

                    foreach (List<System.Drawing.PointF> trackPathPointf in track.GetPointArray())
                    {
                        List<ScaledPoint> trackPath = new List<ScaledPoint>();

                        foreach (System.Drawing.PointF point in trackPathPointf)
                        {
                            trackPath.Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                        }

                        // The clipper is reset and reloaded for every single path, so each union
                        // takes the outlines gathered so far as subject and one track outline as
                        // clip. allBoardPaths is also passed as the output, so every later track
                        // or pad is merged with the result of all earlier unions.
                        cleaner.reset();
                        cleaner.addPaths(allBoardPaths, PolygonRole.Subject);
                        cleaner.addPath(trackPath, PolygonRole.Clip);
                        // With nonzero filling, overlapping regions that are not merged into one
                        // outline add together instead of cancelling each other out.
                        cleaner.execute(ClipOperation.Union, allBoardPaths, FillType.NonZero, FillType.NonZero);
                    }
                }
            }

            // Pads are merged the same way after tracks, so a pad over a track end joins the track
            // outline.
            if (AppSettings.Instance().GerberImport_UsePads)
            {
                for (int index = 0; index < board_elements.get_pads().Count; index++)
                {
                    if (progress_callback != null)
                    {
                        progress_callback(index, board_elements.get_pads().Count, string.Empty, 10);
                    }

                    BoardShape pad = board_elements.get_pads()[index];

                    foreach (List<System.Drawing.PointF> padPath in pad.GetPointArray())
                    {
                        List<ScaledPoint> path = new List<ScaledPoint>();

                        foreach (System.Drawing.PointF point in padPath)
                        {
                            path.Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                        }

                        cleaner.reset();
                        cleaner.addPaths(allBoardPaths, PolygonRole.Subject);
                        cleaner.addPath(path, PolygonRole.Clip);
                        cleaner.execute(ClipOperation.Union, allBoardPaths, FillType.NonZero, FillType.NonZero);
                    }
                }
            }
        }
        else if (AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Engrave)
        {
            // Engrave mode uses GetPoints, one flat point list per shape, rather than the per-path
            // lists used for isolation, and each shape becomes one open stroke.
            for (int index = 0; index < board_elements.get_lines().Count; index++)
            {
                if (progress_callback != null)
                {
                    progress_callback(index, board_elements.get_lines().Count, string.Empty, 10);
                }

                BoardShape line = board_elements.get_lines()[index];
                allBoardPaths.Add(new List<ScaledPoint>());

                foreach (System.Drawing.PointF point in line.GetPoints())
                {
                    allBoardPaths[(allBoardPaths.Count - 1)].Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                }
            }

            for (int index = 0; index < board_elements.get_tracks().Count; index++)
            {
                if (progress_callback != null)
                {
                    progress_callback(index, board_elements.get_tracks().Count, string.Empty, 10);
                }

                BoardShape track = board_elements.get_tracks()[index];
                allBoardPaths.Add(new List<ScaledPoint>());

                foreach (System.Drawing.PointF point in track.GetPoints())
                {
                    allBoardPaths[(allBoardPaths.Count - 1)].Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                }
            }

            for (int index = 0; index < board_elements.get_pads().Count; index++)
            {
                if (progress_callback != null)
                {
                    progress_callback(index, board_elements.get_pads().Count, string.Empty, 10);
                }

                BoardShape pad = board_elements.get_pads()[index];
                allBoardPaths.Add(new List<ScaledPoint>());

                foreach (System.Drawing.PointF point in pad.GetPoints())
                {
                    allBoardPaths[(allBoardPaths.Count - 1)].Add(new ScaledPoint((long)(100000f * point.X), (long)(100000f * point.Y)));
                }
            }
        }


        // Each path becomes a Layer of millimetre vertices, so the document's optional Sort can
        // reorder them before the moves are written.
        Document ToolPath = new Document();
        if (progress_callback != null)
        {
            // The caller's progress callback is wrapped and handed to the document as its status
            // callback.
            ToolPath.SetStatusCallback(new ProgressCallback(progress_callback.Invoke));
        }


        foreach (List<ScaledPoint> path in allBoardPaths)
        {
            // A layer is appended even for an empty path; the emit loop skips empty layers.
            Layer Path = new Layer();
            ToolPath.Paths.Append(Path);

            if (AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Isolation)
            {
                // Only isolation outlines are marked closed; engraving strokes stay open.
                Path.Flags |= CommandFlags.Closed;
            }

            foreach (ScaledPoint point in path)
            {
                VertexEntity PathPoint = new VertexEntity();
                Path.PathPoints.Add(PathPoint);

                // Dividing by 100000.0 undoes the integer scaling, turning 123456 back into
                // 1.23456 mm, with Z left at 0.
                PathPoint.Point = new AxisMapper.AxisScalar(point.GetX() / 100000.0, point.GetY() / 100000.0, 0.0, AxisMapper.UNITS.Millimeters);
            }
        }

        if (AppSettings.Instance().GerberImport_Sort)
        {
            ToolPath.Sort();
        }


        // The last tool position. NaN compares unequal to every value, so the first path always
        // takes the move-and-plunge branch.
        double xpos1 = double.NaN;
        double ypos1 = double.NaN;

        // k counts the paths cut so far; zero marks the first, which gets the dwell and the first
        // feed rate.
        int k = 0;
        bool bToolpathsGenerated = false;

        if (AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Isolation || AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Engrave)
        {
            foreach (DrawableEntity entity in ToolPath.Paths)
            {
                Layer Path = entity as Layer;

                if (Path != null && Path.PathPoints.Count > 0)
                {
                    // Set only when at least one non-empty path is cut; it decides whether a pause
                    // is written before marking or drilling.
                    bToolpathsGenerated = true;

                    // If a path starts where the last one ended, the tool stays down and continues
                    // cutting. Otherwise it lifts to zero height and then safe height, travels,
                    // and plunges again.
                    if (Path.PathPoints[0].Point.X != xpos1 || Path.PathPoints[0].Point.Y != ypos1)
                    {
                        // The first path has nothing to lift from, so the retract is written only
                        // from the second path on.
                        if (k > 0)
                        {
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", zeroHeight));
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
                        }

                        xpos1 = Path.PathPoints[0].Point.X;
                        ypos1 = Path.PathPoints[0].Point.Y;

                        if (k == 0)
                        {
                            // The first move also sets Z to the safe height, and the dwell follows
                            // before the first descent.
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1} Z{2}", xpos1, ypos1, safeHeight));
                            output.WriteLine("G4 P3");
                        }
                        else
                        {
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1}", xpos1, ypos1));
                        }

                        if (k == 0)
                        {
                            // The feed rate is set once with the first descent; later descents
                            // reuse the modal feed from earlier lines.
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));
                        }
                        else
                        {
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", zeroHeight));
                        }

                        // The plunge to trackDepth uses the plunge speed, so the cut moves below
                        // must set the feed rate back.
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", plungeSpeed, trackDepth));
                    }
                    else if (k == 0)
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", plungeSpeed, trackDepth));
                    }

                    // Index 0 is where the plunge happened, so cutting starts from the second
                    // point and keeps xpos1/ypos1 on the last point written.
                    for (int j = 1; j < Path.PathPoints.Count; j++)
                    {
                        xpos1 = Path.PathPoints[j].Point.X;
                        ypos1 = Path.PathPoints[j].Point.Y;

                        // Only the first cut move of a path restores the feed speed after the
                        // plunge.
                        if (j == 1)
                        {
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} X{1} Y{2}", feedSpeed, xpos1, ypos1));
                        }
                        else
                        {
                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1}", xpos1, ypos1));
                        }
                    }

                    // An isolation outline that does not already end at its start gets a closing
                    // move back to the first point. Engraving strokes are left open.
                    if (Path.PathPoints[0].Point.X != Path.PathPoints[Path.PathPoints.Count - 1].Point.X || Path.PathPoints[0].Point.Y != Path.PathPoints[Path.PathPoints.Count - 1].Point.Y)
                    {
                        if (AppSettings.Instance().GerberImport_RoutingMode == RoutingModeEnum.Isolation)
                        {
                            // The position is updated too, so a following path that starts here
                            // continues without lifting.
                            xpos1 = Path.PathPoints[0].Point.X;
                            ypos1 = Path.PathPoints[0].Point.Y;

                            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1}", xpos1, ypos1));
                        }
                    }
                    k++;
                }
            }
        }

        // Lifts to safe height once after the last path. A tool still down from a path run that
        // ended with a continued path is also lifted here.
        if (k > 0)
        {
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
        }

        // k is reset so the pad passes below again treat their first pad as the start.
        k = 0;

        // The marking pass runs only when pads exist, even if isolation or engraving wrote
        // nothing.
        if (AppSettings.Instance().GerberImport_MarkPads && board_elements.get_pads().Count > 0)
        {
            if (bToolpathsGenerated)
            {
                if (AppSettings.Instance().GerberImport_MarkPadsPause)
                {
                    // The pause is written only when cutting moves came before, giving a break
                    // between passes.
                    output.WriteLine("g4 p0 (pause)");
                }
            }

            output.WriteLine("(Mark pads depth)");

            // The document is emptied and reused for pad markers, so any sorting applies to pad
            // points alone.
            ToolPath.Paths.Clear();

            for (int j = 0; j < board_elements.get_pads().Count; j++)
            {
                BoardShape pad = board_elements.get_pads()[j];

                // Each point of a pad becomes its own marker; a pad made by a D03 statement holds
                // the single flash position.
                foreach (System.Drawing.PointF point in pad.GetPoints())
                {
                    PointMarker marker = new PointMarker();
                    marker.Coord = new AxisMapper.AxisScalar((double)point.X, (double)point.Y, 0.0, AxisMapper.UNITS.Millimeters);

                    ToolPath.Paths.Append(marker);
                }
            }

            if (AppSettings.Instance().GerberImport_Sort)
            {
                ToolPath.Sort();
            }

            foreach (DrawableEntity entity in ToolPath.Paths)
            {
                // Setting this for each marker makes the drilling pass below pause after marking,
                // even when no cutting path was written.
                bToolpathsGenerated = true;

                PointMarker marker = entity as PointMarker;

                if (marker != null)
                {
                    if (k > 0)
                    {
                        // Between pads the tool lifts to safe height; the first pad starts from
                        // wherever the cutting pass left it, which the lift after that pass leaves
                        // at safe height when any path was cut.
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
                    }

                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1}", marker.Coord.X, marker.Coord.Y));

                    if (k == 0)
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));
                    }
                    else
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", zeroHeight));
                    }

                    // Marking plunges to the track depth, not the pad drill depth, and returns to
                    // zero height before the next pad.
                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", plungeSpeed, trackDepth));
                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));

                    k++;
                }
            }
        }

        // Same closing lift after the last marked pad.
        if (k > 0)
        {
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
        }

        k = 0;

        // Same flow as marking, with its own pause setting and padDepth as the plunge depth.
        if (AppSettings.Instance().GerberImport_DrillPads && board_elements.get_pads().Count > 0)
        {
            if (bToolpathsGenerated)
            {
                if (AppSettings.Instance().GerberImport_DrillPadsPause)
                {
                    output.WriteLine("g4 p0 (pause)");
                }
            }

            output.WriteLine("(Drill pads depth)");

            // Cleared again, so the drilling pass does not also visit the marking pass's markers.
            ToolPath.Paths.Clear();

            for (int j = 0; j < board_elements.get_pads().Count; j++)
            {
                BoardShape pad = board_elements.get_pads()[j];

                foreach (System.Drawing.PointF point in pad.GetPoints())
                {
                    PointMarker marker = new PointMarker();
                    marker.Coord = new AxisMapper.AxisScalar((double)point.X, (double)point.Y, 0.0, AxisMapper.UNITS.Millimeters);

                    ToolPath.Paths.Append(marker);
                }
            }

            if (AppSettings.Instance().GerberImport_Sort)
            {
                ToolPath.Sort();
            }

            foreach (DrawableEntity entity in ToolPath.Paths)
            {
                // Kept in step with the marking pass; no later code reads it.
                bToolpathsGenerated = true;

                PointMarker marker = entity as PointMarker;

                if (marker != null)
                {
                    if (k > 0)
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
                    }

                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0} Y{1}", marker.Coord.X, marker.Coord.Y));

                    if (k == 0)
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));
                    }
                    else
                    {
                        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", zeroHeight));
                    }

                    // Each pad is drilled with the plunge speed to padDepth, then raised at feed
                    // speed to zero height.
                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", plungeSpeed, padDepth));
                    output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 F{0} Z{1}", feedSpeed, zeroHeight));

                    k++;
                }
            }
        }

        // The last drilled pad is lifted to safe height before the program ends.
        if (k > 0)
        {
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Z{0}", safeHeight));
        }

        // M2 ends the program whichever passes ran, so even a file with no shapes after the early
        // return check gets the header, the end line and the refresh.
        output.WriteLine("M2");
        AppContext.Refresh();
    }

    //-------------------------------------------------------------------------------------------------------------
    public int
    ParseLine(string sLine, int lineNumber)
    {
        string[] statements;

        // A joined block is kept whole rather than split on '*', so its inner separators reach the
        // handler untouched.
        if (sLine.StartsWith(StringTable.Get(1491422083)))
        {
            statements = new string[] { sLine };
        }
        else
        {
            // Other lines may hold several statements separated by '*'; empty pieces such as the
            // one after a trailing '*' are dropped.
            statements = sLine.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
        }

        foreach (string statement in statements)
        {
            // A statement that is only the block marker carries nothing and is skipped.
            if (statement == StringTable.Get(1491422083))
            {
                continue;
            }

            // Stray '%' characters and spaces are removed from both ends before prefix matching.
            string line = statement.Trim(new char[] { '%', ' ' });

            if (line.StartsWith(StringTable.Get(1491462348)))
            {
                // Statements beginning with this prefix lose their first three characters and are
                // trimmed again, so the rest is matched against the prefixes below.
                line = line.Remove(0, 3).Trim(new char[] { '%', ' ' });
            }

            // Coordinate and D-code statements go to BoundsCommandHandler, which updates
            // board_elements and exposes the resolved D-code and X/Y. The shape logic below
            // follows that D-code.
            if ((line.StartsWith(StringTable.Get(1491458133))) || (line.StartsWith(StringTable.Get(1491406872))) || (line.StartsWith(StringTable.Get(1491406848))) || (line.StartsWith(StringTable.Get(1491435863))))
            {
                // Each handler receives the whole source line, the cleaned statement and the line
                // number; the cleaned statement is also passed to ResolveValue.
                BoundsCommandHandler fastGerberObject = new BoundsCommandHandler(sLine, line, lineNumber);
                int code = fastGerberObject.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(fastGerberObject);

                // A D-code above 3 selects an aperture. Any open shape is completed, and the
                // current list becomes whatever the aperture table returns for that index.
                if (fastGerberObject.DCode() > 3)
                {
                    if (this.board_elements.get_currentElement_list() != null)
                    {
                        this.board_elements.get_currentElement_list().CompleteLine();
                    }

                    this.board_elements.Set_Current_Board_Element_List(null);
                    this.board_elements.Set_Current_Board_Element_List(this.board_elements.get_apertures().Get_List_From_Index(fastGerberObject.DCode()));
                }
                else if (fastGerberObject.DCode() == 1)
                {
                    // With no open shape, a D01 starts one at the last recorded position, so the
                    // first segment runs from there to the new point. Region mode sends it to the
                    // lines list, otherwise to tracks.
                    if (this.board_elements.get_currentElement_list() == null)
                    {
                        this.board_elements.Set_Current_Board_Element_List(new BoardShape(this.board_elements.getCurrentApertureValue()));
                        this.board_elements.get_currentElement_list().setRegion(this.board_elements.get_regionMode());
                        this.board_elements.get_currentElement_list().storeDataPoint(this.board_elements.getLast_X(), this.board_elements.Get_Last_Y());

                        if (this.board_elements.get_regionMode())
                        {
                            this.board_elements.get_lines().Add(this.board_elements.get_currentElement_list());
                        }
                        else
                        {
                            this.board_elements.get_tracks().Add(this.board_elements.get_currentElement_list());
                        }
                    }

                    // The new point is stored only when hasPoint returns a value above zero.
                    if (this.board_elements.get_currentElement_list().hasPoint(fastGerberObject.CurrentX(), fastGerberObject.CurrentY()) > 0f)
                    {
                        this.board_elements.get_currentElement_list().storeDataPoint(fastGerberObject.CurrentX(), fastGerberObject.CurrentY());
                    }
                }
                else if (fastGerberObject.DCode() == 2)
                {
                    // D02 ends the current shape without drawing, so the next D01 starts a new one
                    // from this position.
                    if (this.board_elements.get_currentElement_list() != null)
                    {
                        this.board_elements.get_currentElement_list().CompleteLine();
                    }

                    this.board_elements.Set_Current_Board_Element_List(null);
                }
                else if (fastGerberObject.DCode() == 3)
                {
                    if (this.board_elements.get_currentElement_list() != null)
                    {
                        this.board_elements.get_currentElement_list().CompleteLine();
                    }

                    this.board_elements.Set_Current_Board_Element_List(null);
                    // D03 closes any open shape and records a separate pad holding only the
                    // current point, using the current aperture value.
                    BoardShape currentElement_list = new BoardShape(this.board_elements.getCurrentApertureValue());
                    this.board_elements.get_pads().Add(currentElement_list);
                    currentElement_list.storeDataPoint(fastGerberObject.CurrentX(), fastGerberObject.CurrentY());
                }

                // These are recorded for every coordinate statement, including D-codes of zero or
                // below, which change no shape, so a later D01 starts from this point.
                this.board_elements.Set_Current_Function_Code(fastGerberObject.DCode());
                this.board_elements.Set_Last_X(fastGerberObject.CurrentX());
                this.board_elements.Set_Last_Y(fastGerberObject.CurrentY());
                continue;
            }

            // Any statement that is not a coordinate statement first completes the open shape, so
            // a shape never continues across such a statement.
            if (this.board_elements.get_currentElement_list() != null)
            {
                this.board_elements.get_currentElement_list().CompleteLine();
            }

            this.board_elements.Set_Current_Board_Element_List(null);

            // The remaining prefixes are tried in this order and the first match wins; a statement
            // matching none goes to UnknownCommand.
            if (line.StartsWith(StringTable.Get(1491435869)))
            {
                ShapeCommandParser shapeCommand = new ShapeCommandParser(sLine, line, lineNumber);
                int code = shapeCommand.ResolveValue(line, this.board_elements);

                // A nonzero code stops this line at once; statements after it on the same line are
                // not parsed and the code goes back to ExportGcode, which stops reading.
                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(shapeCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491435844)))
            {
                DefinitionCommandHandler definitionCommand = new DefinitionCommandHandler(sLine, line, lineNumber);
                int code = definitionCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(definitionCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491435851)))
            {
                PrefixValidator prefixCommand = new PrefixValidator(sLine, line, lineNumber);
                int code = prefixCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(prefixCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491435890)))
            {
                CodeStateParser codeStateCommand = new CodeStateParser(sLine, line, lineNumber);
                int code = codeStateCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(codeStateCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491435897)))
            {
                FlagParser flagCommand = new FlagParser(sLine, line, lineNumber);
                int code = flagCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(flagCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491435872)))
            {
                UnitSetter unitSetterCommand = new UnitSetter(sLine, line, lineNumber);
                int code = unitSetterCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(unitSetterCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439255)))
            {
                DimensionParser dimensionCommand = new DimensionParser(sLine, line, lineNumber);
                int code = dimensionCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(dimensionCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439262)))
            {
                DimensionReader dimensionReaderCommand = new DimensionReader(sLine, line, lineNumber);
                int code = dimensionReaderCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(dimensionReaderCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439237)))
            {
                ApertureCommand apertureCommand = new ApertureCommand(sLine, line, lineNumber);
                int code = apertureCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(apertureCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491455968)))
            {
                ImagePolarityCommand polarityCommand = new ImagePolarityCommand(sLine, line, lineNumber);
                int code = polarityCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(polarityCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439244)))
            {
                StepRepeatCommand stepRepeatCommand = new StepRepeatCommand(sLine, line, lineNumber);
                int code = stepRepeatCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(stepRepeatCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439283)))
            {
                MacroCommand macroCommand = new MacroCommand(sLine, line, lineNumber);
                int code = macroCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(macroCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439290)))
            {
                ModeCommand modeCommand = new ModeCommand(sLine, line, lineNumber);
                int code = modeCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(modeCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439265)))
            {
                PrefixMatcher prefixMatcherCommand = new PrefixMatcher(sLine, line, lineNumber);
                int code = prefixMatcherCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(prefixMatcherCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439272)))
            {
                UnitCommand unitCommand = new UnitCommand(sLine, line, lineNumber);
                int code = unitCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(unitCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491460069)))
            {
                ApertureBlockCommand apertureBlockCommand = new ApertureBlockCommand(sLine, line, lineNumber);
                int code = apertureBlockCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(apertureBlockCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439327)))
            {
                IncludeCommand includeCommand = new IncludeCommand(sLine, line, lineNumber);
                int code = includeCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(includeCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491439302)))
            {
                TagPrefixMatcher tagPrefixCommand = new TagPrefixMatcher(sLine, line, lineNumber);
                int code = tagPrefixCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(tagPrefixCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491460464)))
            {
                MarkerParser markerCommand = new MarkerParser(sLine, line, lineNumber);
                int code = markerCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(markerCommand);
            }
            else if (line.StartsWith(StringTable.Get(1491460531)))
            {
                ObjectAttributeCommand attributeCommand = new ObjectAttributeCommand(sLine, line, lineNumber);
                int code = attributeCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(attributeCommand);
            }
            else
            {
                // UnknownCommand also resolves against board_elements and can return an error like
                // any other handler.
                UnknownCommand unknownCommand = new UnknownCommand(sLine, line, lineNumber);
                int code = unknownCommand.ResolveValue(line, this.board_elements);

                if (code != 0)
                {
                    return code;
                }

                this.elements.Add(unknownCommand);
            }
        }

        // Zero means every statement on the line was handled, including a line whose pieces were
        // all empty.
        return 0;
    }
}
