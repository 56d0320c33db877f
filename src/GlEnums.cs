using System;

// The GL enumerations the 3D view passes to GlApi; values are the OpenGL constants.

/// <summary>GL_* capability for glEnable / glDisable.</summary>
internal enum GlCapability
{
    LineSmooth = 0x0B20,
    CullFace = 0x0B44,
    Lighting = 0x0B50,
    ColorMaterial = 0x0B57,
    DepthTest = 0x0B71,
    Blend = 0x0BE2,
    Texture2D = 0x0DE1,
    Light0 = 0x4000
}

/// <summary>Attribute group mask for glPushAttrib.</summary>
[Flags]
internal enum GlCapability2
{
    ListBit = 0x00020000
}

/// <summary>Element type of glCallLists.</summary>
internal enum GlDataType
{
    UnsignedByte = 0x1401
}

internal enum GetPName
{
    MajorVersion = 0x821B,
    MinorVersion = 0x821C
}

internal enum StringName
{
    Version = 0x1F02
}

internal enum LightName
{
    Light0 = 0x4000
}

internal enum LightParameter
{
    Ambient = 0x1200,
    Diffuse = 0x1201,
    Specular = 0x1202,
    Position = 0x1203,
    SpotExponent = 0x1205
}

internal enum LightModelParameter
{
    LightModelLocalViewer = 0x0B51,
    LightModelTwoSide = 0x0B52,
    LightModelAmbient = 0x0B53
}

internal enum MaterialFace
{
    FrontAndBack = 0x0408
}

internal enum ColorMaterialParameter
{
    AmbientAndDiffuse = 0x1602
}

internal enum BlendingFactorSrc
{
    SrcAlpha = 0x0302
}

internal enum BlendingFactorDest
{
    OneMinusSrcAlpha = 0x0303
}

[Flags]
internal enum ClearBufferMask
{
    DepthBufferBit = 0x0100,
    StencilBufferBit = 0x0400,
    ColorBufferBit = 0x4000
}

internal enum CullFaceMode
{
    Back = 0x0405
}

internal enum DepthFunction
{
    Lequal = 0x0203
}

internal enum FrontFaceDirection
{
    Ccw = 0x0901
}

/// <summary>Hint target for glHint.</summary>
internal enum TextureSlot
{
    LineSmoothHint = 0x0C52
}

/// <summary>Hint mode for glHint.</summary>
internal enum BlendMode
{
    Nicest = 0x1102
}

internal enum MatrixTarget
{
    Modelview = 0x1700,
    Projection = 0x1701
}

internal enum PolygonFillMode
{
    Fill = 0x1B02
}

internal enum ShadingModel
{
    Smooth = 0x1D01
}

/// <summary>
/// Primitive type for glBegin / glDrawArrays; also names the face a renderable culls (None, Front, Back).
/// </summary>
internal enum CullMode
{
    None = 0,
    Lines = 1,
    LineLoop = 2,
    LineStrip = 3,
    Triangles = 4,
    TriangleStrip = 5,
    QuadStrip = 8,
    Front = 0x0404,
    Back = 0x0405
}

/// <summary>Buffer target.</summary>
internal enum yc
{
    ArrayBuffer = 0x8892
}

/// <summary>Buffer usage.</summary>
internal enum kd
{
    StaticDraw = 0x88E4
}

/// <summary>Buffer parameter name.</summary>
internal enum xx
{
    BufferSize = 0x8764
}

/// <summary>Display list mode.</summary>
internal enum agn
{
    Compile = 0x1300
}

/// <summary>Shading model.</summary>
internal enum aba
{
    Flat = 0x1D00,
    Smooth = 0x1D01
}

/// <summary>Clear mask.</summary>
[Flags]
internal enum ki
{
    DepthBufferBit = 0x0100,
    StencilBufferBit = 0x0400,
    ColorBufferBit = 0x4000
}

/// <summary>Material face.</summary>
internal enum ags
{
    Front = 0x0404,
    FrontAndBack = 0x0408
}

/// <summary>Polygon mode.</summary>
internal enum agx
{
    Line = 0x1B01,
    Fill = 0x1B02
}

/// <summary>Client array.</summary>
internal enum byx
{
    VertexArray = 0x8074,
    NormalArray = 0x8075,
    ColorArray = 0x8076,
    TextureCoordArray = 0x8078
}

/// <summary>Vertex pointer type.</summary>
internal enum cu
{
    Float = 0x1406
}

/// <summary>Colour pointer type.</summary>
internal enum ya
{
    UnsignedByte = 0x1401
}

/// <summary>Normal pointer type.</summary>
internal enum bgy
{
    Float = 0x1406
}

/// <summary>Material parameter.</summary>
internal enum agt
{
    Ambient = 0x1200,
    Diffuse = 0x1201,
    Specular = 0x1202,
    Shininess = 0x1601
}

/// <summary>Pixel format.</summary>
internal enum ms
{
    Rgba = 0x1908
}

/// <summary>Pixel type.</summary>
internal enum agu
{
    UnsignedByte = 0x1401
}

/// <summary>
/// An RGBA colour with float channels, made from bytes (0..255) or floats (0..1).
/// </summary>
internal struct bii
{
    public float R;
    public float G;
    public float B;
    public float A;

    public bii(byte r, byte g, byte b, byte a)
    {
        R = r / 255f;
        G = g / 255f;
        B = b / 255f;
        A = a / 255f;
    }

    public bii(float r, float g, float b, float a)
    {
        R = r;
        G = g;
        B = b;
        A = a;
    }
}
