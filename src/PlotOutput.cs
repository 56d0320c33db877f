using System.Collections.Generic;

/// <summary>
/// The elements an HP-GL parse produced, in plot order.
/// </summary>
public sealed class PlotOutput : List<MarkerBase>
{
    private readonly HpglParser parser;
    private bool mergeControl;
    private bool transparent;

    public PlotOutput(HpglParser parser)
    {
        this.parser = parser;
    }

    public void SetMergeControl(bool value)
    {
        mergeControl = value;
    }

    public void SetTransparent(bool value)
    {
        transparent = value;
    }

    /// <summary>
    /// The DXF entities the elements turn into, ready for the same path as a DXF file.
    /// </summary>
    public List<DrawableEntity> CreateDrawings()
    {
        List<DrawableEntity> drawings = new List<DrawableEntity>();
        foreach (MarkerBase element in this)
        {
            DrawableEntity drawing = element.CreateDrawing();
            if (drawing != null)
            {
                drawings.Add(drawing);
            }
        }
        return drawings;
    }
}
