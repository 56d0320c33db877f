using System.Collections.Generic;

/// <summary>
/// The state of a Gerber import: the format and units read so far, the last position and D code,
/// the aperture macros and apertures, and the pads, region outlines (lines) and tracks built.
/// </summary>
public sealed class GraphicsState {
    private float lastX;
    private float lastY;
    private int functionCode;
    private CoordinateMode zeroMode;
    private Polarity notation;
    private int xIntegerDigits;
    private int xDecimalDigits;
    private int yIntegerDigits;
    private int yDecimalDigits;
    private int nDigits;
    private int gDigits;
    private int dDigits;
    private int mDigits;
    private bool mirrorA;
    private bool mirrorB;
    private AxisMapper.UNITS units = AxisMapper.UNITS.Millimeters;
    private float minX = float.MaxValue;
    private float minY = float.MaxValue;
    private float maxX = float.MinValue;
    private float maxY = float.MinValue;
    private MediaKind mediaKind;
    private ColorMode colorMode;
    private float modeValue;
    private float offsetA;
    private float offsetB;
    private float positionA;
    private float positionB;
    private float workOffsetA;
    private float workOffsetB;
    private Dictionary<string, ApertureDefinition> macros = new Dictionary<string, ApertureDefinition>();
    private ApertureRegistry apertures = new ApertureRegistry();
    private List<BoardShape> pads = new List<BoardShape>();
    private List<BoardShape> lines = new List<BoardShape>();
    private List<BoardShape> tracks = new List<BoardShape>();
    private BoardShape currentElement;
    private Entity3 currentAperture = new Entity3();
    private bool regionMode;

    public float getLast_X() { return lastX; }
    public void Set_Last_X(float value) { lastX = value; }

    public float Get_Last_Y() { return lastY; }
    public void Set_Last_Y(float value) { lastY = value; }

    public void Set_Current_Function_Code(int value) { functionCode = value; }
    public int GetFunctionCode() { return functionCode; }

    public CoordinateMode GetZeroMode() { return zeroMode; }
    public void SetZeroMode(CoordinateMode value) { zeroMode = value; }

    public Polarity GetNotation() { return notation; }
    public void SetNotation(Polarity value) { notation = value; }

    public int GetXIntegerDigits() { return xIntegerDigits; }
    public void SetXIntegerDigits(int value) { xIntegerDigits = value; }
    public int GetXDecimalDigits() { return xDecimalDigits; }
    public void SetXDecimalDigits(int value) { xDecimalDigits = value; }
    public int GetYIntegerDigits() { return yIntegerDigits; }
    public void SetYIntegerDigits(int value) { yIntegerDigits = value; }
    public int GetYDecimalDigits() { return yDecimalDigits; }
    public void SetYDecimalDigits(int value) { yDecimalDigits = value; }
    public void SetNDigits(int value) { nDigits = value; }
    public void SetGDigits(int value) { gDigits = value; }
    public void SetDDigits(int value) { dDigits = value; }
    public void SetMDigits(int value) { mDigits = value; }

    public void SetMirrorA(bool value) { mirrorA = value; }
    public void SetMirrorB(bool value) { mirrorB = value; }

    public AxisMapper.UNITS GetUnits() { return units; }
    public void SetUnits(AxisMapper.UNITS value) { units = value; }

    public float get_minX() { return minX; }
    public void SetMinX(float value) { minX = value; }
    public float GetMinY() { return minY; }
    public void SetMinY(float value) { minY = value; }
    public float get_maxX() { return maxX; }
    public void SetMaxX(float value) { maxX = value; }
    public float GetMaxY() { return maxY; }
    public void SetMaxY(float value) { maxY = value; }

    public void SetMode(MediaKind value) { mediaKind = value; }
    public void SetMode(ColorMode value) { colorMode = value; }
    public void SetModeValue(float value) { modeValue = value; }
    public void SetOffsetA(float value) { offsetA = value; }
    public void SetOffsetB(float value) { offsetB = value; }
    public void SetAPosition(float value) { positionA = value; }
    public void SetBPosition(float value) { positionB = value; }
    public void SetAXISofWCO(float value) { workOffsetA = value; }
    public void SetBXISofWCO(float value) { workOffsetB = value; }

    public Dictionary<string, ApertureDefinition> GetMacros() { return macros; }

    public ApertureRegistry get_apertures() { return apertures; }

    public List<BoardShape> get_pads() { return pads; }
    public List<BoardShape> get_lines() { return lines; }
    public List<BoardShape> get_tracks() { return tracks; }
    public bool get_regionMode() { return regionMode; }

    public BoardShape get_currentElement_list() { return currentElement; }

    /// <summary>
    /// A shape that is set also makes its aperture the current one, so selecting an aperture's
    /// shape selects the aperture for the shapes that follow.
    /// </summary>
    public void Set_Current_Board_Element_List(BoardShape shape) {
        currentElement = shape;
        if (shape != null) {
            currentAperture = shape.GetAperture();
        }
    }

    public Entity3 getCurrentApertureValue() { return currentAperture; }
}
