using System;
using System.Windows.Forms;
using CncMachine.Display.CNC;

/// <summary>
/// The main window's 3D view: a UserControl that hosts the GL control (docked to fill it) and
/// the RenderContext that draws the scene into it. The main window reaches the RenderContext
/// as Renderer and under the other names below.
/// </summary>
internal class MachineView : UserControl
{
	private readonly MachineGlControl control;
	private readonly RenderContext renderer;

	public MachineView()
	{
		this.control = new MachineGlControl();
		this.control.Dock = DockStyle.Fill;
		this.Controls.Add(this.control);
		this.renderer = new RenderContext(this.control);
	}

	public RenderContext Renderer
	{
		get { return this.renderer; }
	}

	public RenderContext Display { get { return this.Renderer; } }
	public RenderContext Viewer { get { return this.Renderer; } }
	public RenderContext Scene { get { return this.Renderer; } }

	/// <summary>
	/// The size of the GL control's client area in pixels.
	/// </summary>
	public void GetSize(out int width, out int height)
	{
		width = this.control.ClientSize.Width;
		height = this.control.ClientSize.Height;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.renderer.Dispose();
		}
		base.Dispose(disposing);
	}
}
