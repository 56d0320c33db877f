using System;
using System.IO;

/// <summary>
/// Helper methods for reading and copying streams.
/// </summary>
public sealed class StreamCopier
{
    #region Stream Helper Methods

    /// <summary>
    /// This is a completely blocking call that will read Length bytes from the source
    /// stream and will not return until those have been read
    /// </summary>
    /// <param name="stream">Source of data</param>
    /// <param name="buffer">Destination for reading the data into</param>
    public static void ReadFully(Stream stream, byte[] buffer)
    {
        // Throws EndOfStreamException unless the stream holds at least buffer.Length more bytes.
        ReadExactly(stream, buffer, 0, buffer.Length);
    }

    /// <summary>
    /// This is a completely blocking call that will read Length bytes from the source
    /// stream and will not return until those have been read
    /// </summary>
    /// <param name="stream">Source of data</param>
    /// <param name="buffer">Destination for reading the data into</param>
    /// <param name="offset">The starting location in buffer to start the copy into</param>
    /// <param name="length">The maximum amount of data to read</param>
    public static void ReadExactly(Stream stream, byte[] buffer, int offset, int length)
    {
        if (stream == null)
            throw new ArgumentNullException("stream");
        if (buffer == null)
            throw new ArgumentNullException("buffer");
        // An offset equal to buffer.Length is allowed only together with a length of 0.
        if (offset < 0 || offset > buffer.Length)
            throw new ArgumentOutOfRangeException("offset");
        if (length < 0 || offset + length > buffer.Length)
            throw new ArgumentOutOfRangeException("length");

        while (length > 0)
        {
            // Read may return fewer bytes than requested, so the loop continues until length is
            // satisfied.
            int read = stream.Read(buffer, offset, length);
            // A zero read before the count is reached means the stream ended early. The bytes
            // already read stay in buffer.
            if (read <= 0)
                throw new EndOfStreamException();
            offset += read;
            length -= read;
        }
    }

    /// <summary>
    /// This call will read the entire length of the source stream, blocking until
    /// the EndOfStream is encountered.
    /// </summary>
    /// <param name="source">The source of the data</param>
    /// <param name="destination">The desination for the data to be written</param>
    /// <param name="BufferSpace"></param>
    public static void CopyStream(Stream source, Stream destination, byte[] BufferSpace)
    {
        if (source == null)
            throw new ArgumentNullException("source");
        if (destination == null)
            throw new ArgumentNullException("destination");
        if (BufferSpace == null)
            throw new ArgumentNullException("BufferSpace");
        if (BufferSpace.Length < 128)
            throw new ArgumentException("insufficent size", "BufferSpace");

        // The destination is flushed when the source ends, but neither stream is closed. Both stay
        // with the caller.
        bool done = false;
        while (!done)
        {
            int read = source.Read(BufferSpace, 0, BufferSpace.Length);
            if (read > 0)
            {
                destination.Write(BufferSpace, 0, read);
            }
            else
            {
                destination.Flush();
                done = true;
            }
        }
    }


    /// <summary>
    /// This call will read the entire length of the source stream, blocking until
    /// the EndOfStream is encountered.
    /// </summary>
    /// <param name="source">The source of the data</param>
    /// <param name="destination">The desination for the data to be written</param>
    /// <param name="BufferSpace"></param>
    /// <param name="reportCallback">ProgressCallback2 function that will be called with updates to the progress</param>
    /// <param name="reportFrequency">TimeSpan instance that express the minimum frequency to make callbacks</param>
    /// <param name="arg">Opaque object that is simply passed along unmodified to the reportCallback function</param>
    /// <param name="description">String that describes the action source for this stream, that is simply passed along unmodified to the reportCallback.</param>
    public static void CopyWithProgress(Stream source, Stream destination, byte[] BufferSpace, ProgressCallback2 reportCallback, TimeSpan reportFrequency, object arg, string description)
    {

        CopyWithProgressLength(source, destination, BufferSpace, reportCallback, reportFrequency, arg, description, -1);

    }

    /// <summary>
    /// This call will read the entire length of the source stream, blocking until
    /// the EndOfStream is encountered.
    /// </summary>
    /// <param name="source">The source of the data</param>
    /// <param name="destination">The desination for the data to be written</param>
    /// <param name="BufferSpace"></param>
    /// <param name="reportCallback">ProgressCallback2 function that will be called with updates to the progress</param>
    /// <param name="reportFrequency">TimeSpan instance that express the minimum frequency to make callbacks</param>
    /// <param name="arg">Opaque object that is simply passed along unmodified to the reportCallback function</param>
    /// <param name="description">String that describes the action source for this stream, that is simply passed along unmodified to the reportCallback.</param>
    /// <param name="length">Length of the source stream for reporting purposes of the action - the remaining length of a seekable source is used if length is less than zero</param>
    public static void CopyWithProgressLength(Stream source, Stream destination, byte[] BufferSpace, ProgressCallback2 reportCallback, TimeSpan reportFrequency, object arg, string description, long length)
    {
        //Nullable checks
        if (source == null)
            throw new ArgumentNullException("source");
        if (destination == null)
            throw new ArgumentNullException("destination");
        if (BufferSpace == null)
            throw new ArgumentNullException("BufferSpace");
        if (BufferSpace.Length < 128)
            throw new ArgumentException("insufficent size", "BufferSpace");
        if (reportCallback == null)
            throw new ArgumentNullException("reportCallback");

        //initial state
        bool done = false;

        //set time for the first update
        DateTime next = DateTime.Now;

        long pos = 0;

        long total = 0;

        // An explicit length wins. Otherwise the remaining bytes of a seekable source are used,
        // and a non-seekable source reports a total of 0.
        if (length >= 0)
            total = length;
        else if (source.CanSeek)
            total = source.Length - source.Position;



        CopyProgressArgs Args = new CopyProgressArgs(description, pos, total);
        // A report at position 0 is always made before any data is read.
        reportCallback(arg, Args);

        // InitialReport is true while the latest position has already been reported. Any
        // successful read clears it, so a closing report is sent.
        bool InitialReport = true;
        while (!done)
        {

            int read = source.Read(BufferSpace, 0, BufferSpace.Length);
            if (read > 0)
            {
                pos += read;
                InitialReport = false;
                destination.Write(BufferSpace, 0, read);
            }
            else
            {
                destination.Flush();
                done = true;
            }

            // next starts at the call time, so the first periodic report comes once
            // reportFrequency has passed. This check also runs on the iteration that reaches the
            // end of the source.
            if (DateTime.Now - next > reportFrequency)
            {
                //set time for the next update
                InitialReport = true;
                next = DateTime.Now;

                //make notification...check if need to stop
                Args = new CopyProgressArgs(description, pos, total);
                reportCallback(arg, Args);
                // The callback can stop the copy through the args it receives. A stop ends the
                // loop without the destination Flush.
                done = !Args.ShouldContinue();
            }
        }

        // The closing report is sent only when data was read after the last report, so an empty
        // source gets only the position 0 report.
        if (!InitialReport)
        {
            Args = new CopyProgressArgs(description, pos, total);
            reportCallback(arg, Args);
        }

    }

    #endregion
}
/// <summary>
/// Draws the tool handle of the machine view: shafts, handle cones and an optional label.
/// </summary>
internal sealed class ToolHandleOverlay : RenderableBase
{
    private GizmoMesh positiveShaft;
    private GizmoMesh negativeShaft;
    private GizmoMesh positiveHandle;
    private GizmoMesh negativeHandle;
    private StrokeTextRenderer label;
    /// <summary>
    /// Alpha 204 is 80% of 255, the same level as the default handleOpacity of 0.8. The getters
    /// return these colors fully opaque.
    /// </summary>
    private System.Drawing.Color primaryColor = System.Drawing.Color.FromArgb(204, System.Drawing.Color.Crimson);
    private float handleSize;
    private System.Drawing.Color handleColor = System.Drawing.Color.FromArgb(204, System.Drawing.Color.WhiteSmoke);
    /// <summary>
    /// The alternate color uses alpha 102, which is 40% of 255.
    /// </summary>
    private System.Drawing.Color handleAltColor = System.Drawing.Color.FromArgb(102, System.Drawing.Color.WhiteSmoke);
    private float baseLength = 3.0F;
    private float armLength = 1.0F;
    private float handleOpacity = 0.8F;
    private string labelText;
    private bool showLinear = true;
    private bool showRotaryLink;
    private bool showOutline;
    public ToolHandleOverlay(RenderContext TargetRenderer)
    {
        Context = TargetRenderer;
    }
    public System.Drawing.Color GetPrimaryColor()
    {
        return System.Drawing.Color.FromArgb(255, this.primaryColor);
    }
    public void SetPrimaryColor(System.Drawing.Color value)
    {
        this.primaryColor = System.Drawing.Color.FromArgb(204, value);
    }
    public float GetHandleSize()
    {
        return this.handleSize;
    }
    public void SetHandleSize(float value)
    {
        this.handleSize = value;
    }
    public float GetBaseLength()
    {
        return this.baseLength;
    }
    public void SetBaseLength(float value)
    {
        this.baseLength = value;
    }
    public System.Drawing.Color GetHandleColor()
    {
        return System.Drawing.Color.FromArgb(255, this.handleColor);
    }
    public void SetHandleColor(System.Drawing.Color value)
    {
        // The opacity is read here, so SetHandleOpacity takes effect only on the next
        // SetHandleColor call. At 0.8 the alpha is 204.
        handleColor = System.Drawing.Color.FromArgb((int)(handleOpacity * 255.0), value);
        this.handleAltColor = System.Drawing.Color.FromArgb(102, value);
    }
    public float GetArmLength()
    {
        return this.armLength;
    }
    public void SetArmLength(float value)
    {
        this.armLength = value;
    }
    public float GetHandleOpacity()
    {
        return this.handleOpacity;
    }
    public void SetHandleOpacity(float value)
    {
        this.handleOpacity = value;
    }
    public string GetLabelText()
    {
        return this.labelText;
    }
    public void SetLabelText(string value)
    {
        this.labelText = value;
    }
    public bool GetShowOutline()
    {
        return this.showOutline;
    }
    public void SetShowOutline(bool value)
    {
        this.showOutline = value;
    }
    /// <summary>
    /// Creates the meshes and the label of the handle from the current settings so they
    /// are ready for the paint loop.
    /// </summary>
    public void RebuildGizmos()
    {
        Reset();

        float d;
        float w;
        // A handle size of 0 passes 0 and 0.6 as the two size arguments of the shaft tube. Any
        // other size passes the same value for both.
        if (this.handleSize == 0)
        {
            d = 0;
            w = 0.6F;
        }
        else
        {
            d = this.handleSize;
            w = this.handleSize;
        }
        float l;
        if (this.baseLength == 0)
        {
            l = 3.0F;
        }
        else
        {
            l = this.baseLength;
        }

        float e = w;
        float ww = this.armLength * 3.0F;
        // The handle's second size is kept at least 0.1 above the first. With armLength 1 and w
        // 0.6 it stays 3, and with armLength 0.1 it becomes 0.7.
        if (ww <= Math.Abs(e))
            ww = e + 0.1F;

        if (this.positiveShaft == null)
        {
            positiveShaft = new GizmoMesh(Context);
        }
        positiveShaft.BuildTube(new Vector3(0, 0, 0), l, d, w, GizmoMesh.Axis.Z, 18);
        if (this.positiveHandle == null)
        {
            positiveHandle = new GizmoMesh(Context);
        }
        // The positive handle starts where the shaft ends at z = l and runs armLength * 10. With
        // defaults it spans z 3 to 13.
        positiveHandle.BuildTube(new Vector3(0, 0, l), this.armLength * 10.0F, e, ww, GizmoMesh.Axis.Z, 18);
        if (this.negativeShaft == null)
        {
            negativeShaft = new GizmoMesh(Context);
        }
        // The negative parts mirror the positive ones below z = 0, with their size arguments
        // swapped.
        negativeShaft.BuildTube(new Vector3(0, 0, -l), l, w, d, GizmoMesh.Axis.Z, 18);
        if (this.negativeHandle == null)
        {
            negativeHandle = new GizmoMesh(Context);
        }
        negativeHandle.BuildTube(new Vector3(0, 0, -l - this.armLength * 10.0F), this.armLength * 10.0F, ww, e, GizmoMesh.Axis.Z, 18);

        this.positiveShaft.SetRotation(new Vector3(0, 90, 0));
        positiveHandle.SetRotation(new Vector3(0, 90, 0));

        // The label is rebuilt on every call so it follows the current text and sizes. An empty
        // text leaves no label.
        if (this.label != null)
        {
            this.label.Dispose();
            this.label = null;
        }

        if (this.label == null && !string.IsNullOrEmpty(this.labelText))
        {
            this.label = new StrokeTextRenderer(Context);
            this.label.SetLineWidth(1F);
            // The label is placed 0.03 past the handle tip, which is z = 13.03 with height 1.5 at
            // the defaults. Its color contrasts with the handle color.
            this.label.DrawText(this.labelText, new Vector3(0, 0, 0.03F + l + this.armLength * 10.0F), this.armLength * 1.5F, ColorUtil.ContrastColor(handleColor), true);
        }


    }

    /// <summary>
    /// Draws the current object.  Colors of the meshes are set for the visible parts, the label
    /// is drawn when labels are enabled and the outline is drawn when requested.
    /// </summary>
    public override void Draw()
    {
        if (this.showLinear)
        {
            if (this.positiveShaft != null)
            {
                this.positiveShaft.DrawInColor(primaryColor);
            }
            if (this.positiveHandle != null && AppSettings.GetSettings().DisplayViewToolHandle)
            {
                positiveHandle.Draw(this.handleColor, this.handleAltColor);
            }
            if (label != null && AppSettings.GetSettings().DisplayViewLabels)
                label.Render();
        }

        if (this.showRotaryLink)
        {
            if (this.negativeShaft != null)
            {
                this.negativeShaft.DrawInColor(this.primaryColor);
            }
            if (this.negativeHandle != null && AppSettings.GetSettings().DisplayViewToolHandle)
            {
                this.negativeHandle.Draw(this.handleColor, this.handleAltColor);
            }
        }

        // The outline is drawn only when both the linear and the rotary parts are shown.
        if (this.showOutline && this.showLinear && this.showRotaryLink)
        {
            GlApi.voe(GlCapability.Lighting);
            GlApi.voe(GlCapability.DepthTest);
            GlApi.voe(GlCapability.Texture2D);
            GlApi.vog(1.2F);
            GlApi.vod(System.Drawing.Color.Red);
            GlApi.voc(CullMode.None);
            GlApi.vof(((RenderableBase)positiveShaft).GetPosition());
            GlApi.vof(((RenderableBase)negativeShaft).GetPosition());
            GlApi.zjm();

        }
    }

    /// <summary>
    /// RebuildGizmos must run before this whenever a part is shown, because the shown meshes are
    /// used without null checks.
    /// </summary>
    public void UpdateFromPoints(AxisMapper.AxisMotion CurrentLocation, AxisMapper.AxisMotion MachineLocation, CncMachine.MachineTypeEnum mt, bool ShowLinear, bool ShowRotaryLink)
    {
        // Position and rotation follow the global machine type, while the rotary link depends on
        // the mt argument.
        if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Rotary)
        {
            //use dif of verts to calcualte machine radial angle movement from 0.
            AxisMapper.AxisMotion delta = CurrentLocation - MachineLocation;
            AxisMapper.AxisScalar deltap = delta.GetFirst();

            //Calculate the actual angle of the delta...which has changed...
            Vector3 cp = Vector3.RotateX(deltap.ToVector(), CurrentLocation.GetA());
            this.SetPosition(cp + MachineLocation.GetFirst().ToVector());
            this.SetRotation(new Vector3(-CurrentLocation.GetA(), 0d, 0d));
        }
        else if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.RotaryABC)
        {
            AxisMapper.AxisMotion delta = CurrentLocation - MachineLocation;
            AxisMapper.AxisScalar deltap = delta.GetFirst();
            //Adding the angle...
            Vector3 cp = Vector3.Rotate(deltap.ToVector(), CurrentLocation.GetA(), CurrentLocation.GetB(), CurrentLocation.GetC());
            SetPosition(cp + MachineLocation.GetFirst().ToVector());
            //Rotation
            SetRotation(new Vector3(-CurrentLocation.GetA(), -CurrentLocation.GetB(), -CurrentLocation.GetC()));
        }
        else
        {
            SetPosition(new Vector3(CurrentLocation.GetX(), CurrentLocation.GetY(), CurrentLocation.GetZ()));
            SetRotation(Vector3.Zero);
        }

        this.showLinear = ShowLinear;
        // The rotary link is shown only for Foam machines.
        this.showRotaryLink = ShowRotaryLink && mt == CncMachine.MachineTypeEnum.Foam;

        if (this.showLinear)
        {
            this.positiveShaft.SetPosition(this.GetPosition());
            this.positiveShaft.SetRotation(this.GetRotation());
            this.positiveHandle.SetPosition(this.GetPosition());
            this.positiveHandle.SetRotation(this.GetRotation());
            if (label != null)
            {
                this.label.SetPosition(this.GetPosition());
                this.label.SetRotation(this.GetRotation());
            }
        }

        if (this.showRotaryLink)
        {
            // The link sits at U, V, W, with W lowered by XYUVDistance in millimeters.
            this.negativeShaft.SetPosition(new Vector3(CurrentLocation.GetU(), CurrentLocation.GetV(), CurrentLocation.GetW() - AppSettings.GetSettings().XYUVDistance.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            this.negativeShaft.SetRotation(Vector3.Zero);
            this.negativeHandle.SetPosition(new Vector3(CurrentLocation.GetU(), CurrentLocation.GetV(), CurrentLocation.GetW() - AppSettings.GetSettings().XYUVDistance.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            this.negativeHandle.SetRotation(Vector3.Zero);
        }
    }
}
