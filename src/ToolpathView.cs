/*
 * Turns a MotionPlan into coloured line vertices for GL drawing, then draws them, picks moves
 * under the cursor, highlights the hovered move and recolours completed moves. Load clears the old
 * data. BuildSegments then walks the moves and fills fixed-size Segment arrays: a primary list, a
 * secondary list on Foam machines, and a triangle overlay in preview. UploadSegments and
 * UploadOverlay copy these into buffers when IsVboSupported() is true. Draw and PickAt both go
 * through DrawSegments and DrawSegment, which use a segment's buffer once it is uploaded and
 * otherwise compile a display list from its vertex array on first use. The ready flag is false
 * from ClearSegments until Load finishes, and drawing does nothing while it is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CncMachine;

internal sealed partial class ToolpathView
{
    /// <summary>
    /// Only IsVboSupported() is asked of the context. It decides the per-segment vertex budget and
    /// whether drawing uses buffers or display lists.
    /// </summary>
    public ToolpathView(RenderContext context)
    {
        this.context = context;
    }

    /// <summary>
    /// Synchronized locks on this instance, so adding and removing progress handlers cannot
    /// interleave. BuildSegments reads progress without taking that lock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddProgressHandler(ProgressCallback handler)
    {
        this.progress += handler;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void RemoveProgressHandler(ProgressCallback handler)
    {
        this.progress -= handler;
    }
    public bool IsPreview() { return this.preview; }
    /// <summary>
    /// totalLength is set by BuildSegments, in millimetres, from the plan's total length. It stays
    /// 0 until the first Load.
    /// </summary>
    public double MaxLength() { return this.totalLength; }
    public float LineWidth() { return this.lineWidth; }
    public void SetLineWidth(float value) { this.lineWidth = value; }
    /// <summary>
    /// cutStyleA and rapidStyleA become the per-vertex colour of feed and non-feed moves in the
    /// primary segments. They are read while Load builds vertices, so a change shows only after the
    /// next Load.
    /// </summary>
    public uint CutStyleA()
    {
        return this.cutStyleA;
    }
    public void SetCutStyleA(uint value)
    {
        this.cutStyleA = value;
    }
    public uint RapidStyleA()
    {
        return this.rapidStyleA;
    }
    public void SetRapidStyleA(uint value)
    {
        this.rapidStyleA = value;
    }

    /// <summary>
    /// The B styles colour the secondary segments, which are filled only when the machine type is
    /// Foam.
    /// </summary>
    public uint CutStyleB()
    {
        return this.cutStyleB;
    }
    public void SetCutStyleB(uint value)
    {
        this.cutStyleB = value;
    }
    public uint RapidStyleB()
    {
        return this.rapidStyleB;
    }
    public void SetRapidStyleB(uint value)
    {
        this.rapidStyleB = value;
    }

    public uint MarkerIndex()
    {
        return this.markerIndex;
    }
    public void SetMarkerIndex(uint value)
    {
        this.markerIndex = value;
    }

    /// <summary>
    /// completedColor, hoverColor and overlayColor are read at draw time, unlike the styles, so
    /// changes show on the next Draw or DrawOverlay.
    /// </summary>
    public System.Drawing.Color CompletedColor()
    {
        return this.completedColor;
    }
    public void SetCompletedColor(System.Drawing.Color value)
    {
        this.completedColor = value;
    }
    public System.Drawing.Color HoverColor()
    {
        return this.hoverColor;
    }
    public void SetHoverColor(System.Drawing.Color value)
    {
        this.hoverColor = value;
    }
    public System.Drawing.Color OverlayColor()
    {
        return this.overlayColor;
    }
    public void SetOverlayColor(System.Drawing.Color value)
    {
        this.overlayColor = value;
    }

    /// <summary>
    /// hoveredIndex holds a move index, and 4294967295u means no move is hovered. PickAt overwrites
    /// it from the picked pixel.
    /// </summary>
    public uint HoveredIndex()
    {
        return this.hoveredIndex;
    }
    public void SetHoveredIndex(uint value)
    {
        this.hoveredIndex = value;
    }

    /// <summary>
    /// Releases everything Load built. Each positive bufferId and gpuHandle in both segment lists
    /// is passed to GlApi, vertex arrays are dropped, both lists are emptied, and the overlay
    /// handle is passed to GlApi before the overlay is cleared. A gpuHandle of -1, set when there
    /// was no vertex array to compile, is skipped by the positive check.
    /// </summary>
    public void ClearSegments()
    {
        // ready goes false first, so DrawSegment and DrawOverlay return early until a later Load
        // completes.
        this.ready = false;
        const int first = 0;
        int i = first;
        int id;
        for (; i < this.segments.Count; i++)
        {
            id = this.segments[i].bufferId;
            if (id > 0)
            {
                GlApi.voc(1, ref id);
            }
            if (this.segments[i].gpuHandle > 0)
            {
                GlApi.voe(this.segments[i].gpuHandle, 1);
            }
            this.segments[i].vertices = null;
        }
        this.segments.Clear();
        int k = first;
        for (; k < this.secondarySegments.Count; k++)
        {
            id = this.secondarySegments[k].bufferId;
            if (id > 0)
            {
                GlApi.voc(1, ref id);
            }
            if (this.secondarySegments[k].gpuHandle > 0)
            {
                GlApi.voe(this.secondarySegments[k].gpuHandle, 1);
            }
            this.secondarySegments[k].vertices = null;
        }
        this.secondarySegments.Clear();
        if (this.overlay != null)
        {
            GlApi.voc(1, ref this.overlay.bufferHandle);
            this.overlay = null;
        }
    }
    /// <summary>
    /// Rebuilds the view for a plan. Preview loads draw separate line pairs (Lines) and can build
    /// the Foam overlay; full loads draw one continuous strip (LineStrip) and record each move's
    /// vertex range for hover. ready turns true only after every upload succeeds, so an exception
    /// from building or uploading leaves drawing disabled.
    /// </summary>
    public void Load(MotionPlan plan, bool preview)
    {
        this.ready = false;
        this.ClearSegments();
        this.plan = plan;
        this.preview = preview;
        switch (this.mode = this.preview ? CullMode.Lines : CullMode.LineStrip)
        {
            case CullMode.Lines:
            case CullMode.LineStrip:
                break;
            default:
                return;
        }
        // vertexSize is the marshalled byte size of one NativeBorderInfo. It is the stride for
        // uploads, size checks and attribute pointers.
        this.vertexSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(NativeBorderInfo));
        this.overlayMode = CullMode.Triangles;
        this.overlayVertexSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(OverlayVertex));
        List<OverlayVertex> overlayVertices = new List<OverlayVertex>();
        // buildOverlay receives the preview flag, so overlay triangles are produced only for
        // previews, and only on Foam machines.
        this.BuildSegments(plan, this.segments, this.secondarySegments, overlayVertices, this.preview);
        this.UploadSegments(this.segments);
        this.UploadSegments(this.secondarySegments);
        if (this.preview)
        {
            this.UploadOverlay(overlayVertices.ToArray());
        }
        this.ready = true;
    }

    /// <summary>
    /// Works in two passes. The first pass estimates how many vertices one segment should hold. The
    /// second emits vertices move by move into the current primary Segment and opens a new segment
    /// whenever the next move would not fit. Positions are in millimetres after any rotary
    /// transform, and each vertex carries its move index so picking can map a pixel back to a move.
    /// Progress is reported once per move and reset in the finally block even if building throws.
    /// </summary>
    void BuildSegments(MotionPlan plan, List<Segment> primaryList, List<Segment> secondaryList, List<OverlayVertex> overlayVertices, bool buildOverlay)
    {
        if (this.progress != null) this.progress(0, 0, null, 100);
        try
        {
            // startStrip marks that the next point only seeds current. In Lines mode it is reset
            // for every move; in LineStrip mode it is true only for the very first point.
            bool startStrip = true;
            // Vertex budget per segment: 32768 when IsVboSupported() is false, otherwise 262143. Preview
            // stops building once this many vertices are written.
            int maxVertices = (!this.context.IsVboSupported()) ? 32768 : 262143;
            int capacity = maxVertices;
            int displaySegments = AppSettings.GetSettings().DisplaySegments;
            double resolution = AppSettings.GetSettings().DisplayResolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
            // A non-positive resolution is replaced by 1 mm. The value is passed to AddPathPoints
            // for arcs and rotating moves, and it is also the travel threshold in limited mode.
            if (resolution <= 0.0)
            {
                resolution = 1.0;
            }
            // Lines needs two vertices per point, because each point closes a pair with the one
            // before it; a strip needs one.
            int verticesPerPoint = (this.mode == CullMode.Lines) ? 2 : 1;
            this.totalLength = plan.GetTotalLengthAndTime().ToVALUE(AxisMapper.UNITS.Millimeters).Number;
            // limited applies only to full loads. When DisplayLimit is positive and the plan is
            // longer than it, each kept move contributes a single end point, thinned out by
            // accumulated travel.
            bool limited = !this.preview && AppSettings.GetSettings().DisplayLimit > 0 && this.totalLength > (double)AppSettings.GetSettings().DisplayLimit;
            // A one-move plan gets capacity 0, so no segment is pre-allocated and the first move
            // creates one of exactly its required size. Plans of more than 30000 moves skip
            // counting and keep the full maxVertices budget.
            if (plan.Count() == 1)
            {
                capacity = 0;
            }
            else if (plan.Count() <= 30000)
            {
                capacity = 0;
                int n;
                for (n = 0; n < plan.Count(); n++)
                {
                    if (plan.GetMove(n).HasMotion())
                    {
                        if (plan.GetMove(n).GetLinearMove() != null)
                        {
                            bool isRotary = AppSettings.GetSettings().MachineType == MachineTypeEnum.Rotary || AppSettings.GetSettings().MachineType == MachineTypeEnum.RotaryABC;
                            bool rotates = (plan.GetMove(n).GetLinearMove().GetEndPosition().GetA() != plan.GetMove(n).GetLinearMove().GetStartPosition().GetA()) || plan.GetMove(n).GetLinearMove().GetEndPosition().GetB() != plan.GetMove(n).GetLinearMove().GetStartPosition().GetB() || plan.GetMove(n).GetLinearMove().GetEndPosition().GetC() != plan.GetMove(n).GetLinearMove().GetStartPosition().GetC();
                            if (plan.GetMove(n).GetArc() != null || (isRotary && rotates))
                            {
                                // Curved or rotating moves are subdivided the same way the second
                                // pass will do it, here only to count their points.
                                PointCollection counted = new PointCollection();
                                PointCollection.AddPathPoints(plan.GetMove(n), resolution, displaySegments, true, true, true, counted);
                                // Example with 10 points: Lines adds 2 * (10 - 0) = 20, and
                                // LineStrip adds 1 * (10 + 1) = 11.
                                capacity += verticesPerPoint * (counted.GetCount() - (verticesPerPoint - 2));
                                // Once the estimate passes the budget, it is capped and counting
                                // stops.
                                if (capacity > maxVertices)
                                {
                                    capacity = maxVertices;
                                    break;
                                }
                            }
                            else if (plan.GetMove(n).MotionMode != 1 || limited)
                            {
                                // Straight moves count two vertices each, except motion mode 1
                                // moves outside limited mode, which add nothing to the estimate.
                                capacity += 2;
                            }
                        }
                    }
                }
            }
            int vertexCount = 0;
            int primaryIndex = -1;
            int secondaryIndex = -1;
            // Only a positive estimate pre-allocates a first segment. On Foam machines the
            // secondary list gets one of the same size.
            if (capacity > 0)
            {
                primaryIndex = 0;
                primaryList.Add(new Segment(capacity));
                if (AppSettings.GetSettings().MachineType == MachineTypeEnum.Foam)
                {
                    secondaryIndex = 0;
                    secondaryList.Add(new Segment(capacity));
                }
            }

            // previous and current hold the last two primary positions, and previousB and currentB
            // the last two secondary ones. They carry over between moves, which is what joins a
            // strip from one move to the next.
            AxisMapper.AxisMotion point = default(AxisMapper.AxisMotion);
            Vector3 previous = new Vector3(0f, 0f, 0f);
            Vector3 current = new Vector3(0f, 0f, 0f);
            Vector3 previousB = new Vector3(0f, 0f, 0f);
            Vector3 currentB = new Vector3(0f, 0f, 0f);
            double distance = 0.0;
            int index = 0;
            while (index < plan.Count())
            {
                if (this.progress != null) this.progress(index, plan.Count(), null, 100);
                Segment3 move = plan.GetMove(index);
                if (move.HasMotion() && move.GetLinearMove() != null)
                {
                    // Preview checks the budget only at the start of a move, so the last move
                    // built may push vertexCount somewhat past maxVertices.
                    if (this.preview && vertexCount >= maxVertices)
                    {
                        break;
                    }
                    PointCollection points = null;
                    distance += move.GetLinearMove().GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters).Number;
                    int required = 0;
                    if (limited)
                    {
                        // Example with resolution 1 mm and moves of 0.4 mm each: distance reaches
                        // 0.4, 0.8 and then 1.2, so the third move is the first one kept and
                        // distance restarts from zero. index is advanced before continue because
                        // the increment at the loop's end is skipped.
                        if (distance <= resolution) { index++; continue; }
                        distance = 0.0;
                        points = new PointCollection();
                        // A non-zero SurfaceDistance is added to the first row of the end position
                        // before the axis and coordinate offsets are applied.
                        if (AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero)
                        {
                            points.Add(PointCollection.ApplyOffset(AxisMapper.AxisMotion.AddToFirstRow(move.GetLinearMove().GetEndPosition(), AppSettings.GetSettings().SurfaceDistance), AppSettings.GetSettings().AxisOffset + move.CoordinateOffset(), true, true));
                        }
                        else
                        {
                            points.Add(PointCollection.ApplyOffset(move.GetLinearMove().GetEndPosition(), AppSettings.GetSettings().AxisOffset + move.CoordinateOffset(), true, true));
                        }
                        required = 1;
                    }
                    if (points == null)
                    {
                        bool isRotary = AppSettings.GetSettings().MachineType == MachineTypeEnum.Rotary || AppSettings.GetSettings().MachineType == MachineTypeEnum.RotaryABC;
                        bool rotates = (move.GetLinearMove().GetEndPosition().GetA() != move.GetLinearMove().GetStartPosition().GetA()) || move.GetLinearMove().GetEndPosition().GetB() != move.GetLinearMove().GetStartPosition().GetB() || move.GetLinearMove().GetEndPosition().GetC() != move.GetLinearMove().GetStartPosition().GetC();
                        // Arcs, and moves that change A, B or C on a rotary machine, are
                        // subdivided with the display resolution. Straight moves yield their path
                        // points with no subdivision and reserve 2 vertices.
                        if (move.GetArc() != null || (isRotary && rotates))
                        {
                            points = new PointCollection();
                            PointCollection.AddPathPoints(move, resolution, displaySegments, true, true, true, points);
                            required = verticesPerPoint * points.GetCount();
                        }
                        else
                        {
                            points = new PointCollection();
                            PointCollection.AddPathPoints(move, 0.0, 0, true, true, true, points);
                            required = 2;
                        }
                    }
                    // A move with no points, or one needing no vertices, emits nothing.
                    if (points != null && points.GetCount() != 0 && required != 0)
                    {
                        if (!buildOverlay)
                        {
                            // Hover ranges are recorded only when no overlay is built, that is,
                            // for full loads. vertexStart counts vertices across all primary
                            // segments.
                            move.GetLinearMove().vertexStart = vertexCount;
                            move.GetLinearMove().vertexCount = verticesPerPoint * ((!move.IsLine()) ? (points.GetCount() + 1) : 2);
                        }
                        // A new segment is opened when none exists or the current one cannot take
                        // required more vertices. It is sized to at least required, so one long
                        // move always fits in a single segment.
                        if (primaryIndex < 0 || primaryList[primaryIndex].count + required > primaryList[primaryIndex].vertices.Length)
                        {
                            primaryList.Add(new Segment(Math.Max(capacity, required)));
                            primaryIndex++;
                        }
                        Segment primary = primaryList[primaryIndex];
                        Segment secondary;
                        if (AppSettings.GetSettings().MachineType == MachineTypeEnum.Foam)
                        {
                            if (secondaryIndex < 0 || secondaryList[secondaryIndex].count + required > secondaryList[secondaryIndex].vertices.Length)
                            {
                                secondaryList.Add(new Segment(Math.Max(capacity, required)));
                                secondaryIndex++;
                            }
                            secondary = secondaryList[secondaryIndex];
                        }
                        else
                        {
                            secondary = null;
                        }
                        uint color;
                        uint color2;
                        // Feed moves use the cut styles and every other move uses the rapid
                        // styles; the B style goes to the secondary vertices.
                        if (move.IsFeed())
                        {
                            color = this.cutStyleA;
                            color2 = this.cutStyleB;
                        }
                        else
                        {
                            color = this.rapidStyleA;
                            color2 = this.rapidStyleB;
                        }
                        // Resetting startStrip for every move in Lines mode keeps any pair from
                        // linking the end of one move to the start of the next.
                        if (this.mode == CullMode.Lines)
                        {
                            startStrip = true;
                        }
                        for (int k = 0; k < points.GetCount(); k++)
                        {
                            // In limited mode only the single end point is used.
                            if (limited && k > 0) break;
                            if (k > 0) { points.GetPoint(k - 1).WithUnits(AxisMapper.UNITS.Millimeters); }
                            else { points.GetPoint(k).WithUnits(AxisMapper.UNITS.Millimeters); }
                            if (k >= points.GetCount())
                            {
                                point = points.GetPoint(points.GetCount() - 1).WithUnits(AxisMapper.UNITS.Millimeters);
                            }
                            else
                            {
                                point = points.GetPoint(k).WithUnits(AxisMapper.UNITS.Millimeters);
                            }
                            previous = current;
                            // Rotary machines rotate the first-row position about AxisOffset, by
                            // A, or by A, B and C for RotaryABC. The offset is subtracted, the
                            // rotation applied, and the offset added back.
                            if (AppSettings.GetSettings().MachineType == MachineTypeEnum.Rotary)
                            {
                                current = (AxisMapper.AxisScalar.RotateA(point.GetFirst() - AppSettings.GetSettings().AxisOffset.GetFirst(), point.GetA()) + AppSettings.GetSettings().AxisOffset.GetFirst()).ToVector();
                            }
                            else if (AppSettings.GetSettings().MachineType == MachineTypeEnum.RotaryABC)
                            {
                                current = (AxisMapper.AxisScalar.RotateXYZ(point.GetFirst() - AppSettings.GetSettings().AxisOffset.GetFirst(), point.GetA(), point.GetB(), point.GetC()) + AppSettings.GetSettings().AxisOffset.GetFirst()).ToVector();
                            }
                            else
                            {
                                current = new Vector3(point.GetX(), point.GetY(), point.GetZ());
                            }
                            // Foam machines also track U, V and W as the secondary position, with
                            // XYUVDistance in millimetres subtracted from W.
                            if (AppSettings.GetSettings().MachineType == MachineTypeEnum.Foam)
                            {
                                previousB = currentB;
                                currentB = new Vector3(point.GetU(), point.GetV(), point.GetW() - AppSettings.GetSettings().XYUVDistance.ToVALUE(AxisMapper.UNITS.Millimeters).Number);
                            }
                            // The first point only seeds current. Outside limited mode, a motion
                            // mode 1 move with no length stops here. In Lines mode the point is
                            // held until the next one forms a pair; in LineStrip mode it is also
                            // emitted.
                            if (startStrip)
                            {
                                startStrip = false;
                                if (move.MotionMode == 1 && !move.HasLength() && !limited)
                                {
                                    break;
                                }
                                if (this.mode == CullMode.Lines)
                                {
                                    continue;
                                }
                            }
                            // Example in Lines mode with points P0, P1 and P2: P0 is held, then
                            // the pairs (P0, P1) and (P1, P2) give 4 vertices. LineStrip emits
                            // every point it reaches.
                            if (this.mode == CullMode.Lines)
                            {
                                primary.AddVertex(new NativeBorderInfo(previous, color, (uint)index));
                                vertexCount++;
                            }
                            primary.AddVertex(new NativeBorderInfo(current, color, (uint)index));
                            vertexCount++;
                            if (AppSettings.GetSettings().MachineType == MachineTypeEnum.Foam)
                            {
                                if (this.mode == CullMode.Lines)
                                {
                                    secondary.AddVertex(new NativeBorderInfo(previousB, color2, (uint)index));
                                }
                                secondary.AddVertex(new NativeBorderInfo(currentB, color2, (uint)index));
                                // Each point adds two triangles, six vertices, spanning the quad
                                // between the previous and current primary and secondary
                                // positions. Normals are left zero here and computed in
                                // UploadOverlay.
                                if (buildOverlay)
                                {
                                    overlayVertices.Add(new OverlayVertex(current, Vector3.Zero));
                                    overlayVertices.Add(new OverlayVertex(currentB, Vector3.Zero));
                                    overlayVertices.Add(new OverlayVertex(previousB, Vector3.Zero));
                                    overlayVertices.Add(new OverlayVertex(previous, Vector3.Zero));
                                    overlayVertices.Add(new OverlayVertex(current, Vector3.Zero));
                                    overlayVertices.Add(new OverlayVertex(previousB, Vector3.Zero));
                                }
                            }
                        }
                    }
                }
                index++;
            }
        }
        finally
        {
            // Progress is reset with the same arguments as at the start, whether building finished
            // or threw.
            if (this.progress != null) this.progress(0, 0, null, 100);
        }
    }

    /// <summary>
    /// Creates one buffer per non-empty segment, uploads only its first count vertices, and marks
    /// the segment complete so DrawSegment uses the buffer path. If the buffer size read back
    /// differs from count * vertexSize, an ApplicationException with a StringTable message is
    /// thrown, and Load then leaves ready false.
    /// </summary>
    void UploadSegments(List<Segment> list)
    {
        // Without IsVboSupported() no buffers are made. Segments stay not complete and are drawn later
        // through display lists compiled from the vertex arrays.
        if (!this.context.IsVboSupported())
        {
            return;
        }
        foreach (Segment current in list)
        {
            int size;
            if (current.vertices != null && current.vertices.Length != 0 && current.count != 0)
            {
                current.isComplete = true;
                GlApi.voi(1, out current.bufferId);
                GlApi.voc(yc.ArrayBuffer, current.bufferId);
                GlApi.voc<NativeBorderInfo>(yc.ArrayBuffer, (System.IntPtr)(current.count * this.vertexSize), current.vertices, kd.StaticDraw);
                GlApi.voc(yc.ArrayBuffer, xx.BufferSize, out size);
                if (current.count * this.vertexSize != size)
                {
                    throw new System.ApplicationException(StringTable.Get(1491416791));
                }
            }
        }
    }

    /// <summary>
    /// Returns early for null or empty input, or when IsVboSupported() is false, and overlay then
    /// stays null so DrawOverlay draws nothing. Face normals for the Triangles mode are computed
    /// before the upload.
    /// </summary>
    void UploadOverlay(OverlayVertex[] vertices)
    {
        if (vertices == null)
        {
            return;
        }
        if (vertices.Length == 0)
        {
            return;
        }
        if (!this.context.IsVboSupported())
        {
            return;
        }
        SolidMaterialRenderer.ComputeFaceNormals(this.overlayMode, vertices);
        this.overlay = new ToolpathView.OverlayBuffer();
        GlApi.voi(1, out this.overlay.bufferHandle);
        GlApi.voc(yc.ArrayBuffer, this.overlay.bufferHandle);
        GlApi.voc<OverlayVertex>(yc.ArrayBuffer, (System.IntPtr)(vertices.Length * this.overlayVertexSize), vertices, kd.StaticDraw);
        int size;
        GlApi.voc(yc.ArrayBuffer, xx.BufferSize, out size);
        if (vertices.Length * this.overlayVertexSize != size)
        {
            throw new System.ApplicationException(StringTable.Get(1491416791));
        }
        // vertexCount is set only after the size check passes, so a failed upload leaves it 0.
        this.overlay.vertexCount = vertices.Length;
    }
    /// <summary>
    /// Records the segment's written vertices, in order and in the current mode, into a new display
    /// list, sending each vertex's colour converted from Flags before its position. DrawSegment
    /// calls this the first time a segment without a buffer is drawn.
    /// </summary>
    void CompileDisplayList(Segment segment)
    {
        segment.gpuHandle = GlApi.zix(1);
        GlApi.voc(segment.gpuHandle, agn.Compile);
        GlApi.voc(this.mode);
        ByteColor vertexColor;
        for (int i = 0; i < segment.count; i++)
        {
            vertexColor = ColorConverter.ToByteColor(segment.vertices[i].Flags);
            GlApi.vod(vertexColor);
            GlApi.vof(segment.vertices[i].Handle);
        }
        GlApi.zjm();
        GlApi.vof();
    }

    /// <summary>
    /// Draws every segment in picking mode at width 3, then reads the pixel at (x, y) back. That
    /// pixel's colour comes from the picking bytes of the vertices covering it, and its four bytes
    /// become hoveredIndex.
    /// </summary>
    public void PickAt(int x, int y)
    {
        GlApi.voc(aba.Flat);
        GlApi.voe(1f, 1f, 1f, 1f);
        GlApi.voc(ki.ColorBufferBit | ki.StencilBufferBit | ki.DepthBufferBit);
        this.DrawSegments(3f, true);
        ByteQuad2 pixel = default(ByteQuad2);
        GlApi.vvq<ByteQuad2>(x, y, 1, 1, ms.Rgba, agu.UnsignedByte, ref pixel);
        this.hoveredIndex = pixel.ToUInt();
        // The flat setting chosen for picking is switched back to smooth after the read.
        GlApi.voc(aba.Smooth);
    }

    /// <summary>
    /// Normal drawing uses the configured lineWidth and per-vertex style colours.
    /// </summary>
    public void Draw()
    {
        this.DrawSegments(this.lineWidth, false);
    }

    /// <summary>
    /// Draws the primary segments and then the secondary ones, keeping a running offset for each
    /// list. For each segment the hover highlight is drawn before the normal pass and the completed
    /// recolouring after it; picking and preview skip both extra passes.
    /// </summary>
    void DrawSegments(float width, bool picking)
    {
        GlApi.voe(GlCapability.Lighting);
        GlApi.voe(GlCapability.Texture2D);
        GlApi.voc(ags.Front, agx.Line);
        GlApi.vod(byx.VertexArray);
        GlApi.voc(byx.NormalArray);
        GlApi.voc(byx.TextureCoordArray);
        int hoverStart = 0;
        int hoverCount = 0;
        // A null move, or one with no linear move, leaves hoverCount at 0, which turns the
        // highlight off.
        if (AppSettings.GetSettings().DisplayViewHover)
        {
            if (this.hoveredIndex != 4294967295u && this.plan != null)
            {
                Segment3 move = this.plan.TryGetMove((int)this.hoveredIndex);
                if (move != null)
                {
                    if (move.GetLinearMove() != null)
                    {
                        hoverStart = move.GetLinearMove().vertexStart;
                        hoverCount = move.GetLinearMove().vertexCount;
                    }
                }
            }
        }
        int offset = 0;
        foreach (Segment current in this.segments)
        {
            // The highlight is drawn only in the segment containing hoverStart, only for segments
            // with a buffer, at width 3, starting at hoverStart - offset within that segment.
            if (AppSettings.GetSettings().DisplayViewHover && current.isComplete && !this.preview && !picking && hoverCount > 0 && hoverStart >= offset && hoverStart < offset + current.count)
            {
                GlApi.vog(3f);
                this.DrawSegment(current, this.hoverColor, false, hoverStart - offset, hoverCount);
            }
            GlApi.vog(width);
            this.DrawSegment(current, System.Drawing.Color.Transparent, picking, 0, current.count);
            // Recolours the vertices already completed, up to the global vertex count GetCompletedVertices(), which
            // runs across all segments. Only the part of each segment before that count is
            // recoloured.
            if (current.isComplete && AppSettings.GetSettings().DisplayViewCompleted && !this.preview && !picking && AppSettings.GetCompletedVertices() > 0 && AppSettings.GetSettings().MachineType != MachineTypeEnum.Foam && offset <= AppSettings.GetCompletedVertices())
            {
                // Example with segments of 1000 vertices and 1500 completed: the first segment
                // (offset 0) is recoloured whole, the second (offset 1000) for 500 vertices, and
                // the third (offset 2000) fails the offset check.
                if (offset + current.count < AppSettings.GetCompletedVertices())
                {
                    this.DrawSegment(current, this.completedColor, false, 0, current.count);
                }
                else
                {
                    this.DrawSegment(current, this.completedColor, false, 0, AppSettings.GetCompletedVertices() - offset);
                }
            }
            // offset is the running global vertex index at the start of each segment, which is
            // what vertexStart and GetCompletedVertices() are measured against.
            offset += current.count;
        }
        offset = 0;
        // Secondary segments get the hover and normal passes but no completed recolouring.
        foreach (Segment current2 in this.secondarySegments)
        {
            if (AppSettings.GetSettings().DisplayViewHover && current2.isComplete && !this.preview && !picking && hoverCount > 0 && hoverStart >= offset && hoverStart < offset + current2.count)
            {
                GlApi.vog(3f);
                this.DrawSegment(current2, this.hoverColor, false, hoverStart - offset, hoverCount);
            }
            GlApi.vog(width);
            this.DrawSegment(current2, System.Drawing.Color.Transparent, picking, 0, current2.count);
            offset += current2.count;
        }
    }
    /// <summary>
    /// Draws count vertices from first in one segment. A Transparent colour means the per-vertex
    /// colours are used; any other colour paints the whole range in that colour. Segments without a
    /// buffer always draw their full display list and ignore first and count.
    /// </summary>
    private void DrawSegment(Segment segment, System.Drawing.Color color, bool picking, int first, int count)
    {
        if (!this.ready)
        {
            return;
        }
        if (segment.count == 0)
        {
            return;
        }
        if (segment.isComplete)
        {
            GlApi.voc(yc.ArrayBuffer, segment.bufferId);
            GlApi.voc(3, cu.Float, this.vertexSize, new System.IntPtr(0));
            // Picking reads the four colour bytes from byte 16 of each vertex instead of byte 12,
            // so the pixel colours written differ from the normal style colours.
            if (color == System.Drawing.Color.Transparent)
            {
                GlApi.vod(byx.ColorArray);
                if (picking)
                {
                    GlApi.voc(4, ya.UnsignedByte, this.vertexSize, new System.IntPtr(16));
                }
                else
                {
                    GlApi.voc(4, ya.UnsignedByte, this.vertexSize, new System.IntPtr(12));
                }
            }
            else
            {
                // The colour array is switched off and the single colour is set instead.
                GlApi.voc(byx.ColorArray);
                GlApi.vod(color);
            }
            GlApi.vom();
            GlApi.voc(this.mode, first, count);
            GlApi.vsb();
            return;
        }
        // The display list is compiled once, on first draw. With no vertex array, gpuHandle
        // becomes -1 so compiling is never tried again and nothing is drawn.
        if (segment.gpuHandle == 0)
        {
            if (segment.vertices != null)
            {
                this.CompileDisplayList(segment);
            }
            else
            {
                segment.gpuHandle = -1;
            }
        }
        if (segment.gpuHandle > 0)
        {
            GlApi.vof(segment.gpuHandle);
        }
    }
    /// <summary>
    /// Draws the Foam preview surface as filled triangles from the overlay buffer. It needs ready,
    /// a non-empty overlay and a non-zero handle.
    /// </summary>
    public void DrawOverlay()
    {
        if (!this.ready)
        {
            return;
        }
        if (this.overlay == null)
        {
            return;
        }
        if (this.overlay.vertexCount == 0)
        {
            return;
        }
        if (this.overlay.bufferHandle == 0)
        {
            return;
        }
        GlApi.vof(GlCapability.Lighting);
        GlApi.voe(GlCapability.Texture2D);
        GlApi.vog(1f);
        GlApi.voc(ags.Front, agx.Fill);
        GlApi.vod(byx.VertexArray);
        GlApi.vod(byx.NormalArray);
        GlApi.voc(byx.TextureCoordArray);
        GlApi.voc(byx.ColorArray);
        GlApi.vod(this.overlayColor);
        // overlayColor is used as both the diffuse and the ambient material, with a fixed specular
        // of 0.8 grey at alpha 0.3 and shininess 100.
        GlApi.voc(ags.FrontAndBack, agt.Diffuse, new bii(this.overlayColor.R, this.overlayColor.G, this.overlayColor.B, this.overlayColor.A));
        GlApi.voc(ags.FrontAndBack, agt.Ambient, new bii(this.overlayColor.R, this.overlayColor.G, this.overlayColor.B, this.overlayColor.A));
        GlApi.voc(ags.FrontAndBack, agt.Specular, new bii(0.8f, 0.8f, 0.8f, 0.3f));
        GlApi.voc(ags.FrontAndBack, agt.Shininess, 100);
        GlApi.voc(yc.ArrayBuffer, this.overlay.bufferHandle);
        GlApi.voc(3, cu.Float, this.overlayVertexSize, new System.IntPtr(0));
        // Positions are read from byte 0 and the second per-vertex pointer from byte 12 of each
        // OverlayVertex, using overlayVertexSize as the stride.
        GlApi.voc(bgy.Float, this.overlayVertexSize, new System.IntPtr(12));
        GlApi.vom();
        GlApi.voc(this.overlayMode, 0, this.overlay.vertexCount);
        GlApi.vsb();
    }


    private sealed partial class Segment
    {
        /// <summary>
        /// A Segment holds a fixed-size vertex array filled from index 0, and count is how many
        /// entries are written. AddVertex does not grow the array, so BuildSegments checks count +
        /// required against vertices.Length before writing. bufferId is set by UploadSegments.
        /// </summary>
        public int bufferId;

        public int count;

        /// <summary>
        /// isComplete is true only once a buffer exists, and it selects the buffer path in
        /// DrawSegment.
        /// </summary>
        public bool isComplete;

        /// <summary>
        /// gpuHandle is 0 until a display list is compiled, positive afterwards, and -1 when there
        /// were no vertices to compile.
        /// </summary>
        public int gpuHandle;

        public NativeBorderInfo[] vertices;

        public Segment(int capacity)
        {
            this.count = 0;
            this.vertices = new NativeBorderInfo[capacity];
        }

        /// <summary>
        /// Appends a vertex after the ones written so far.
        /// </summary>
        public void AddVertex(NativeBorderInfo vertex)
        {
            this.vertices[this.count++] = vertex;
        }
    }
    private sealed class OverlayBuffer
    {
        /// <summary>
        /// bufferHandle and vertexCount are both set by UploadOverlay, and DrawOverlay draws only
        /// when both are non-zero.
        /// </summary>
        public int bufferHandle;

        public int vertexCount;
    }

    private ProgressCallback progress;
    private RenderContext context;
    private MotionPlan plan;
    private bool preview;
    private double totalLength;
    private List<ToolpathView.Segment> segments = new List<ToolpathView.Segment>();
    private List<ToolpathView.Segment> secondarySegments = new List<ToolpathView.Segment>();
    private float lineWidth = 1f;
    private ToolpathView.OverlayBuffer overlay;
    private uint cutStyleA;
    private uint rapidStyleA;
    private uint cutStyleB;
    private uint rapidStyleB;
    private uint markerIndex;
    private System.Drawing.Color completedColor;
    private System.Drawing.Color hoverColor;
    /// <summary>
    /// mode is Lines for previews and LineStrip otherwise. It is used both when building and when
    /// drawing, so the vertex layout and the draw call always agree.
    /// </summary>
    private CullMode mode;
    private int vertexSize;
    private System.Drawing.Color overlayColor;
    private CullMode overlayMode;
    private int overlayVertexSize;
    /// <summary>
    /// ready is set only at the end of Load, and cleared by ClearSegments and at the start of Load.
    /// </summary>
    private bool ready;
    /// <summary>
    /// Starts at 4294967295u so no move is hovered before the first PickAt or SetHoveredIndex.
    /// </summary>
    private uint hoveredIndex = 4294967295u;
}
