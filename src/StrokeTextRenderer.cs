/*
 * Turns a short string into line-stroke geometry and draws it. DrawText lays characters out left
 * to right along X, centred on a given point, and calls createText to append each character's
 * strokes as pairs of ClipVertex end points to one shared list. That list becomes a VBO model on
 * the context's action object and is also kept in preservedModel. Render later draws whatever
 * preservedModel holds with line smoothing on, using the dist model's scales only when the latest
 * DrawText call asked for dist modelling. DrawText therefore has to run before Render shows
 * anything, and each non-empty DrawText call replaces the geometry that Render draws.
 */
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// An implementation of RenderableBase for drawing Text on the board.
/// </summary>
internal sealed class StrokeTextRenderer : RenderableBase
{
    /// <summary>
    /// Set by every DrawText call and read by Render to choose between the dist model's start and
    /// end scales and a fixed scale of 1. It is false until DrawText first runs.
    /// </summary>
    bool doesDistModelling;

    /// <summary>
    /// No geometry is built here; DrawText must be called before Render has anything from this
    /// class to draw.
    /// </summary>
    public StrokeTextRenderer(RenderContext context)
    {
        // Kept for later use: DrawText takes the action object from it, and Render takes the dist
        // model scales from it.
        renderContext = context;
    }

    /// <summary>
    /// Build the line vertices for the text, centred on the given point.
    /// </summary>
    public void DrawText(string txt, Vector3 point, float size, System.Drawing.Color color, bool doDistModelling)
    {
        // Ensure the board exists.
        ensureBoardExists();
        // Stored even when txt is empty, so a later Render applies this flag to whatever geometry
        // preservedModel already holds.
        doesDistModelling = doDistModelling;

        // Reset on every call, including calls with empty text, so the inherited flag always reads
        // false right after DrawText returns.
        hasAppliedProperties = false;

        // The inherited cull mode is set on every call rather than once in the constructor, so any
        // change made to it between calls is overwritten here.
        cullMode = CullMode.Front;

        // Create all the vertices of the text.
        List<ClipVertex> vertices = new List<ClipVertex>();

        // Null and empty strings skip the layout. Every character, known or not, adds at least
        // four vertices, so this is the only case in which the list stays empty.
        if (!string.IsNullOrEmpty(txt))
        {
            // The first character is shifted left by half the total advance so the row is centred
            // on point. With txt "GL" and size 6, x starts at -6 * 1 / 2 = -3, giving offsets -3
            // and +3. A single character sits exactly on point because Length - 1 is zero.
            float x = -size * (txt.Length - 1) / 2;
            // Characters are handled strictly in string order, each appending its strokes after
            // those of the previous character.
            foreach (char ch in txt)
            {
                // Only X changes from one character to the next; Y and Z of point are used as
                // given. Because every glyph point has a z offset of 0, the whole row lies in the
                // plane of point.Z.
                createText(ch, size, point + new Vector3(x, 0, 0), color, vertices);
                // The advance is the full font size, while a glyph spans only two thirds of it in
                // X (see createText). This leaves a gap of a third of size between neighbouring
                // characters.
                x += size;
            }
        }

        // When the text was null or empty nothing below runs, so the VBO model and preservedModel
        // keep whatever an earlier call built.
        if (vertices.Count > 0)
        {
            // Create the action model.
            uint[] indices = new uint[vertices.Count];
            // The indices are just 0 to Count - 1, one per vertex in list order, so the stroke
            // pairs are drawn in the same order createText appended them.
            for (uint c = 0; c < indices.Length; c++)
                indices[c] = c;
            // ToArray builds a new array here and again below, so the VBO model and preservedModel
            // receive separate vertex arrays. Both receive the same indices array object.
            createVBOModel<ClipVertex>(renderContext.GetActionObject(), vertices.ToArray(), indices, null);

            // Create the document model.
            preservedModel.Vertices = vertices.ToArray();
            // Render draws from preservedModel, so these two assignments decide what it shows
            // after this call.
            preservedModel.vbIndices = indices;
        }
    }

    #region private create letter shapes

    /// <summary>
    /// Generate the vertices for a particular character within the 
    /// defined font size.
    /// </summary>
    private void createText(char ch, float fontSz, Vector3 pos, System.Drawing.Color lineColor, List<ClipVertex> vertices)
    {
        // thd3 and half both equal fontSz / 6 up to float rounding, reached by dividing in a
        // different order; half scales X and thd3 scales Y. With fontSz 6 both are 1, so glyph
        // points use X from -2 to 2 and Y from -3 to 3. That is a box two thirds of fontSz wide
        // and fontSz tall, centred on pos.
        float thd3 = fontSz / 2 / 3;
        float half = fontSz / 3 / 2;
        // Each case appends vertices in pairs, each pair being the two ends of one straight stroke
        // offset by pos. A point repeated at the end of one pair and the start of the next joins
        // strokes into a continuous outline. Every case adds an even count, so the next character
        // always starts on a pair boundary. The match is case-sensitive.
        switch (ch)
        {
            // Eight strokes form a closed outline with cut corners. It starts at (-2, -2), runs
            // along the bottom, up the right side, across the top and down the left side back to
            // (-2, -2).
            case '0':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                break;

            // Three strokes: a short flag from (-2, 2) up to (-1, 3), the stem down to (-1, -3),
            // and a base from (-2, -3) to (0, -3). The base is its own pair and does not continue
            // from the stem's end.
            case '1':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // Six strokes: the rounded top, then a diagonal from (2, 1) down to the bottom-left
            // corner, then the base along y = -3.
            case '2':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // Eleven strokes. The upper bowl ends in a short middle bar from (1, 0) to (0, 0). The
            // lower bowl then restarts from (1, 0), so that point appears out of chain order.
            case '3':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                break;

            // Three strokes: the crossbar at y = 0, a diagonal up to (1, 3), then the vertical
            // down to (1, -3). The stem sits at x = 1 rather than at the centre.
            case '4':
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // Nine strokes in one chain from the top-right corner. It runs along the top bar, down
            // the left side to y = 0, over a bowl through y = 1, down the right side, and ends at
            // (-2, -2).
            case '5':
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                break;

            // Nine strokes. A closed lower loop starts and ends at (-2, 0), then a tail rises
            // through (0, 2) to the top-right corner (2, 3).
            case '6':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                break;

            // Four strokes: the top bar, a short drop at the right, the long diagonal, and a short
            // drop at the bottom-left.
            case '7':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // Fifteen strokes. The upper loop runs from (-2, 2) over the top and ends in a middle
            // bar at (-1, 0). The lower loop restarts at (1, 0). The last strokes climb the left
            // side from (-2, -2) back to (-2, 2), with a kink inward through (-1, 0).
            case '8':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                break;

            // Ten strokes. The chain goes from (-2, -2) round the bottom, up the right side and
            // over the top, then down the left side to a bar at y = 0 that ends at the right edge.
            case '9':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                break;

            // Seven strokes: the outline of '0' without its right side, left open between (2, 2)
            // and (2, -2).
            case 'C':
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                break;

            // The same seven strokes as 'C', plus two more: one up the right side from (2, -2) to
            // y = 0, and a bar inward to the centre (0, 0).
            case 'G':
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 0 * thd3, 0) + pos, lineColor));
                break;

            // Two strokes: the left side from top to bottom, then the base to the right.
            case 'L':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // Six strokes: the full-height left stem, then a bowl that closes back onto the stem
            // at y = -1, just below the vertical centre.
            case 'P':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -1 * thd3, 0) + pos, lineColor));
                break;

            // Eleven strokes in a single chain. It starts at (-2, -2), goes round the bottom,
            // crosses the middle at y = 0, and goes round the top to end at (2, 2).
            case 'S':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                break;

            // Two unconnected strokes: the centre stem first, then the top bar. None of the four
            // vertices is repeated.
            case 'T':
                vertices.Add(new ClipVertex(new Vector3(0 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                break;

            // Two unconnected diagonals that cross at pos.
            case 'X':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                break;

            // Five strokes: the stem up to the centre, then the left arm with a short vertical
            // tip. The right arm and its tip then restart from (0, 0).
            case 'Y':
                vertices.Add(new ClipVertex(new Vector3(0 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(0 * half, 0 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                break;

            // Five strokes: the top bar, a short right drop, the diagonal, a short left drop and
            // the base. It is the '7' shape with a base added.
            case 'Z':
                vertices.Add(new ClipVertex(new Vector3(-2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, 2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -2 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-2 * half, -3 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(2 * half, -3 * thd3, 0) + pos, lineColor));
                break;

            // A space and every unlisted character, including lowercase letters and punctuation,
            // draw the same small square of four strokes. The square spans -1 to 1 in units of
            // half and thd3, so no character is ever left without geometry.
            case ' ':
            default:
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, -1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, 1 * thd3, 0) + pos, lineColor));
                vertices.Add(new ClipVertex(new Vector3(-1 * half, -1 * thd3, 0) + pos, lineColor));
                break;
        }
    }
    #endregion

    /// <summary>
    /// Draw the text as smoothed lines, scaled for dist modelling when it is enabled.
    /// </summary>
    public override void Render()
    {
        // Lighting is turned off and is not turned back on at the end of this method, so later
        // draws still see it disabled unless other code enables it.
        GlApi.Disable(GlCapability.Lighting);
        // Asks for the highest quality line smoothing before enabling it. In OpenGL a hint is only
        // a request to the implementation.
        GlApi.Hint(TextureSlot.LineSmoothHint, BlendMode.Nicest);
        // Smoothing is switched on only around this object's draw call and switched off again
        // right after it.
        GlApi.Enable(GlCapability.LineSmooth);

        // The index count is used when it is positive; when it is zero or negative the draw falls
        // back to vboCount instead.
        int count = preservedModel.vbIndexCount > 0 ? preservedModel.vbIndexCount : preservedModel.vboCount;
        // The remaining arguments pass transparent colours, the board's seconds-back value, and a
        // start and end scale. With dist modelling off, both scales are fixed at 1. With it on,
        // GetDistModel() is called once for each scale.
        drawVBO(count, 0, false, Color.Transparent, Color.Transparent, possibleBoardSecondsBack,
            doesDistModelling ? renderContext.GetDistModel().StartScale() : 1f,
            doesDistModelling ? renderContext.GetDistModel().EndScale() : 1f);

        // Only line smoothing is restored here; the smoothing hint and the disabled lighting stay
        // as set above.
        GlApi.Disable(GlCapability.LineSmooth);
    }
}
