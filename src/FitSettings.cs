/*
 * Holds the options for turning a raster image into fitted curves and runs that pipeline in
 * ProcessImage. The loaded Bitmap is optionally posterized, color-quantized and stripped of its
 * background, each stage working in place and receiving this object. Outlines are then traced and
 * passed, with an optional distance map, to StrokeFitter.FitCurves. After each stage the progress
 * callback, if given, is called with 100, and in debug mode the intermediate image is saved beside
 * the source file. Every fitting option is reachable both as a field and as a property alias over
 * the same storage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;


/// <summary>
/// 图像矢量化参数，对图像进行预处理、提取轮廓并拟合曲线。
/// </summary>
internal sealed class FitSettings
{
    /// <summary>
    /// Set by ProcessImage so the stage helpers, which are handed this object, can fetch it through
    /// GetProgressCallback or GetProgressHandler. It keeps the last callback between calls.
    /// </summary>
    private ProgressCallback cancelEvent;

    public int posterizeLevels;
    public double posterizeGamma;
    public int colorQuantizeCount;
    public bool removeBackground;
    public bool applyMask;
    public Color backgroundColor;
    public float scaleFactor;
    public int minAreaPixels;
    public float smoothingAmount;
    public float toleranceValue;
    public bool keepHoles;
    public int maxContours;
    public float cornerThreshold;
    public float pathOmitThreshold;
    public int layerCount;
    public float lineThreshold;
    /// <summary>
    /// The only field with a nonzero default; the others start at zero, false or Color.Empty.
    /// </summary>
    public int maxPixelCount = 2500;

    // The fields under the names the image import dialog sets them by, in declaration order.

    // The same fields under the names the curve fitter reads (autotrace-style fitting options),
    // matched by type, position and the dialog's defaults: depth scale 6, corner surround 4,
    // corner-always threshold 60, corner threshold 100, filter passes 4, line reversion 0.01,
    // error threshold 2, tangent surround 3, line threshold 1, at most 2500 outlines.
    public float DepthScale { get { return scaleFactor; } set { scaleFactor = value; } }
    public int CornerRadius { get { return minAreaPixels; } set { minAreaPixels = value; } }
    public float CornerThreshold { get { return smoothingAmount; } set { smoothingAmount = value; } }
    public float CandidateThreshold { get { return toleranceValue; } set { toleranceValue = value; } }
    public bool MergeAdjacentCorners { get { return keepHoles; } set { keepHoles = value; } }
    public int SmoothingPasses { get { return maxContours; } set { maxContours = value; } }
    public float LineTolerance { get { return cornerThreshold; } set { cornerThreshold = value; } }
    public float MaxFitError { get { return pathOmitThreshold; } set { pathOmitThreshold = value; } }
    public int TangentSamples { get { return layerCount; } set { layerCount = value; } }
    public float MaxLineError { get { return lineThreshold; } set { lineThreshold = value; } }
    /// <summary>
    /// MaxContours reads maxPixelCount, while the maxContours field is exposed as SmoothingPasses.
    /// Each alias shares storage with its field, so a value set under one name is seen under the
    /// other.
    /// </summary>
    public int MaxContours { get { return maxPixelCount; } set { maxPixelCount = value; } }

    public FitSettings()
    {
    }

    public ProgressCallback GetProgressCallback()
    {
        return this.cancelEvent;
    }

    public ProgressCallback GetProgressHandler() { return GetProgressCallback(); }



    /// <summary>
    /// 处理指定的图像文件，生成拟合后的图形
    /// </summary>
    /// <param name="filename">图像文件</param>
    /// <param name="models">拟合得到的图形组</param>
    /// <param name="cancelEvent">进度回调</param>
    /// <returns>轮廓数量</returns>
    public int ProcessImage(string filename, out List<CurveResampler.ShapeGroup> models, ProgressCallback cancelEvent)
    {
        this.cancelEvent = cancelEvent;

        // The bitmap is disposed in the finally block whether the stages finish or throw; models
        // is assigned only when all stages complete.
        Bitmap img = new Bitmap(filename);
        try
        {
            if (posterizeLevels > 0)
            {
                // Posterizing runs only for 24-bit RGB or 8-bit indexed images. Other formats skip
                // this stage, its callback and its debug image without error.
                if (img.PixelFormat == PixelFormat.Format24bppRgb || img.PixelFormat == PixelFormat.Format8bppIndexed)
                {
                    ImageRegionProcessor.ProcessBitmap(this, img, posterizeLevels, posterizeGamma);
                    if (cancelEvent != null)
                        cancelEvent(0, 0, string.Empty, 100);

                    if (AppContext.IsDebugMode())
                    {
                        // The debug copy sits in the source folder, named as the source plus a
                        // string-table suffix and the original extension, in the loaded image's
                        // format.
                        img.Save(Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + StringTable.GetString(1491566308) + Path.GetExtension(filename)), img.RawFormat);
                    }
                }
            }

            if (colorQuantizeCount > 0)
            {
                img.GetPixel(0, 0);
                ColorQuantizer.Quantize(this, img, colorQuantizeCount, backgroundColor);
                if (cancelEvent != null)
                    cancelEvent(0, 0, string.Empty, 100);

                if (AppContext.IsDebugMode())
                {
                    img.Save(Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + StringTable.GetString(1491566099) + Path.GetExtension(filename)), img.RawFormat);
                }
            }

            DistanceTransform.DistanceMap distanceMap = null;
            if (removeBackground)
            {
                if (applyMask)
                {
                    // Taken before RemoveBackground alters img, and only when applyMask is set;
                    // otherwise FitCurves receives null.
                    distanceMap = DistanceTransform.ComputeDistanceMap(img, 255, true);
                }
                // Receives backgroundColor before the white substitution below, so it can be
                // passed Color.Empty.
                BackgroundRemover.RemoveBackground(this, img, backgroundColor);
                if (cancelEvent != null)
                    cancelEvent(0, 0, string.Empty, 100);

                if (AppContext.IsDebugMode())
                {
                    img.Save(Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + StringTable.GetString(1491566083) + Path.GetExtension(filename)), img.RawFormat);
                }
            }

            // 提取轮廓
            List<ContourTracer.Contour> conts;
            if (removeBackground)
            {
                // White is written back into the field, so this and later calls on the same
                // settings use it.
                if (backgroundColor.IsEmpty)
                {
                    backgroundColor = Color.FromArgb(255, 255, 255);
                }
                conts = ContourTracer.TraceRegions(this, img, backgroundColor);
            }
            else
            {
                conts = ContourTracer.TraceContours(this, img, backgroundColor);
            }
            if (cancelEvent != null)
                cancelEvent(0, 0, string.Empty, 100);

            if (AppContext.IsDebugMode())
            {
                // The plot is one pixel larger each way so points at X = Width or Y = Height fit,
                // and Y is flipped. For a 100-high image the plot is 101 high, so Y 0 is drawn at
                // row 100 and Y 100 at row 0.
                Bitmap plotpic = new Bitmap(img.Width + 1, img.Height + 1);
                try
                {
                    foreach (ContourTracer.Contour s in conts)
                    {
                        foreach (Point v in s.Points)
                        {
                            plotpic.SetPixel(v.X, plotpic.Height - v.Y - 1, Color.Green);
                        }
                    }

                    plotpic.Save(Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + StringTable.GetString(1491566135) + Path.GetExtension(filename)), img.RawFormat);
                }
                finally
                {
                    plotpic.Dispose();
                }
            }

            models = StrokeFitter.FitCurves(this, conts, distanceMap, img.Width, img.Height);
            if (cancelEvent != null)
                cancelEvent(0, 0, string.Empty, 100);

            // Returns the count of traced outlines, not of fitted shape groups.
            return conts.Count;
        }
        finally
        {
            img.Dispose();
        }
    }
}
