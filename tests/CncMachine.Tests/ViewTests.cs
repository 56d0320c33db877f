using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The 3D view as the main window drives it: MachineView.Renderer loads the program
/// (MainForm.ProgramCommands.cs: Renderer.Clear(); Renderer.Load(AppContext.GetProgram())).
/// </summary>
[Collection("AppSettings")]
public class ViewTests
{
    // The vertices of every buffer segment of the toolpath, in drawing order.
    private static List<NativeBorderInfo> Vertices(ToolpathView toolpath)
    {
        List<NativeBorderInfo> all = new List<NativeBorderInfo>();
        foreach (object segment in (IList)typeof(ToolpathView).GetField("segments", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toolpath))
        {
            NativeBorderInfo[] vertices = (NativeBorderInfo[])segment.GetType().GetField("vertices").GetValue(segment);
            all.AddRange(vertices.Take((int)segment.GetType().GetField("count").GetValue(segment)));
        }
        return all;
    }

    // The main window's view, 400 x 200 pixels, shown and initialized as at the program's start.
    private static Form Show()
    {
        Form form = new Form();
        MachineView view = new MachineView();
        view.Dock = DockStyle.Fill;
        form.ClientSize = new System.Drawing.Size(400, 200);
        form.Controls.Add(view);
        form.Show();
        Assert.True(view.Renderer.Initialize());
        return form;
    }

    // A line then a clockwise arc become one line strip: the line's two ends, then points on the
    // arc's circle up to its end, each vertex tagged with the index of its move.
    [Fact]
    public void LoadedLineAndArcBecomeToolpathVertices()
    {
        EncodingMode mode = EncodingMode.Default;
        string program = "G17 G90 G21\nG1 X10 Y0 F100\nG2 X20 Y0 I5 J0\n";
        Assert.True(AppContext.GetLoader().Load("view.nc", new MemoryStream(Encoding.ASCII.GetBytes(program)), AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null));
        using (Form form = Show())
        {
            MachineView view = (MachineView)form.Controls[0];
            view.Renderer.Clear();
            view.Renderer.Load(AppContext.GetProgram());

            List<NativeBorderInfo> vertices = Vertices(view.Renderer.GetToolpath());
            uint line = vertices[0].Style;
            Assert.Equal(new Vector3(0f, 0f, 0f), vertices[0].Handle);
            Assert.Equal(new Vector3(10f, 0f, 0f), vertices[1].Handle);
            Assert.Equal(ColorConverter.ToUInt(AppSettings.Current().ColorDisplayToolpathFeed), vertices[1].Flags);
            Assert.Equal(line, vertices[1].Style);
            Assert.True(vertices.Count > 10);
            for (int i = 2; i < vertices.Count; i++)
        {
                Assert.Equal(line + 1, vertices[i].Style);
                Vector3 p = vertices[i].Handle;
                Assert.Equal(5.0, Math.Sqrt(Math.Pow(p.X - 15.0, 2.0) + Math.Pow(p.Y, 2.0)), 3);
                Assert.True(p.Y >= -1e-4);
            }
            Assert.Equal(new Vector3(20f, 0f, 0f), vertices[vertices.Count - 1].Handle);
            // The extents box follows the program: X 0..20, Y 0..5 over the top of the arc.
            Assert.Equal(20.0, view.Renderer.GetExtentMax().GetX(), 3);
            Assert.Equal(5.0, view.Renderer.GetExtentMax().GetY(), 3);

            // A frame with the toolpath draws through the GL layer without an error.
            Control control = view.Renderer.GetControl();
            using (System.Drawing.Graphics graphics = control.CreateGraphics())
            {
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new PaintEventArgs(graphics, control.ClientRectangle) });
            }
        }
    }

    // On a 400 x 200 view showing a height of 100, a double-click 100 px right of the centre moves
    // the view by 100 * (100 / 200 px) = 50 units, so that point becomes the centre.
    [Fact]
    public void DoubleClickCentresTheClickedPixel()
    {
        using (Form form = Show())
        {
            MachineView view = (MachineView)form.Controls[0];
            int width, height;
            view.GetSize(out width, out height);
            Assert.Equal(400, width);
            Camera camera = view.Renderer.GetCamera();
            Assert.Equal(2f, camera.AspectRatio());
            camera.FieldOfView(camera.ComputeFieldOfView(100f));
            camera.Offset(new Vector3(0f, 0f, 0f));

            MethodInfo doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            doubleClick.Invoke(view.Renderer.GetControl(), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 300, 150, 0) });

            Assert.Equal(50f, camera.Offset().X, 2);
            Assert.Equal(-25f, camera.Offset().Y, 2);
        }
    }
}
