/// <summary>Zero omission of Gerber coordinates (format statement L or T).</summary>
public enum CoordinateMode {
    LeadingZerosOmitted,
    TrailingZerosOmitted
}

/// <summary>Gerber coordinate notation (format statement A or I).</summary>
public enum Polarity {
    Absolute,
    Incremental
}

/// <summary>Where CodeStateParser stands while reading the X and Y digit counts.</summary>
public enum ParseState {
    None,
    XInteger,
    XDecimal,
    YInteger,
    YDecimal
}

/// <summary>Image polarity of the Gerber file.</summary>
public enum MediaKind {
    Positive,
    Negative
}

/// <summary>Layer polarity of the Gerber file.</summary>
public enum ColorMode {
    Dark,
    Clear
}

/// <summary>What the Gerber import turns the board into.</summary>
public enum RoutingModeEnum {
    Isolation,
    Engrave
}

/// <summary>Whether a path is merged as subject or as clip.</summary>
public enum PolygonRole {
    Subject,
    Clip
}

/// <summary>Boolean operation of the IsolationClipper.</summary>
public enum ClipOperation {
    Intersection,
    Union,
    Difference,
    Xor
}

/// <summary>Fill rule of the IsolationClipper.</summary>
public enum FillType {
    EvenOdd,
    NonZero,
    Positive,
    Negative
}

/// <summary>Side of a clipping edge (TreeNode2.Content).</summary>
public enum EdgeSide {
    Left,
    Right
}

/// <summary>Kind field of an ApertureRecord; no values are named by the code.</summary>
internal enum ShapeKind : ushort {
}

/// <summary>Format field of an ApertureRecord; no values are named by the code.</summary>
internal enum ModeKind2 : ushort {
}
