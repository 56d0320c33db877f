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
    public int ocg() { return functionCode; }

    public CoordinateMode yjn() { return zeroMode; }
    public void ocg(CoordinateMode value) { zeroMode = value; }

    public Polarity yjm() { return notation; }
    public void ocg(Polarity value) { notation = value; }

    public int yjy() { return xIntegerDigits; }
    public void och(int value) { xIntegerDigits = value; }
    public int ocj() { return xDecimalDigits; }
    public void ocj(int value) { xDecimalDigits = value; }
    public int oci() { return yIntegerDigits; }
    public void oci(int value) { yIntegerDigits = value; }
    public int ock() { return yDecimalDigits; }
    public void ock(int value) { yDecimalDigits = value; }
    public void ocl(int value) { nDigits = value; }
    public void ocm(int value) { gDigits = value; }
    public void ocn(int value) { dDigits = value; }
    public void oco(int value) { mDigits = value; }

    public void ocg(bool value) { mirrorA = value; }
    public void och(bool value) { mirrorB = value; }

    public AxisMapper.UNITS GetUnits() { return units; }
    public void SetUnits(AxisMapper.UNITS value) { units = value; }

    public float get_minX() { return minX; }
    public void ocp(float value) { minX = value; }
    public float ocq() { return minY; }
    public void ocq(float value) { minY = value; }
    public float get_maxX() { return maxX; }
    public void ocr(float value) { maxX = value; }
    public float ocs() { return maxY; }
    public void ocs(float value) { maxY = value; }

    public void SetMode(MediaKind value) { mediaKind = value; }
    public void SetMode(ColorMode value) { colorMode = value; }
    public void SetModeValue(float value) { modeValue = value; }
    public void SetOffsetA(float value) { offsetA = value; }
    public void SetOffsetB(float value) { offsetB = value; }
    public void SetAPosition(float value) { positionA = value; }
    public void SetBPosition(float value) { positionB = value; }
    public void SetAXISofWCO(float value) { workOffsetA = value; }
    public void SetBXISofWCO(float value) { workOffsetB = value; }

    public Dictionary<string, ApertureDefinition> yjv() { return macros; }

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
