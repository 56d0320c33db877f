// Stand-in for OpenGL: the fixed-function GL calls the 3D view makes (glEnable, glBegin, display
// lists, buffer objects, client arrays, materials, glReadPixels...). OpenGL cannot run here, so every
// call is accepted and draws nothing. Queries answer as a driver that reports no version: integers
// and strings come back 0 / empty, pixels read back unchanged, and names asked for (display lists,
// buffers) are handed out counting up from 1, and a buffer's size is the size of the data last
// stored into it, so the view takes its ordinary path.
// The short names (voc, vod, ...) are the names the view's callers use for the same calls.
using System;
using System.Drawing;

internal static class GlApi
{
    private static int lastName;
    private static int boundBuffer;
    private static readonly System.Collections.Generic.Dictionary<int, int> bufferSizes = new System.Collections.Generic.Dictionary<int, int>();

    private static int NextNames(int count)
    {
        lastName += count;
        return lastName - count + 1;
    }

    public static void Enable(GlCapability cap) { }
    public static void Disable(GlCapability cap) { }
    public static void GetInteger(GetPName name, out int value) { value = 0; }
    public static string GetString(StringName name) { return string.Empty; }
    public static int GenLists(int range) { return NextNames(range); }
    public static void DeleteLists(int list, int range) { }
    public static void GenBuffers(int n, out int buffer) { buffer = NextNames(n); }
    public static void DeleteBuffers(int n, ref int buffer) { }
    public static void DepthFunc(DepthFunction func) { }
    public static void ClearDepth(double depth) { }
    public static void FrontFace(FrontFaceDirection mode) { }
    public static void CullFace(CullFaceMode mode) { }
    public static void PolygonMode(MaterialFace face, PolygonFillMode mode) { }
    public static void Light(LightName light, LightParameter name, float[] values) { }
    public static void LightModel(LightModelParameter name, float[] values) { }
    public static void LightModel(LightModelParameter name, int value) { }
    public static void ColorMaterial(MaterialFace face, ColorMaterialParameter mode) { }
    public static void BlendFunc(BlendingFactorSrc source, BlendingFactorDest destination) { }
    public static void ShadeModel(ShadingModel model) { }
    public static void MatrixMode(MatrixTarget mode) { }
    public static void LoadMatrix(ref AxisAngle matrix) { }
    public static void LoadIdentity() { }
    public static void Ortho(double left, double right, double bottom, double top, double near, double far) { }
    public static void Viewport(int x, int y, int width, int height) { }
    public static void ClearColor(Color color) { }
    public static void Clear(ClearBufferMask mask) { }
    public static void Hint(TextureSlot target, BlendMode mode) { }
    public static void SetColor(Color color) { }
    public static void RasterPos(int x, int y) { }
    public static void PushAttrib(GlCapability2 mask) { }
    public static void PopAttrib() { }
    public static void ListBase(int offset) { }
    public static void CallLists(int n, GlDataType type, byte[] lists) { }

    // glBegin, glEnd, glVertex3, glColor, glLineWidth
    public static void voc(CullMode mode) { }
    public static void zjm() { }
    public static void vof(Vector3 vertex) { }
    public static void vod(Color color) { SetColor(color); }
    public static void vog(float width) { }
    public static void vod(ByteColor color) { }

    // glNormal3, glPushMatrix / glPopMatrix, glTranslate, glRotate, glScale, glDrawElements
    public static void Normal(Vector3 normal) { }
    public static void PushMatrix() { }
    public static void PopMatrix() { }
    public static void Translate(Vector3 offset) { }
    public static void Rotate(float degrees, float x, float y, float z) { }
    public static void Scale(float x, float y, float z) { }
    public static void DrawElements(CullMode mode, int count, uint[] indices) { }

    // glEnable / glDisable, glClearColor, glClear, glShadeModel, glPolygonMode, glMaterial
    public static void vof(GlCapability cap) { Enable(cap); }
    public static void voe(GlCapability cap) { Disable(cap); }
    public static void voe(float red, float green, float blue, float alpha) { }
    public static void voc(ki mask) { }
    public static void voc(aba model) { }
    public static void voc(ags face, agx mode) { }
    public static void voc(ags face, agt name, bii color) { }
    public static void voc(ags face, agt name, int value) { }

    // display lists: glGenLists, glNewList, glEndList, glCallList, glDeleteLists
    public static int zix(int range) { return GenLists(range); }
    public static void voc(int list, agn mode) { }
    public static void vof() { }
    public static void vof(int list) { }
    public static void voe(int list, int range) { DeleteLists(list, range); }

    // buffer objects: glGenBuffers, glDeleteBuffers, glBindBuffer, glBufferData, glGetBufferParameter
    public static void voi(int n, out int buffer) { GenBuffers(n, out buffer); }
    public static void voc(int n, ref int buffer) { DeleteBuffers(n, ref buffer); }
    public static void voc(yc target, int buffer) { boundBuffer = buffer; }
    public static void voc<T>(yc target, IntPtr size, T[] data, kd usage) where T : struct { bufferSizes[boundBuffer] = (int)size; }
    public static void voc(yc target, xx name, out int value) { bufferSizes.TryGetValue(boundBuffer, out value); }

    // client arrays: glEnableClientState, glDisableClientState, glVertexPointer, glColorPointer,
    // glNormalPointer, glPushClientAttrib / glPopClientAttrib, glDrawArrays
    public static void vod(byx array) { }
    public static void voc(byx array) { }
    public static void voc(int size, cu type, int stride, IntPtr offset) { }
    public static void voc(int size, ya type, int stride, IntPtr offset) { }
    public static void voc(bgy type, int stride, IntPtr offset) { }
    public static void vom() { }
    public static void vsb() { }
    public static void voc(CullMode mode, int first, int count) { }

    // glReadPixels
    public static void vvq<T>(int x, int y, int width, int height, ms format, agu type, ref T pixel) where T : struct { }
}
