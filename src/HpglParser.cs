/*
 * Reads a byte stream of two-letter plotter commands with numeric parameters and turns drawing
 * commands into elements added to a PlotOutput. Parse drives the loop. Bytes come through the
 * buffered NextByte, uppercase letter pairs are hashed by HashName and dispatched in
 * ExecuteCommand, and each handler pulls its own parameters into the shared values list through
 * ReadNumbers, NormalizeParameters and SplitParameters. Pen position, pen state, rotation, P1/P2,
 * the user limits and the current scale are shared fields that handlers update in stream order, so
 * each command depends on all earlier ones. TransformPoint rotates points and collects them into
 * the polygon list or the path list, from which polylines, polygons and rectangles are built.
 * Commands are executed only after the mode-entry letter pair has been seen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed partial class HpglParser {
    public struct PenSettings {
        public System.Drawing.Color Color;
        public HpglParser.PenStyle Style;
        public int Width;
    }
    public struct FillSettings {
        public System.Drawing.Color Color;
        public HpglParser.FillPattern Pattern;
        public double Spacing;
    }
    private System.IO.Stream input;
    private string previousCommand = string.Empty;
    private string currentCommand = string.Empty;
    private string parameters = string.Empty;
    private HpglParser.ParseResult status;
    private PlotOutput output;
    private bool ready;
    private ItemCollection<DrawableEntity> pages;
    /// <summary>
    /// Byte that ends label text. The label-terminator case replaces it with the first byte of its
    /// parameter, or with 0 when no parameter is given.
    /// </summary>
    private byte labelTerminator = 3;
    private bool plotFinished;
    private AxisMapper.AxisScalar plotSize;
    private AxisMapper.AxisScalar pageSize;
    private AxisMapper.AxisScalar windowLower;
    private AxisMapper.AxisScalar windowUpper;
    private int selectedPen = 0;
    private int penCount = 0;
    private bool penDown;
    /// <summary>
    /// Set when the pen went down with no coordinates. The next pen-up with no coordinates draws a
    /// single PlotSymbol at the current position, and pen-up clears this flag.
    /// </summary>
    private bool pendingDot;
    private AxisMapper.AxisScalar position;
    private AxisMapper.AxisScalar lastPosition;
    /// <summary>
    /// While set, a pen-down point is preceded in the collected list by lastPosition, so the
    /// segment starts at the previous point. Pen-up moves and full resets set it.
    /// </summary>
    private bool startPending = true;
    private int rotation;
    private bool relative;
    /// <summary>
    /// Stops TransformPoint from collecting the point it transforms; set only while a dot symbol is
    /// built.
    /// </summary>
    private bool suppressCollect;
    private bool polygonMode;
    /// <summary>
    /// Points collected while polygonMode is set. The polyline and polygon cases emit them, and
    /// they stay until a polygon restart with 0, a rectangle, a wedge or a reset clears them.
    /// </summary>
    private HpglParser.CommandState polygonPoints = new HpglParser.CommandState();
    /// <summary>
    /// Points collected outside polygon mode; PlotCoordinates emits and clears them after each
    /// pen-down command.
    /// </summary>
    private HpglParser.CommandState pathPoints = new HpglParser.CommandState();
    /// <summary>
    /// Numbers from the most recent SplitParameters call, shared by all handlers; every call clears
    /// the list first.
    /// </summary>
    private System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
    /// <summary>
    /// P1/P2 are the plotter-unit corners of the scaling window, and userMin/userMax are the user
    /// values mapped onto them. SetScale derives scale from both pairs.
    /// </summary>
    private AxisMapper.AxisScalar p1 = AxisMapper.AxisScalar.Zero;
    private AxisMapper.AxisScalar p2 = AxisMapper.AxisScalar.Zero;
    private AxisMapper.AxisScalar userMin = AxisMapper.AxisScalar.Zero;
    private AxisMapper.AxisScalar userMax = AxisMapper.AxisScalar.Zero;
    /// <summary>
    /// Millimetres per coordinate unit on X and Y. 0.025 is the plotter-unit size used whenever
    /// user scaling is off.
    /// </summary>
    private AxisMapper.AxisScalar scale = new AxisMapper.AxisScalar(0.025, 0.025, 1.0, AxisMapper.UNITS.MM);
    /// <summary>
    /// Read buffer refilled by NextByte. bufferPos indexes the next unread byte and bufferLength is
    /// the byte count from the last read.
    /// </summary>
    private byte[] buffer = new byte[8192];
    private int bufferPos;
    private int bufferLength;
    private bool endOfStream;
    /// <summary>
    /// False until the mode-entry pair is found. Before that, letters are scanned but not executed.
    /// </summary>
    private bool hpglMode;
    public HpglParser() {
        this.output = new PlotOutput(this);
    }
    public PlotOutput GetPlotOutput() {
        return this.output;
    }
    public bool IsReady() {
        return this.ready;
    }
    /// <summary>
    /// Every call also replaces pages with a new empty collection, whether ready is being set or
    /// cleared.
    /// </summary>
    public void SetReady(bool value) {
        this.ready = value;
        this.pages = new ItemCollection<DrawableEntity>();
    }
    public ItemCollection<DrawableEntity> GetPages() {
        return this.pages;
    }
    /// <summary>
    /// Folds the Windows-1250 bytes of the name as hash * 31 + byte. For two uppercase letters this
    /// gives 31 * first + second, a value from 2080 to 2880, and ExecuteCommand switches on it.
    /// </summary>
    public int HashName(string name) {
        int hash = 0;
        byte[] bytes = Encoding.GetEncoding(1250).GetBytes(name);
        for (int i = 0; i < bytes.Length; i++) {
            hash = hash * 31 + (int)bytes[i];
        }
        return hash;
    }
    private byte PeekByte() {
        return this.NextByte(false);
    }
    private byte ReadByte() {
        return this.NextByte(true);
    }
    /// <summary>
    /// Refills the buffer only when it is used up, then returns the byte at bufferPos and advances
    /// only when asked, so a peek followed by a read yields the same byte. End of stream is flagged
    /// once the stream is at its end and the buffer is consumed, so the stream must support
    /// Position and Length.
    /// </summary>
    private byte NextByte(bool advance) {
        if (this.bufferPos >= this.bufferLength) {
            this.bufferLength = this.input.Read(this.buffer, 0, this.buffer.Length);
            this.bufferPos = 0;
        }
        byte result = this.buffer[this.bufferPos];
        if (advance) {
            this.bufferPos++;
        }
        if (this.input.Position >= this.input.Length && this.bufferPos >= this.bufferLength) {
            this.endOfStream = true;
        }
        return result;
    }
    private string ByteToString(byte value) {
        byte[] bytes = new byte[] {
            value
        };
        return Encoding.GetEncoding(1250).GetString(bytes);
    }
    /// <summary>
    /// Consumes bytes up to and including a ';', line feed or carriage return and returns the text
    /// before it, without the terminator. It also stops after the last byte of the stream.
    /// </summary>
    private string ReadToTerminator() {
        string text = string.Empty;
        while (true) {
            byte value = this.ReadByte();
            if (value == 59 || value == 10 || value == 13) {
                break;
            }
            text += this.ByteToString(value);
            if (this.endOfStream) {
                break;
            }
        }
        return text;
    }
    /// <summary>
    /// Accepts space, '+', ',', '-', '.' and the digits 0 to 9, which are the characters of a
    /// comma- or space-separated number list.
    /// </summary>
    private bool IsNumericChar(byte value) {
        return value == 32 || (value >= 43 && value <= 46) || value == 45 || (value >= 48 && value <= 57);
    }
    private string ReadNumbers() {
        string text = string.Empty;
        while (true) {
            // Peeking first leaves the first byte that is not part of a number in the buffer, so
            // the command loop reads it as the next letter or separator.
            byte value = this.PeekByte();
            if (!this.IsNumericChar(value)) {
                break;
            }
            text += this.ByteToString(value);
            this.ReadByte();
            if (this.endOfStream) {
                break;
            }
        }
        return text;
    }
    /// <summary>
    /// Trims the text and turns every run of spaces and commas into one comma, so ' 10  20,,30 '
    /// becomes '10,20,30'. Empty or blank input gives an empty string.
    /// </summary>
    private string NormalizeParameters(string source) {
        string text = string.Empty;
        if (string.IsNullOrEmpty(source)) {
            return text;
        }
        source = source.Trim();
        if (string.IsNullOrEmpty(source)) {
            return text;
        }
        int i = 0;
        int length = source.Length;
        while (i < length) {
            if (source[i] != ' ' && source[i] != ',') {
                text += source[i];
                i++;
            } else {
                text += ',';
                i++;
                while (i < length && (source[i] == ' ' || source[i] == ',')) {
                    i++;
                }
            }
        }
        return text;
    }
    /// <summary>
    /// Splits the normalized text at commas and returns the number of fields. With parse set, each
    /// field is added to values as an invariant-culture double, and a field that does not parse
    /// adds 0. Without parse, values stays empty but the count is still returned. For example, '10,
    /// 2.5' gives count 2 and values [10, 2.5].
    /// </summary>
    private int SplitParameters(string source, bool parse) {
        int count = 0;
        this.values.Clear();
        string text = this.NormalizeParameters(source);
        if (text.Length == 0) {
            return count;
        }
        List<string> list = new List<string>();
        int index = text.IndexOf(',');
        while (index > 0) {
            list.Add(text.Substring(0, index));
            text = text.Remove(0, index + 1);
            index = text.IndexOf(',');
        }
        list.Add(text);
        if (parse) {
            for (int j = 0; j < list.Count; j++) {
                double item;
                if (double.TryParse(list[j], NumberStyles.Number, CultureInfo.InvariantCulture, out item)) {
                    this.values.Add(item);
                } else {
                    this.values.Add(0.0);
                }
            }
        }
        count = list.Count;
        return count;
    }
    /// <summary>
    /// Parses the layers in list order, each from its in-memory stream when present and otherwise
    /// from the file named by the layer. The result of each parse is not kept.
    /// </summary>
    public void ProcessLayers(List<NamedStream> layers) {
        foreach (NamedStream current in layers) {
            if (current.Data != null) {
                this.ParseStream(current.Data);
            } else {
                this.ParseFile(current.Name);
            }
        }
    }
    public HpglParser.ParseResult ParseFile(string path) {
        if (!File.Exists(path)) {
            return HpglParser.ParseResult.NotFound;
        }
        // FileShare.ReadWrite lets the file be opened while another process still holds it for
        // writing, and the using block closes the file after Parse.
        System.IO.Stream stream = this.input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        HpglParser.ParseResult result;
        using (stream) {
            result = this.Parse();
        }
        this.input = null;
        return result;
    }
    /// <summary>
    /// The caller keeps ownership of the stream: reading starts at its current position and the
    /// stream is not closed here.
    /// </summary>
    public HpglParser.ParseResult ParseStream(Stream stream) {
        if (stream == null) {
            return HpglParser.ParseResult.NotFound;
        }
        this.input = stream;
        HpglParser.ParseResult result = this.Parse();
        this.input = null;
        return result;
    }
    /// <summary>
    /// Resets the read state, the output and all drawing state, then reads bytes until the stream
    /// ends or a handler returns something other than Ok. ESC and '@' bytes go to their handlers
    /// and uppercase letters start commands; every other byte, such as separators, lowercase
    /// letters and whitespace, is skipped. An exception in a handler becomes an error status, which
    /// ends the loop.
    /// </summary>
    private HpglParser.ParseResult Parse() {
        this.endOfStream = false;
        this.hpglMode = false;
        this.bufferPos = 0;
        this.bufferLength = 0;
        this.status = HpglParser.ParseResult.Ok;
        this.output.Clear();
        this.previousCommand = string.Empty;
        this.currentCommand = string.Empty;
        this.parameters = string.Empty;
        this.plotFinished = false;
        this.penCount = 0;
        this.values.Clear();
        this.ResetState(true);
        do {
            byte b = this.ReadByte();
            if (b == 27) {
                try {
                    this.status = this.ParseEscape();
                } catch {
                    this.status = HpglParser.ParseResult.EscapeError;
                }
            } else if (b == 64) {
                try {
                    this.status = this.ParsePjl();
                } catch {
                    this.status = HpglParser.ParseResult.PjlError;
                }
            } else if (b >= 65 && b <= 90) {
                try {
                    this.previousCommand = this.currentCommand;
                    if (!this.hpglMode) {
                        // Outside command mode only the first letter is consumed and the next byte
                        // is peeked, so every adjacent pair of letters is tested against the
                        // mode-entry pair.
                        this.currentCommand = this.ByteToString(b) + this.ByteToString(this.PeekByte());
                        if (this.currentCommand != null && this.currentCommand == StringTable.Get(1491455968)) {
                            this.hpglMode = true;
                            this.ResetState(true);
                            // Consumes the peeked second letter of the mode-entry pair so it is
                            // not read as the start of a command.
                            this.ReadByte();
                        }
                    } else {
                        // In command mode both letters are consumed, and the handler reads the
                        // parameters that follow.
                        this.currentCommand = this.ByteToString(b) + this.ByteToString(this.ReadByte());
                        this.status = this.ExecuteCommand(this.currentCommand);
                    }
                } catch {
                    this.status = HpglParser.ParseResult.CommandError;
                }
            }
        } while (!this.endOfStream && this.status == HpglParser.ParseResult.Ok);
        return this.status;
    }
    private HpglParser.ParseResult ParseEscape() {
        return HpglParser.ParseResult.Ok;
    }
    private HpglParser.ParseResult ParsePjl() {
        return HpglParser.ParseResult.Ok;
    }
    /// <summary>
    /// Dispatches on the hash of the two letters. Each handler reads its own parameters, leaving
    /// the stream at the next command. Only the default case changes the result, and that stops
    /// Parse.
    /// </summary>
    private HpglParser.ParseResult ExecuteCommand(string command) {
        int code = this.HashName(command);
        HpglParser.ParseResult result = HpglParser.ParseResult.Ok;
        int count;
        switch (code) {
        case 2080:
            this.Arc(true);
            break;
        case 2097:
            this.Arc(false);
            break;
        case 2082:
        case 2083:
        case 2099:
        case 2122:
        case 2128:
        case 2136:
        case 2142:
        case 2147:
        case 2156:
        case 2157:
        case 2159:
        case 2160:
        case 2161:
        case 2181:
        case 2184:
        case 2190:
        case 2193:
        case 2194:
        case 2206:
        case 2222:
        case 2243:
        case 2248:
        case 2421:
        case 2433:
        case 2435:
        case 2458:
        case 2471:
        case 2500:
        case 2546:
        case 2560:
        case 2564:
        case 2587:
        case 2622:
        case 2638:
        case 2639:
        case 2641:
        case 2646:
        case 2649:
        case 2650:
        case 2655:
        case 2657:
        case 2658:
        case 2672:
        case 2711:
        case 2749:
        case 2756:
        case 2782:
            // These commands have no effect. Their numeric parameters are read and dropped so the
            // next letter is seen as a command.
            this.ReadNumbers();
            break;
        case 2085:
        case 2551:
            this.ReadNumbers();
            // Besides skipping the numbers, these two cases mark the plot as finished.
            this.plotFinished = true;
            break;
        case 2126:
            // A full reset restores the defaults for position, pen, plot area and P1/P2 as well as
            // rotation and scale.
            this.ResetState(true);
            this.BeginPlot();
            break;
        case 2150:
            this.Circle();
            break;
        case 2175:
        case 2188:
        case 2252:
        case 2517:
        case 2518:
        case 2521:
        case 2522:
        case 2529:
        case 2532:
        case 2626:
        case 2656:
            // These cases do nothing and read no parameters. Any numbers after them are skipped
            // byte by byte by the Parse loop.
            break;
        case 2178:
            // A partial reset keeps the pen, position, plot size and P1/P2, but clears rotation,
            // relative mode, scale, polygon mode and both point lists.
            this.ResetState(false);
            break;
        case 2192:
            // The first byte of the normalized parameter becomes the label terminator. With no
            // parameter the terminator becomes 0.
            this.parameters = this.NormalizeParameters(this.ReadNumbers());
            this.labelTerminator = 0;
            if (!string.IsNullOrEmpty(this.parameters)) {
                this.labelTerminator = Encoding.GetEncoding(1250).GetBytes(this.parameters)[0];
            }
            break;
        case 2204:
            this.Rectangle(false, false);
            break;
        case 2219:
            // Emits the collected polygon points as an outline. The points stay in the list, so
            // the polygon case below can emit the same shape.
            if (this.polygonPoints.Count > 0) {
                PolylineElement polyline = new PolylineElement(this.currentCommand + this.parameters);
                polyline.SetPoints(this.polygonPoints, this.scale);
                this.output.Add(polyline);
            }
            break;
        case 2221:
            this.Rectangle(false, true);
            break;
        case 2226:
            this.Wedge(false);
            break;
        case 2250:
            // Uses the same points as the outline case but emits them as a PolygonElement.
            if (this.polygonPoints.Count > 0) {
                PolygonElement polygon = new PolygonElement(this.currentCommand + this.parameters);
                polygon.SetPoints(this.polygonPoints, this.scale);
                this.output.Add(polygon);
            }
            break;
        case 2254:
            this.FillType();
            break;
        case 2341:
            this.hpglMode = true;
            this.ResetState(true);
            break;
        case 2343:
            this.InputP1P2();
            break;
        case 2345:
            this.InputRelative();
            break;
        case 2350:
            this.InputWindow();
            break;
        case 2422:
            this.Label(this.labelTerminator);
            break;
        case 2440:
            this.LineType();
            break;
        case 2454:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            // Any nonzero first value turns merge control on; a missing parameter or 0 turns it
            // off.
            if (count == 0 || this.values.Count == 0 || this.values[0] == 0.0) {
                this.output.SetMergeControl(false);
            } else {
                this.output.SetMergeControl(true);
            }
            break;
        case 2498:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            // No parameter gives 8 pens and an explicit 0 gives 256. Other values are rounded, so
            // 5.6 gives 6.
            if (count == 0 || this.values.Count == 0) {
                this.penCount = 8;
            } else {
                this.penCount = (int)System.Math.Round(this.values[0]);
                if (this.penCount == 0) {
                    this.penCount = 256;
                }
            }
            break;
        case 2545:
            this.relative = false;
            this.PlotCoordinates();
            break;
        case 2547:
            this.PenColor();
            break;
        case 2548:
            // The pen goes down before the coordinates are plotted, so they become drawn points.
            // With no coordinates a dot is left pending for the next pen-up.
            this.penDown = true;
            this.pendingDot = !this.PlotCoordinates();
            break;
        case 2549:
            this.EncodedPolyline();
            break;
        case 2557:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            if (count == 0 || this.values.Count == 0) {
                count = 0;
            } else {
                // 0 clears the collected points and starts polygon mode, 1 keeps the points and
                // continues it, and 2 ends it. Other values change nothing, and no parameter
                // counts as 0.
                count = (int)System.Math.Round(this.values[0]);
            }
            if (count == 0) {
                this.polygonMode = true;
                this.polygonPoints.Clear();
            } else if (count == 1) {
                this.polygonMode = true;
            } else if (count == 2) {
                this.polygonMode = false;
            }
            break;
        case 2562:
            this.relative = true;
            this.PlotCoordinates();
            break;
        case 2563:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            if (count == 2 && this.values.Count == 2) {
                // The size is kept in plotter units, like the default plot area. A portrait size
                // switches rotation to 90.
                this.plotSize.X = (int)System.Math.Round(this.values[0]);
                this.plotSize.Y = (int)System.Math.Round(this.values[1]);
                this.pageSize = this.plotSize;
                if (this.plotSize.Y > this.plotSize.X) {
                    this.rotation = 90;
                }
            }
            break;
        case 2565:
            // The pen goes up first, so these coordinates only move the position and set
            // startPending.
            this.penDown = false;
            bool noCoordinates = !this.PlotCoordinates();
            // A pen-down with no coordinates followed by a pen-up with none draws one dot at the
            // current position. Collection is suppressed so the dot point does not enter the path
            // or polygon list.
            if (noCoordinates && this.pendingDot) {
                this.suppressCollect = true;
                this.output.Add(new PlotSymbol(this.TransformPoint(this.position), this.scale));
                this.suppressCollect = false;
            }
            this.pendingDot = false;
            break;
        case 2567:
            this.PenWidth();
            break;
        case 2607:
            this.Rectangle(true, false);
            break;
        case 2612:
            this.RasterFill();
            break;
        case 2621:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            // The rotation value is rounded. With a landscape plot size it replaces the rotation;
            // otherwise it is added to the current rotation, which a portrait size sets to 90, so
            // 90 on a portrait page gives 180. TransformPoint acts only on exactly 90, 180 and
            // 270.
            if (count > 0 && this.values.Count > 0) {
                count = (int)System.Math.Round(this.values[0]);
            } else {
                count = 0;
            }
            if (this.plotSize.Y < this.plotSize.X) {
                this.rotation = count;
            } else {
                this.rotation += count;
            }
            break;
        case 2624:
            this.Rectangle(true, true);
            break;
        case 2640:
            this.SetScale();
            break;
        case 2643:
        case 2671:
        case 2880:
            // These read their text argument up to ';' or a line end and drop it.
            this.ReadToTerminator();
            break;
        case 2653:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            // A positive pen number selects that pen. Zero, a negative number or a missing
            // parameter marks the plot as finished instead.
            if (count > 0 && this.values.Count > 0) {
                this.selectedPen = (int)System.Math.Round(this.values[0]);
                if (this.selectedPen > 0) {
                    this.SelectPen(this.selectedPen);
                } else {
                    this.plotFinished = true;
                }
            } else {
                this.plotFinished = true;
            }
            break;
        case 2659:
            this.ScreenedVectors();
            break;
        case 2686:
            this.parameters = this.ReadNumbers();
            count = this.SplitParameters(this.parameters, true);
            // Any nonzero first value turns transparency on; a missing parameter or 0 turns it
            // off.
            if (count == 0 || this.values.Count == 0 || this.values[0] == 0.0) {
                this.output.SetTransparent(false);
            } else {
                this.output.SetTransparent(true);
            }
            break;
        case 2768:
            this.Wedge(true);
            break;
        default:
            // An unrecognised pair returns UnknownCommand, which ends the Parse loop.
            if (this.hpglMode) {
                result = HpglParser.ParseResult.UnknownCommand;
            } else {
                this.ReadToTerminator();
            }
            break;
        }
        return result;
    }
    private void BeginPlot() {
    }
    /// <summary>
    /// Every reset clears rotation, relative mode, scale, polygon mode and both point lists. A full
    /// reset also resets the pen, position, plot size, page and window, sets P1/P2 to the whole
    /// plot area, and sets the user range to P1..P2.
    /// </summary>
    private void ResetState(bool full) {
        this.rotation = 0;
        this.relative = false;
        this.scale = new AxisMapper.AxisScalar(0.025, 0.025, 1.0, AxisMapper.UNITS.MM);
        this.polygonMode = false;
        this.polygonPoints.Clear();
        this.pathPoints.Clear();
        if (full) {
            this.selectedPen = 0;
            this.penDown = false;
            this.position = default(AxisMapper.AxisScalar);
            this.lastPosition = this.position;
            this.startPending = true;
            this.plotSize = new AxisMapper.AxisScalar(48768.0, 36576.0, 0.0, AxisMapper.UNITS.MM);
            this.pageSize = (this.windowLower = (this.windowUpper = default(AxisMapper.AxisScalar)));
            this.p1 = AxisMapper.AxisScalar.Zero;
            this.p2 = this.plotSize;
            this.userMin = this.p1;
            this.userMax = this.p2;
        }
    }
    /// <summary>
    /// Takes 0, 2 or 4 numbers, and 1 or 3 are ignored. Zero values restore P1/P2 and the user
    /// range to the full plot area. Two values move P1 and shift P2 by the same amount so the
    /// window keeps its size. Four values set both corners. For example, P1 (0,0), P2 (100,50) and
    /// values 10,20 give P1 (10,20) and P2 (110,70).
    /// </summary>
    private void InputP1P2() {
        this.parameters = this.ReadNumbers();
        int count = this.SplitParameters(this.parameters, true);
        if (count == 1 || count == 3) {
            return;
        }
        if (count == 0) {
            this.p1.X = 0.0;
            this.p1.Y = 0.0;
            this.p2.X = this.plotSize.X;
            this.p2.Y = this.plotSize.Y;
            this.userMin = this.p1;
            this.userMax = this.p2;
        } else if (count == 2) {
            double width = this.p2.X - this.p1.X;
            double height = this.p2.Y - this.p1.Y;
            this.p1.X = this.values[0];
            this.p1.Y = this.values[1];
            this.p2.X = this.p1.X + width;
            this.p2.Y = this.p1.Y + height;
        } else if (count == 4) {
            this.p1.X = this.values[0];
            this.p1.Y = this.values[1];
            this.p2.X = this.values[2];
            this.p2.Y = this.values[3];
        }
    }
    /// <summary>
    /// Works like InputP1P2, except that values are percentages of the current window size. Two
    /// values shift the whole window, so with width 1000 a value of 10 moves P1.X and P2.X by 100.
    /// Four values move P1 in from the lower corner and P2 in from the upper corner, so 10,0,10,0
    /// on width 1000 adds 100 to P1.X and subtracts 100 from P2.X.
    /// </summary>
    private void InputRelative() {
        this.parameters = this.ReadNumbers();
        int count = this.SplitParameters(this.parameters, true);
        if (count == 1 || count == 3) {
            return;
        }
        if (count == 0) {
            this.p1.X = 0.0;
            this.p1.Y = 0.0;
            this.p2.X = this.plotSize.X;
            this.p2.Y = this.plotSize.Y;
            this.userMin = this.p1;
            this.userMax = this.p2;
        } else if (count == 2) {
            double width = this.p2.X - this.p1.X;
            double height = this.p2.Y - this.p1.Y;
            this.p1.X = this.p1.X + width * this.values[0] / 100.0;
            this.p1.Y = this.p1.Y + height * this.values[1] / 100.0;
            // P1 has already moved, so adding the saved size shifts P2 by the same offset.
            this.p2.X = this.p1.X + width;
            this.p2.Y = this.p1.Y + height;
        } else if (count == 4) {
            double width = this.p2.X - this.p1.X;
            double height = this.p2.Y - this.p1.Y;
            this.p1.X = this.p1.X + this.values[0] * width / 100.0;
            this.p1.Y = this.p1.Y + this.values[1] * height / 100.0;
            this.p2.X = this.p2.X - this.values[2] * width / 100.0;
            this.p2.Y = this.p2.Y - this.values[3] * height / 100.0;
        }
    }
    /// <summary>
    /// With fewer than four values, user scaling is switched off and the plotter-unit scale is
    /// restored. The values are read as xmin, xmax, ymin, ymax, with an optional fifth value giving
    /// the type.
    /// </summary>
    private void SetScale() {
        this.parameters = this.ReadNumbers();
        int count = this.SplitParameters(this.parameters, true);
        if (count < 4) {
            this.scale = new AxisMapper.AxisScalar(0.025, 0.025, 1.0, AxisMapper.UNITS.MM);
            return;
        }
        double scaleType;
        if (count > 4) {
            scaleType = this.values[4];
        } else {
            scaleType = 0.0;
        }
        // Types below 2 map userMin..userMax onto P1..P2. For example, P1 (0,0), P2 (1000,500) and
        // user ranges 0..100 and 0..50 give factors 10 and 10, so one user unit is 0.25 mm.
        if (scaleType < 2.0) {
            this.userMin.X = this.values[0];
            this.userMin.Y = this.values[2];
            this.userMax.X = this.values[1];
            this.userMax.Y = this.values[3];
        } else if (this.values[1] == 1.0 && this.values[3] == 1.0) {
            this.p1.X = this.values[0];
            this.p1.Y = this.values[1];
            this.scale = new AxisMapper.AxisScalar(0.025, 0.025, 1.0, AxisMapper.UNITS.MM);
            return;
        } else {
            // Otherwise the second and fourth values act directly as factors, because the user
            // range is one unit wide and P1..P2 spans (0,0) to those values. Values 2 and 3 give
            // scales of 0.05 and 0.075 mm.
            this.userMin.X = this.values[0];
            this.userMin.Y = this.values[2];
            this.userMax.X = this.userMin.X + 1.0;
            this.userMax.Y = this.userMin.Y + 1.0;
            this.p1.X = 0.0;
            this.p1.Y = 0.0;
            this.p2.X = this.values[1];
            this.p2.Y = this.values[3];
        }
        double factorX = (this.p2.X - this.p1.X) / (this.userMax.X - this.userMin.X);
        double factorY = (this.p2.Y - this.p1.Y) / (this.userMax.Y - this.userMin.Y);
        this.scale = new AxisMapper.AxisScalar(0.025 * factorX, 0.025 * factorY, 1.0, AxisMapper.UNITS.MM);
    }
    private void SelectPen(int pen) {
    }
    private void LineType() {
    }
    /// <summary>
    /// Rotates a point counter-clockwise by the current rotation, so (10,5) at 90 becomes (-5,10);
    /// any other rotation value leaves it unchanged. Unless suppressCollect is set, the result is
    /// appended to the polygon list in polygon mode and to the path list otherwise, so every caller
    /// that transforms a point also collects it.
    /// </summary>
    private AxisMapper.AxisScalar TransformPoint(AxisMapper.AxisScalar point) {
        AxisMapper.AxisScalar rotated = point;
        switch (this.rotation) {
        case 90:
            rotated.X = -point.Y;
            rotated.Y = point.X;
            break;
        case 180:
            rotated.X = -point.X;
            rotated.Y = -point.Y;
            break;
        case 270:
            rotated.X = point.Y;
            rotated.Y = -point.X;
            break;
        default:
            rotated = point;
            break;
        }
        if (!this.suppressCollect) {
            if (this.polygonMode) {
                this.polygonPoints.Add(rotated);
            } else {
                this.pathPoints.Add(rotated);
            }
        }
        return rotated;
    }
    /// <summary>
    /// Reads the coordinate list as alternating X and Y values. Each completed pair updates
    /// position, added to it in relative mode and replacing it otherwise. With the pen down the
    /// point is collected, preceded by lastPosition while startPending is set; with the pen up only
    /// position and lastPosition move. Returns false when no coordinates follow, and the pen-down
    /// and pen-up cases use that for dot handling.
    /// </summary>
    private bool PlotCoordinates() {
        double value;
        string text = this.ReadNumbers();
        text = this.NormalizeParameters(text);
        if (string.IsNullOrEmpty(text)) {
            return false;
        }
        string token = string.Empty;
        bool expectY = false;
        int index;
        do {
            index = text.IndexOf(',');
            if (index > 0) {
                token = text.Substring(0, index);
                text = text.Remove(0, index + 1);
                if (expectY) {
                    double parsedY;
                    if (double.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedY)) {
                        value = parsedY;
                    } else {
                        value = 0.0;
                    }
                    if (this.relative) {
                        this.position.Y += value;
                    } else {
                        this.position.Y = value;
                    }
                    if (this.penDown) {
                        if (this.startPending) {
                            this.TransformPoint(this.lastPosition);
                        }
                        this.lastPosition = this.position;
                        this.TransformPoint(this.position);
                    } else {
                        this.startPending = true;
                        this.lastPosition = this.position;
                    }
                } else {
                    double parsedX;
                    if (double.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedX)) {
                        value = parsedX;
                    } else {
                        value = 0.0;
                    }
                    if (this.relative) {
                        this.position.X += value;
                    } else {
                        this.position.X = value;
                    }
                }
                expectY = !expectY;
            } else if (index == 0) {
                text = text.Remove(0, 1);
            }
        } while (index >= 0);
        // The text after the last comma is handled only when it completes a pair, and a trailing
        // lone value is ignored. For '10,20,30,40', the loop handles (10,20) and this step uses 40
        // as the Y of (30,40).
        if (text.Length > 0 && expectY) {
            if (!double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) {
                value = 0.0;
            }
            if (this.relative) {
                this.position.Y += value;
            } else {
                this.position.Y = value;
            }
            if (this.penDown) {
                if (this.startPending) {
                    this.TransformPoint(this.lastPosition);
                }
                this.lastPosition = this.position;
                this.TransformPoint(this.position);
            } else {
                this.startPending = true;
                this.lastPosition = this.position;
            }
        }
        // Outside polygon mode each pen-down command ends its own polyline, so the collected path
        // points are emitted and then cleared.
        if (!this.polygonMode && this.penDown && this.pathPoints.Count > 0) {
            PolylineElement polyline = new PolylineElement(this.currentCommand + this.parameters);
            polyline.SetPoints(this.pathPoints, this.scale);
            this.output.Add(polyline);
            this.pathPoints.Clear();
        }
        return true;
    }
    /// <summary>
    /// Needs a radius as the first value, and without parameters nothing happens. In polygon mode
    /// the circle is approximated by points every 5 degrees (0.0873 rad) around the current
    /// position, starting at 5 degrees, and position is then restored to the centre. Otherwise a
    /// CircleElement is added at the current position.
    /// </summary>
    private void Circle() {
        this.parameters = this.ReadNumbers();
        int count = this.SplitParameters(this.parameters, true);
        if (count == 0) {
            return;
        }
        double radius = this.values[0];
        if (this.polygonMode) {
            AxisMapper.AxisScalar center = this.position;
            double angle = 0.0;
            double fullCircle = 6.283185307179586;
            while (angle <= fullCircle) {
                angle += 0.08726646259971647;
                this.position.X = center.X + radius * System.Math.Cos(angle);
                this.position.Y = center.Y + radius * System.Math.Sin(angle);
                this.TransformPoint(this.position);
            }
            this.position = center;
            return;
        }
        CircleElement circle = new CircleElement(this.currentCommand + this.parameters);
        circle.SetCircle(this.position, radius, this.scale);
        this.output.Add(circle);
    }
    /// <summary>
    /// Draws an arc that starts at the current position. The centre is given absolutely or as an
    /// offset from the position, and the third value is the sweep in degrees. Nothing happens with
    /// fewer than three values, a zero sweep, or the pen already at the centre.
    /// </summary>
    private void Arc(bool absolute) {
        this.parameters = this.ReadNumbers();
        double count = (double)this.SplitParameters(this.parameters, true);
        if (count < 3.0) {
            return;
        }
        double sweep = this.values[2];
        double centerX;
        double centerY;
        if (absolute) {
            centerX = this.values[0];
            centerY = this.values[1];
        } else {
            centerX = this.position.X + this.values[0];
            centerY = this.position.Y + this.values[1];
        }
        if ((this.position.X == centerX && this.position.Y == centerY) || sweep == 0.0) {
            return;
        }
        if (sweep > 360.0) {
            sweep %= 360.0;
        }
        double dx2 = System.Math.Pow(this.position.X - centerX, 2.0);
        double dy2 = System.Math.Pow(this.position.Y - centerY, 2.0);
        double radius = System.Math.Sqrt(dx2 + dy2);
        if (radius == 0.0) {
            return;
        }
        // Asin only returns -90..90 degrees, so points left of the centre are reflected to 180
        // minus that angle. For example, position (-10,0) around (0,0) gives 0, reflected to 180;
        // a sweep of 90 then ends at 270, which is (0,-10).
        double startAngle = System.Math.Asin((this.position.Y - centerY) / radius) * 180.0 / System.Math.PI;
        if (this.position.X < centerX) {
            startAngle = 180.0 - startAngle;
        }
        // The end angle is wrapped back into 0..360 once, so a start of 300 and a sweep of 90 give
        // 30.
        double endAngle = startAngle + sweep;
        if (endAngle > 360.0) {
            endAngle -= 360.0;
        } else if (endAngle < 0.0) {
            endAngle = 360.0 + endAngle;
        }
        double endX = centerX + radius * System.Math.Cos(endAngle * System.Math.PI / 180.0);
        double endY = centerY + radius * System.Math.Sin(endAngle * System.Math.PI / 180.0);
        AxisMapper.AxisScalar center = new AxisMapper.AxisScalar(centerX, centerY, 0.0, AxisMapper.UNITS.MM);
        AxisMapper.AxisScalar end = new AxisMapper.AxisScalar(endX, endY, 0.0, AxisMapper.UNITS.MM);
        AxisMapper.AxisScalar start = this.position;
        // In polygon mode the arc is flattened. The start point is collected, then points every 5
        // degrees in the sweep direction, until the running angle passes the end.
        if (this.polygonMode) {
            startAngle = startAngle * System.Math.PI / 180.0;
            double step = System.Math.Sign(sweep) * 0.08726646259971647;
            sweep = startAngle + sweep * System.Math.PI / 180.0;
            this.TransformPoint(this.position);
            while (step > 0.0 ? startAngle <= sweep : startAngle >= sweep) {
                startAngle += step;
                this.position.X = centerX + radius * System.Math.Cos(startAngle);
                this.position.Y = centerY + radius * System.Math.Sin(startAngle);
                this.TransformPoint(this.position);
            }
        } else {
            ArcMarker arc = new ArcMarker(this.currentCommand + this.parameters);
            arc.Update(center, radius, System.Math.Sign(sweep), start, end, this.scale);
            this.output.Add(arc);
        }
        // In both modes, position and lastPosition move to the computed end point.
        this.position = end;
        this.lastPosition = this.position;
    }
    /// <summary>
    /// Builds a rectangle outline from the current position to the given opposite corner, taken
    /// relative to the position when relativeCoordinates is set. Polygon mode is forced on so
    /// TransformPoint collects the corners into the cleared polygon list, closing back at the
    /// start. For example, position (0,0) and values 100,50 give (0,0), (0,50), (100,50), (100,0),
    /// (0,0).
    /// </summary>
    private void Rectangle(bool filled, bool relativeCoordinates) {
        this.polygonPoints.Clear();
        bool savedPolygonMode = this.polygonMode;
        this.polygonMode = true;
        this.parameters = this.ReadNumbers();
        int count = this.SplitParameters(this.parameters, true);
        // The saved polygon mode is restored after this branch, so fewer than two values draw
        // nothing and leave polygon mode as it was.
        if (count >= 2) {
            double cornerX = this.values[0];
            double cornerY = this.values[1];
            if (relativeCoordinates) {
                cornerX += this.position.X;
                cornerY += this.position.Y;
            }
            this.TransformPoint(this.position);
            this.TransformPoint(new AxisMapper.AxisScalar(this.position.X, cornerY, this.position.Z, AxisMapper.UNITS.MM));
            this.TransformPoint(new AxisMapper.AxisScalar(cornerX, cornerY, this.position.Z, AxisMapper.UNITS.MM));
            this.TransformPoint(new AxisMapper.AxisScalar(cornerX, this.position.Y, this.position.Z, AxisMapper.UNITS.MM));
            this.TransformPoint(this.position);
            PolylineElement polyline = new PolylineElement(this.currentCommand + this.parameters);
            polyline.SetPoints(this.polygonPoints, this.scale);
            this.output.Add(polyline);
        }
        this.polygonMode = savedPolygonMode;
    }
    /// <summary>
    /// Clears the polygon list and consumes the parameters, so the stream is left at the next
    /// command.
    /// </summary>
    private void Wedge(bool filled) {
        this.polygonPoints.Clear();
        this.parameters = this.ReadNumbers();
        this.SplitParameters(this.parameters, true);
    }
    private void FillType() {
    }
    /// <summary>
    /// Reads label bytes until the given terminator, ';', a line end or the end of the stream. The
    /// bytes read are not kept.
    /// </summary>
    private void Label(byte terminator) {
        while (true) {
            byte value = this.ReadByte();
            if (value == terminator || value == 59 || value == 10 || value == 13 || this.endOfStream) {
                break;
            }
        }
    }
    private void InputWindow() {
    }
    private void EncodedPolyline() {
    }
    private void PenWidth() {
    }
    private void PenColor() {
    }
    private void RasterFill() {
    }
    private void ScreenedVectors() {
    }
}
