/*
 * Wraps an OpenGL host control as a CNC machine viewer. The constructor wires the control's focus,
 * resize, paint and mouse events to handlers here and builds a Camera. Initialize must run once
 * the control sits on a form: it probes the GL version, sets fixed lighting and depth state, and
 * calls SetupScene, UpdatePositionMarkers and the two tool builders to create the scene objects.
 * Callers then push data in through LoadToolpath, LoadSelection, SetMaterial and the Update*Tool
 * methods, each of which rebuilds a renderable held in a field. OnPaint reads those fields and the
 * AppSettings view flags on every repaint, while mouse handlers and camera changes only alter
 * camera state and invalidate the control.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;

using CncMachine;
using CncMachine.Display.CNC;
using static AxisMapper;

#pragma warning disable 162

internal sealed partial class RenderContext : IDisposable {
	/// <summary>
	/// Handlers are attached at once, but OnPaint and UpdateViewport return early until Initialize
	/// sets initialized, so the control can be shown and resized before GL is probed.
	/// </summary>
	public RenderContext(MachineGlControl g) {
		this.control = g;

		this.control.GotFocus += new EventHandler(OnGotFocus);
		this.control.LostFocus += new EventHandler(OnLostFocus);

		this.control.Enter += new EventHandler(OnEnter);
		this.control.Leave += new EventHandler(OnLeave);
		this.control.Resize += new EventHandler(OnResize);

		this.control.Paint +=new PaintEventHandler(OnPaint);
		this.control.MouseMove += new MouseEventHandler(OnMouseMove);
		this.control.MouseDown += new MouseEventHandler(OnMouseDown);
		this.control.MouseUp += new MouseEventHandler(OnMouseUp);
		this.control.MouseWheel += new MouseEventHandler(OnMouseWheel);
		this.control.MouseDoubleClick +=new MouseEventHandler(OnMouseDoubleClick);

		// The camera receives this context and is built here, so the mouse handlers can use it as
		// soon as events arrive; Initialize and SetupScene later fill in its eye, target, angles
		// and field of view.
		this.camera = new Camera(this);
	}
	/// <summary>
	/// Custom accessors keep subscribers in this private delegate so OnMouseDoubleClick can test it
	/// for null and invoke it directly with the hovered segment index.
	/// </summary>
	private SelectionHandler selectionHandler;
	public event SelectionHandler PathSelected {
		add {
			this.selectionHandler += value;
		}
		remove {
			this.selectionHandler -= value;
		}
	}

	/// <summary>
	/// Tracks which tool was updated last: UpdateSimulationTool sets it and UpdateMachineTool
	/// clears it. OnPaint draws the simulation handle only while it is set, and CenterOnTool
	/// chooses its target tool by it.
	/// </summary>
	private bool simulationActive = true;

	private MachineGlControl control;

	public MachineGlControl GetControl() {
		return this.control;
	}

	private Camera camera;

	public Camera GetCamera() {
		return this.camera;
	}

	public Color GetBackColor() {
		return this.control.GetBackColor();
	}

	public void SetBackColor(Color g) {
		this.control.SetBackColor(g);
	}

	/// <summary>
	/// Standard dispose pattern; the private overload only sets the disposed flag, and only on the
	/// first call.
	/// </summary>
	public void Dispose() {
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private bool disposed;

	private void Dispose(bool disposing) {
		if(!this.disposed) {
			this.disposed = true;
		}
	}

	private ToolpathView toolpath;

	public ToolpathView GetToolpath() {
		return this.toolpath;
	}

	private ToolpathView selection;

	public ToolpathView GetSelection() {
		return this.selection;
	}

	private GridRenderer grid;

	public GridRenderer GetGrid() {
		return this.grid;
	}

	private AxesRenderer axes;

	public AxesRenderer GetAxes() {
		return this.axes;
	}

	private RenderableBase arrows;

	public RenderableBase GetArrows() {
		return this.arrows;
	}

	private BoxSliceRenderer limitsBox;

	public BoxSliceRenderer GetLimitsBox() {
		return this.limitsBox;
	}

	/// <summary>
	/// Lower corner of the feed-move bounds in micrometres, set by UpdateFeedExtents; it becomes
	/// AxisMotion.ZeroOffset after ClearToolpath or a null or empty plan.
	/// </summary>
	private AxisMotion feedExtentMin;

	public AxisMotion GetFeedExtentMin() {
		return this.feedExtentMin;
	}

	private AxisMotion feedExtentMax;

	public AxisMotion GetFeedExtentMax() {
		return this.feedExtentMax;
	}

	private BoxSliceRenderer feedExtentsBox;

	public BoxSliceRenderer GetFeedExtentsBox() {
		return this.feedExtentsBox;
	}

	/// <summary>
	/// Lower corner of the bounds of all moves in micrometres, set by UpdateExtents; it becomes
	/// AxisMotion.ZeroOffset after ClearToolpath or a null or empty plan.
	/// </summary>
	private AxisMotion extentMin;

	public AxisMotion GetExtentMin() {
		return this.extentMin;
	}

	private AxisMotion extentMax;

	public AxisMotion GetExtentMax() {
		return this.extentMax;
	}

	private BoxSliceRenderer extentsBox;

	public BoxSliceRenderer GetExtentsBox() {
		return this.extentsBox;
	}

	/// <summary>
	/// Measured once in Initialize by GaugeRenderer from the control, and 0 until then.
	/// </summary>
	private int fontHeight;

	public int GetFontHeight() {
		return this.fontHeight;
	}

	public bool IsSimulationActive() {
		return this.simulationActive;
	}

	private AxisMotion simulationPosition;

	public AxisMotion GetSimulationPosition() {
		return this.simulationPosition;
	}

	private ToolHandleOverlay simulationTool;

	public ToolHandleOverlay GetSimulationTool() {
		return this.simulationTool;
	}

	private ToolHandleOverlay machineTool;

	public ToolHandleOverlay GetMachineTool() {
		return this.machineTool;
	}

	private ToolHandleOverlay homeG28;

	public ToolHandleOverlay GetHomeG28() {
		return this.homeG28;
	}

	private ToolHandleOverlay homeG30;

	public ToolHandleOverlay GetHomeG30() {
		return this.homeG30;
	}

	private ToolHandleOverlay park1;

	public ToolHandleOverlay GetPark1() {
		return this.park1;
	}

	private ToolHandleOverlay park2;

	public ToolHandleOverlay GetPark2() {
		return this.park2;
	}

	private ToolHandleOverlay toolLength;

	public ToolHandleOverlay GetToolLengthSensor() {
		return this.toolLength;
	}

	/// <summary>
	/// Rebuilt from scratch on every UpdatePositionMarkers call, one marker per nonzero tool number
	/// in the tool table; the previous markers are disposed first.
	/// </summary>
	private List<ToolHandleOverlay> toolChangePositions = new List<ToolHandleOverlay>();

	public List<ToolHandleOverlay> GetToolChangePositions() {
		return this.toolChangePositions;
	}

	/// <summary>
	/// Filled with nine markers on the first UpdatePositionMarkers call and reused afterwards; the
	/// marker at index i shows stored position i + 1.
	/// </summary>
	private List<ToolHandleOverlay> storedPositions = new List<ToolHandleOverlay>();

	public List<ToolHandleOverlay> GetStoredPositions() {
		return this.storedPositions;
	}
	/// <summary>
	/// Set by SetMaterial: true after a non-null material, false after null. While false OnPaint
	/// skips both material renderers.
	/// </summary>
	private bool materialVisible;

	public bool IsMaterialVisible() {
		return this.materialVisible;
	}
	private SolidMaterialRenderer materialSolid;

	public SolidMaterialRenderer GetMaterialSolid() {
		return this.materialSolid;
	}

	private BoxSliceRenderer materialBox;

	public BoxSliceRenderer GetMaterialBox() {
		return this.materialBox;
	}

	/// <summary>
	/// Set by Initialize after the capability probe even when GL turns out unusable, so OnPaint and
	/// UpdateViewport then take the GDI+ fallback path instead of returning early.
	/// </summary>
	private bool initialized;

	public bool IsInitialized() {
		return initialized;
	}

	private bool glAvailable;

	public bool IsGlAvailable() {
		return glAvailable;
	}

	private bool vboSupported;

	public bool IsVboSupported() {
		return vboSupported;
	}

	/// <summary>
	/// Returns false without probing when there is no control or it has no parent form yet, leaving
	/// initialized false so a later call can retry. Returns true only when GL is usable and every
	/// setup step succeeded; an exception during setup clears both capability flags and returns
	/// false, while initialized stays true so painting falls back to the GDI+ cross.
	/// </summary>
	public bool Initialize() {
		if(this.control == null) {
			return false;
		}
		if(this.control.ParentForm == null) {
			return false;
		}
		// The version is first asked for as two integers; if those queries throw, the version
		// string is parsed instead, and if that also throws both numbers end as 0.
		int n = 0, v = 0;
		try {
			GlApi.GetInteger(GetPName.MajorVersion, out n);
			GlApi.GetInteger(GetPName.MinorVersion, out v);
		} catch {
			try {
				string version = GlApi.GetString(StringName.Version);
				if(!string.IsNullOrEmpty(version)) {
					// Spaces and asterisks are trimmed before splitting on dots and spaces, so a
					// string like "2.1.0 vendor" yields "2", "1", "0", "vendor" and gives n = 2, v
					// = 1; a part that fails TryParse leaves its number 0.
					version = version.Trim(new char[] {' ', '*'});

					string[] parts = version.Split(new char[] { '.', ' ' });

					if(parts.Length >= 2) {
						int.TryParse(parts[0], out n);
						int.TryParse(parts[1], out v);
					}
				}
			} catch {
				n = 0;
				v = 0;
			}
		}
		
		// Version thresholds: 1.5 or newer counts as buffer-object support and 1.1 or newer as
		// usable GL. For example 1.4 gives glAvailable true and vboSupported false, and 0.0 from a
		// failed probe leaves both false for the checks below.
		this.vboSupported = false;
		if(n > 1 || (n == 1 && v >= 5)) {
			this.vboSupported = true;
		}
		this.glAvailable = false;
		if(n > 1 || (n == 1 && v >= 1)) {
			this.glAvailable = true;
		}
		// When the version rules out buffer objects, one is created and deleted as a direct test;
		// a nonzero id proves support and also marks GL available, while a throw leaves buffer
		// support off.
		if(!this.vboSupported) {
			try {
				int bufferId;
				GlApi.GenBuffers(1, out bufferId);
				if(bufferId > 0) {
					GlApi.DeleteBuffers(1, ref bufferId);
					this.glAvailable = true;
					this.vboSupported = true;
				}
			} catch {
				this.vboSupported = false;
			}
		}
		// Final check for plain GL: being able to allocate one display list is enough.
		if(!this.glAvailable) {
			try {
				int listId = GlApi.GenLists(1);
				if(listId > 0) {
					GlApi.DeleteLists(listId, 1);
					this.glAvailable = true;
				}
			} catch {
				this.glAvailable = false;
			}
		}
		// Set before the availability test so the fallback paint path still runs on a control
		// without GL.
		this.initialized = true;
		if (!this.glAvailable) return false;

		try {
			// DisplayProjection 0 selects perspective; any other value selects parallel.
			if(AppSettings.Current().DisplayProjection == 0) {
				GetCamera().Projection(Projection.Perspective);
			} else {
				GetCamera().Projection(Projection.Parallel);
			}
			GetCamera().Eye(new Vector3(0, 0, 5000));
			GetCamera().Target(new Vector3(0, 0, 0));
			// View angles and pan are stored negated in settings; OnCameraChanged negates them
			// again when saving, so the round trip restores the same view.
			GetCamera().Scale(new Vector3(-AppSettings.Current().DisplayRotX, -AppSettings.Current().DisplayRotY, -AppSettings.Current().DisplayRotZ));
			GetCamera().Offset(new Vector3(-AppSettings.Current().DisplayPosX, -AppSettings.Current().DisplayPosY, -AppSettings.Current().DisplayPosZ));

			AxisMotion limit = AppSettings.Current().AxisLimit2;
			// The field of view is sized to fit 1.2 times the X travel in micrometres, with a
			// floor of 500. For example limits 0 and 300000 give 360000, while equal limits give
			// 0, which becomes 500.
			var size = (float)(limit.X(UNITS.Micrometers) - AppSettings.Current().AxisLimit1.X(UNITS.Micrometers)) * 1.2f;
			if(size <= 500f) {
				size = 500f;
			}
			GetCamera().FieldOfView(GetCamera().ComputeFieldOfView(size));
			// The computed field of view overwrites the saved zoom, so DisplayZoom is not restored
			// at startup.
			AppSettings.Current().DisplayZoom = GetCamera().FieldOfView();
			// Subscribed only after the initial camera values are set, so those setup calls cannot
			// reach OnCameraChanged and write back into settings.
			GetCamera().AddChanged(new EventHandler(OnCameraChanged));
			// Fixed GL state for the session: less-or-equal depth test with depth cleared to 1,
			// counter-clockwise front faces with back faces culled, and filled polygons on both
			// sides.
			GlApi.Enable(GlCapability.DepthTest);
			GlApi.DepthFunc(DepthFunction.Lequal);
			GlApi.ClearDepth(1.0);
			GlApi.Enable(GlCapability.CullFace);
			GlApi.FrontFace(FrontFaceDirection.Ccw);
			GlApi.CullFace(CullFaceMode.Back);
			GlApi.PolygonMode(MaterialFace.FrontAndBack, PolygonFillMode.Fill);
			// One light at a fixed position with strong specular and two-sided lighting; color
			// material lets each vertex color drive ambient and diffuse, and source-alpha blending
			// lets the partly opaque handles and overlays show what lies behind them.
			GlApi.Light(LightName.Light0, LightParameter.Position, new float[] {
				800,
				600,
				500
			});
			GlApi.Light(LightName.Light0, LightParameter.Diffuse, new float[] {
				0.9f,
				0.9f,
				0.9f,
				1f
			});
			GlApi.Light(LightName.Light0, LightParameter.Ambient, new float[] {
				0.3f,
				0.3f,
				0.3f,
				1f
			});
			GlApi.Light(LightName.Light0, LightParameter.Specular, new float[] {
				2f,
				2f,
				2f,
				1f
			});
			GlApi.Light(LightName.Light0, LightParameter.SpotExponent, new float[] {
				2f,
				2f,
				2f,
				1f
			});
			GlApi.LightModel(LightModelParameter.LightModelAmbient, new float[] {
				0.3f,
				0.3f,
				0.3f,
				1f
			});
			GlApi.LightModel(LightModelParameter.LightModelTwoSide, 1);
			GlApi.LightModel(LightModelParameter.LightModelLocalViewer, 1);
			GlApi.Enable(GlCapability.Light0);
			GlApi.ColorMaterial(MaterialFace.FrontAndBack, ColorMaterialParameter.AmbientAndDiffuse);
			GlApi.Enable(GlCapability.ColorMaterial);
			GlApi.Enable(GlCapability.Blend);
			GlApi.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
			GlApi.ShadeModel(ShadingModel.Smooth);
			// Scene objects are built in this order: limits box, grid, axes and arrows, then the
			// position markers with depth 1, then the two tool handles at the configured tool
			// size.
			SetupScene();
			UpdatePositionMarkers(1f);
			CreateSimulationTool((float)AppSettings.Current().DisplayViewToolSize);
			CreateMachineTool((float)AppSettings.Current().DisplayViewToolSize);
			// Font height is measured here, after the GL state is set, and kept for the gauges.
			this.fontHeight = GaugeRenderer.MeasureFontHeight(this.control);
			// Resize and focus events before initialization returned early, so the viewport and
			// aspect ratio are set here for the first time.
			UpdateViewport();
			this.control.Invalidate();
		} catch {
			this.glAvailable = false;
			this.vboSupported = false;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Current drag mode, set by the button pressed and reset on release; OnMouseMove applies it.
	/// </summary>
	private MouseMode mouseMode = MouseMode.None;

	/// <summary>
	/// Last pointer position in client pixels; OnMouseMove takes deltas from it and OnPaint uses it
	/// for hover picking. OnMouseUp resets it to 0, 0, which OnPaint treats as no valid position.
	/// </summary>
	private int mouseX;

	private int mouseY;

	/// <summary>
	/// Set on every move and press and cleared by OnPaint after a pick, so picking runs once per
	/// pointer change rather than on every repaint.
	/// </summary>
	private bool mouseMoved;

	/// <summary>
	/// Rotate adds 0.005 per pixel to the camera's Scale angles, vertical motion to X and
	/// horizontal to Y, so a 100-pixel drag to the right adds 0.5 to Y. Pan turns pixels into world
	/// units as the visible height divided by the client size, times the aspect ratio for X, so the
	/// scene follows the pointer; the X and Y signs differ because client Y grows downward.
	/// </summary>
	private void OnMouseMove(object sender, MouseEventArgs e) {
		switch(this.mouseMode) {
		case MouseMode.Rotate:
			Vector3 rotation = this.GetCamera().Scale();
			rotation.X += 0.005f * (e.Y - this.mouseY);
			rotation.Y += 0.005f * (e.X - this.mouseX);
			this.GetCamera().Scale(rotation);
			break;
		case MouseMode.Pan:
			Vector3 offset = this.GetCamera().Offset();
			float height = this.GetCamera().ComputeViewHeight(this.GetCamera().FieldOfView());
			offset.X -= height / this.control.ClientSize.Width * this.GetCamera().AspectRatio() * (e.X - this.mouseX);
			offset.Y += height / this.control.ClientSize.Height * (e.Y - this.mouseY);
			this.GetCamera().Offset(offset);
			break;
		}
		// The position is stored after the delta is applied so the next move measures from here;
		// the repaint runs even without a drag so the hover pick follows the pointer.
		this.mouseX = e.X;
		this.mouseY = e.Y;
		this.mouseMoved = true;
		this.control.Invalidate();
	}

	/// <summary>
	/// Left drags pan, right or middle drags rotate, and other buttons do nothing. Storing the
	/// press position makes the first move's delta start here rather than at a stale point.
	/// </summary>
	private void OnMouseDown(object sender, MouseEventArgs e) {
		switch(e.Button) {
		case MouseButtons.Left:
			this.mouseMode = MouseMode.Pan;
			break;
		case MouseButtons.Right:
		case MouseButtons.Middle:
			this.mouseMode = MouseMode.Rotate;
			break;
		default:
			this.mouseMode = MouseMode.None;
			break;
		}
		this.mouseX = e.X;
		this.mouseY = e.Y;
		this.mouseMoved = true;
	}

	/// <summary>
	/// Ending the drag also zeroes the position, which turns off hover picking in OnPaint until the
	/// pointer moves again.
	/// </summary>
	private void OnMouseUp(object sender, MouseEventArgs e) {
		this.mouseMode = MouseMode.None;
		this.mouseX = this.mouseY = 0;
	}

	/// <summary>
	/// Scrolling forward multiplies the field of view by 1/1.1 (0.9090909) and back by 1.1, so one
	/// step in and one out return to the same zoom up to float rounding; a delta of 0 counts as
	/// back.
	/// </summary>
	private void OnMouseWheel(object sender, MouseEventArgs e) {
		var factor = 1f;
		if(e.Delta > 0) {
			factor = 0.9090909f;
		} else {
			factor = 1.1f;
		}
		ZoomBy(factor);
	}

	/// <summary>
	/// A left double click recentres on the clicked pixel: the offset moves by the click's distance
	/// from the client centre, converted to world units as in panning. For example on an
	/// 800-pixel-wide view a click at x = 600 shifts X by the world width of 200 pixels.
	/// </summary>
	private void OnMouseDoubleClick(object sender, MouseEventArgs e) {
		if(e.Button == MouseButtons.Left) {
			Vector3 offset = this.GetCamera().Offset();
			var height = this.GetCamera().ComputeViewHeight(this.GetCamera().FieldOfView());
			offset.X += height / this.control.ClientSize.Width * this.GetCamera().AspectRatio() * (float)(e.X - this.control.ClientSize.Width / 2d);
			offset.Y -= height / this.control.ClientSize.Height * (float)(e.Y - this.control.ClientSize.Height / 2d);
			this.GetCamera().Offset(offset);
		}
		// A right double click reports the segment found by the last hover pick; uint.MaxValue
		// means nothing is hovered, and nothing is raised without a subscriber.
		switch(e.Button) {
		case MouseButtons.Right:
			if(this.toolpath != null && this.toolpath.HoveredIndex() != uint.MaxValue && this.selectionHandler != null) {
				this.selectionHandler((int)this.toolpath.HoveredIndex());
			}
			break;
		}
	}

	/// <summary>
	/// GDI+ double buffer used only when GL is unavailable; UpdateViewport rebuilds it at the new
	/// size.
	/// </summary>
	private BufferedGraphicsContext bufferContext;

	private BufferedGraphics buffer;

	/// <summary>
	/// Draw order: material first with blending and depth test off; the selection overlay with
	/// blending and depth on and culling off; grid, axes, boxes and markers with depth on; toolpath
	/// and selection lines with depth off so they show over solids; tool handles with depth on;
	/// finally the gauges in pixel space and a buffer swap.
	/// </summary>
	private void OnPaint(object sender, PaintEventArgs e) { 
		if(this.control == null) {
			return;
		}
		if(!this.initialized) {
			return;
		}
		// Without GL the control shows the background color crossed by two red diagonals, drawn
		// into the buffered surface and then copied to the paint target.
		if(!this.glAvailable) {
			if(bufferContext == null) {
				bufferContext = BufferedGraphicsManager.Current;
				bufferContext.MaximumBuffer = new Size(control.Width + 1, control.Height + 1);
			}
			if(buffer == null) {
				using (Graphics target = control.CreateGraphics())
					buffer = bufferContext.Allocate(target, control.ClientRectangle);
			}
			buffer.Graphics.FillRectangle(new SolidBrush(this.GetBackColor()), 0, 0, control.ClientSize.Width, control.ClientSize.Height);
			buffer.Graphics.DrawLine(Pens.Red, 0, 0, control.ClientSize.Width, control.ClientSize.Height);
			buffer.Graphics.DrawLine(Pens.Red, 0, control.ClientSize.Height, control.ClientSize.Width, 0);
			buffer.Render(e.Graphics);
			return;
		}
		// The context is made current and the camera's projection and view matrices are loaded
		// before anything is drawn.
		this.control.MakeCurrent();
		AxisAngle projection = this.camera.ProjectionMatrix();
		GlApi.MatrixMode(MatrixTarget.Projection);
		GlApi.LoadMatrix(ref projection);
		AxisAngle view = this.camera.ViewMatrix();
		GlApi.MatrixMode(MatrixTarget.Modelview);
		GlApi.LoadMatrix(ref view);
		GlApi.Disable(GlCapability.Blend);
		GlApi.Disable(GlCapability.DepthTest);
		if(this.toolpath != null) {
			// Hover picking runs only when enabled in settings, when the toolpath's MaxLength is
			// under DisplayLimit, with buffer support, after the pointer moved and while both
			// coordinates are positive. The hovered index is cleared first, and Y is flipped
			// because GL window coordinates start at the bottom.
			if(AppSettings.Current().DisplayViewHover && this.toolpath.MaxLength() < AppSettings.Current().DisplayLimit && this.vboSupported && this.mouseMoved && this.mouseX > 0 && this.mouseY > 0) {
				this.toolpath.SetHoveredIndex(0xFFFFFFFF);
				this.toolpath.PickAt(this.mouseX, this.control.ClientSize.Height - this.mouseY);
				this.mouseMoved = false;
			}
		}
		GlApi.ClearColor(this.GetBackColor());
		GlApi.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
		GlApi.Enable(GlCapability.CullFace);
		// With the solid option on and a solid built, the shaded block is drawn; otherwise the
		// edge box is drawn if one exists.
		if(this.materialVisible) {
			if(AppSettings.Current().DisplayMaterialSolid && this.materialSolid != null) {
				this.materialSolid.Draw();
			} else if(this.materialBox != null) {
				this.materialBox.Draw();
			}
		}
		// Each marker below draws only when its own view flag is set and it has been built; tool
		// change and stored markers are drawn as a list.
		GlApi.Enable(GlCapability.Blend);
		GlApi.Enable(GlCapability.DepthTest);
		GlApi.Disable(GlCapability.CullFace);
		if(this.selection != null) {
			selection.DrawOverlay();
		}
		GlApi.Enable(GlCapability.CullFace);
		if(AppSettings.Current().DisplayViewGrid && this.grid != null) {
			this.grid.Draw();
		}
		if(AppSettings.Current().DisplayViewAxes && this.axes != null) {
			this.axes.Draw();
		}
		if(AppSettings.Current().DisplayViewBox && this.limitsBox != null) {
			this.limitsBox.Draw();
		}
		if(AppSettings.Current().DisplayViewArrows && this.arrows != null) {
			this.arrows.Draw();
		}
		if(AppSettings.Current().DisplayViewExtents && this.extentsBox != null) {
			this.extentsBox.Draw();
		}
		if(AppSettings.Current().DisplayViewExtentsFeed && this.feedExtentsBox != null) {
			this.feedExtentsBox.Draw();
		}
		if(AppSettings.Current().DisplayViewHome && this.homeG28 != null) {
			this.homeG28.Draw();
		}
		if(AppSettings.Current().DisplayViewHome && this.homeG30 != null) {
			this.homeG30.Draw();
		}
		if(AppSettings.Current().DisplayViewPark && this.park1 != null) {
			this.park1.Draw();
		}
		if(AppSettings.Current().DisplayViewPark && this.park2 != null) {
			this.park2.Draw();
		}
		if(AppSettings.Current().DisplayViewToolLength && this.toolLength != null) {
			this.toolLength.Draw();
		}
		if(AppSettings.Current().DisplayViewToolChange) {
			foreach(ToolHandleOverlay marker in this.toolChangePositions) {
				marker.Draw();
			}
		}
		if(AppSettings.Current().DisplayViewStoredPos) {
			foreach(ToolHandleOverlay marker in this.storedPositions) {
				marker.Draw();
			}
		}
		// Depth testing is off for the toolpath and the selection, so their lines draw over the
		// solids, grid and markers whatever their depth.
		GlApi.Disable(GlCapability.DepthTest);
		if(this.toolpath != null) {
			this.toolpath.Draw();
		}
		// Selection lines need buffer support, matching LoadSelection, which loads nothing without
		// it.
		if(this.selection != null && this.vboSupported) {
			this.selection.Draw();
		}
		GlApi.Enable(GlCapability.DepthTest);
		// The simulation handle needs simulationActive as well; the machine handle draws whenever
		// tools are shown.
		if(AppSettings.Current().DisplayViewTool && this.simulationTool != null && this.simulationActive) {
			this.simulationTool.Draw();
		}
		if(AppSettings.Current().DisplayViewTool && this.machineTool != null) {
			this.machineTool.Draw();
		}

		//draw text with ortho projection
		GlApi.MatrixMode(MatrixTarget.Projection);
		GlApi.LoadIdentity();
		// Maps client pixels with the top edge at 0, so the gauges draw in the same coordinates as
		// WinForms.
		GlApi.Ortho(0.0, control.ClientSize.Width, (double)control.ClientSize.Height, 0.0, -1.0, 1.0);
		GlApi.MatrixMode(MatrixTarget.Modelview);
		GlApi.LoadIdentity();
		GlApi.Disable(GlCapability.Lighting);
		GlApi.Disable(GlCapability.Texture2D);
		GaugeRenderer.DrawGauges(this);

		// Presents the frame drawn above into the back buffer.
		this.control.SwapBuffers();
	}

	/// <summary>
	/// Focus changes, enter, leave and resize all rerun the full viewport update, which ends with a
	/// repaint.
	/// </summary>
	private void OnGotFocus(object sender, EventArgs e) { 
		this.UpdateViewport();
	}

	private void OnLostFocus(object sender, EventArgs e) {
		this.UpdateViewport();
	}

	private void OnEnter(object sender, EventArgs e) {
		this.UpdateViewport();
	}

	private void OnLeave(object sender, EventArgs e) {
		this.UpdateViewport();
	}

	private void OnResize(object sender, EventArgs e) {
		this.UpdateViewport();
	}

	/// <summary>
	/// With GL, sets the viewport to the client area and the camera aspect ratio to width over
	/// height. Without GL, disposes the old buffer and context and allocates a new buffer for the
	/// current client rectangle, with MaximumBuffer one pixel larger than the control.
	/// </summary>
	private void UpdateViewport() {
		if(this.control == null) {
			return;
		}
		if(!this.initialized) {
			return;
		}
		if(!this.glAvailable) {
			if(buffer != null) {
				buffer.Dispose();
				buffer = null;
			}
			if(bufferContext != null) {
				bufferContext.Dispose();
				bufferContext = null;
			}
			bufferContext = BufferedGraphicsManager.Current;
			bufferContext.MaximumBuffer = new Size(control.Width + 1, control.Height + 1);
			using (Graphics target = control.CreateGraphics())
				buffer = bufferContext.Allocate(target, control.ClientRectangle);
			control.Invalidate();
			return;
		}
		this.control.MakeCurrent();
		Size size = this.control.ClientSize;
		// A zero-height client area is forced to 1 pixel so the aspect ratio below stays finite; a
		// width of 0 still gives an aspect of 0.
		if(size.Height == 0) {
			this.control.ClientSize = new Size(this.control.ClientSize.Width, 1);
		}
		GlApi.Viewport(0, 0, this.control.ClientSize.Width, this.control.ClientSize.Height);
		this.camera.AspectRatio((float)this.control.ClientSize.Width / (float)this.control.ClientSize.Height);
		this.control.Invalidate();
	}

	/// <summary>
	/// Every camera change repaints and saves the angles and pan negated, matching how Initialize
	/// reads them back, plus the field of view as the zoom.
	/// </summary>
	private void OnCameraChanged(object sender, EventArgs e) {
		if(this.control != null) {
			this.control.Invalidate();
		}
		AppSettings.Current().DisplayRotX = -GetCamera().Scale().X;
		AppSettings.Current().DisplayRotY = -GetCamera().Scale().Y;
		AppSettings.Current().DisplayRotZ = -GetCamera().Scale().Z;
		AppSettings.Current().DisplayPosX = -GetCamera().Offset().X;
		AppSettings.Current().DisplayPosY = -GetCamera().Offset().Y;
		AppSettings.Current().DisplayPosZ = -GetCamera().Offset().Z;
		AppSettings.Current().DisplayZoom = GetCamera().FieldOfView();
	}

	/// <summary>
	/// Presets set the camera's Scale angles in radians: top is 0, 0, 0; side is -90 about X and
	/// -90 about Y; front is -90 about X; any other view type gets -30, -30, 0. The chosen type is
	/// saved before the camera is updated.
	/// </summary>
	public void SetView(ViewTypeEnum g) {
		Vector3 j = GetCamera().Scale();
		switch(g) {
		case ViewTypeEnum.Top:
			j.X = MathUtil.DegreesToRadians(0f);
			j.Y = MathUtil.DegreesToRadians(0f);
			j.Z = MathUtil.DegreesToRadians(0f);
			break;
		case ViewTypeEnum.Side:
			j.X = MathUtil.DegreesToRadians(-90f);
			j.Y = MathUtil.DegreesToRadians(-90f);
			j.Z = MathUtil.DegreesToRadians(0f);
			break;
		case ViewTypeEnum.Front:
			j.X = MathUtil.DegreesToRadians(-90f);
			j.Y = MathUtil.DegreesToRadians(0f);
			j.Z = MathUtil.DegreesToRadians(0f);
			break;
		default:
			j.X = MathUtil.DegreesToRadians(-30f);
			j.Y = MathUtil.DegreesToRadians(-30f);
			j.Z = MathUtil.DegreesToRadians(0f);
			break;
		}
		AppSettings.Current().DisplayViewType = g;
		GetCamera().Scale(j);
	}

	/// <summary>
	/// A factor below 1 narrows the field of view and above 1 widens it; no bounds are applied
	/// here.
	/// </summary>
	public void ZoomBy(float factor) {
		Camera cam = this.GetCamera();
		cam.FieldOfView(cam.FieldOfView() * factor);
	}

	public void SetZoom(float zoom) {
		Camera cam = this.GetCamera();
		cam.FieldOfView(zoom);
	}

	/// <summary>
	/// Uses the simulation tool while a simulation is active, else the machine tool, and does
	/// nothing if that tool was never built. The tool position plus the negated camera Rotation,
	/// mirrored by the pixel scales, is turned by the negated Zoom angle and then by the Scale
	/// angles in degrees; its X and Y, mirrored again, become the new offset while the offset's Z
	/// is kept.
	/// </summary>
	public void CenterOnTool() {
		ToolHandleOverlay tool = this.simulationActive ? this.simulationTool : this.machineTool;
		if(tool != null) {
			Vector3 center = new Vector3(GetCamera().PixelScaleX() * -GetCamera().Rotation().X + tool.GetPosition().X, GetCamera().PixelScaleY() * -GetCamera().Rotation().Y + tool.GetPosition().Y, -GetCamera().Rotation().Z + tool.GetPosition().Z);
			center = Vector3.RotateZ(center, -GetCamera().Zoom() * 180.0 / Math.PI);
			center = Vector3.Rotate(center, GetCamera().PixelScaleX() * -(GetCamera().Scale().X * 180.0 / Math.PI), GetCamera().PixelScaleY() * (GetCamera().Scale().Y * 180.0 / Math.PI), 0.0);
			this.GetCamera().Offset(new Vector3(GetCamera().PixelScaleX() * center.X, GetCamera().PixelScaleY() * center.Y, GetCamera().Offset().Z));
		}
	}

	/// <summary>
	/// Reads the travel limits in micrometres and builds or refreshes the limits box and grid;
	/// existing renderers are reused, and the axes and arrows are configured only when first
	/// created. Can be called again after settings change.
	/// </summary>
	public void SetupScene() {

		float minX, maxX, minY, maxY, minZ, maxZ;
		int gridStep;
		Color limitsColor, limitsColorDark;
		Vector3 start, end;
		Color gridColor, gridColorMinor;

		AxisMotion limit = AppSettings.Current().AxisLimit1;
		minX = (float)limit.X(UNITS.Micrometers);
		limit = AppSettings.Current().AxisLimit2;
		maxX = (float)limit.X(UNITS.Micrometers);

		// An empty or inverted X range becomes -501 to 501 so the grid and box still have size;
		// the same rule holds for Y below.
		if(maxX <= minX) {
			minX = -501f;
			maxX = 501f;
		}
		limit = AppSettings.Current().AxisLimit1;
		minY = (float)limit.Y(UNITS.Micrometers);
		limit = AppSettings.Current().AxisLimit2;
		maxY = (float)limit.Y(UNITS.Micrometers);

		if(maxY <= minY) {
			minY = -501f;
			maxY = 501f;
		}

		// Foam machines run Z from 0 to minus the XYUV distance converted to millimetres; other
		// machines span the two Z limits in either order.
		minZ = 0f;
		if(AppSettings.Current().MachineType != MachineTypeEnum.Foam) {
			limit = AppSettings.Current().AxisLimit1;
			minZ = (float)Math.Min(limit.Z(UNITS.Micrometers), AppSettings.Current().AxisLimit2.Z(UNITS.Micrometers));
		}

		maxZ = 0f;
		if(AppSettings.Current().MachineType != MachineTypeEnum.Foam) {
			limit = AppSettings.Current().AxisLimit1;
			maxZ = (float)Math.Max(limit.Z(UNITS.Micrometers), AppSettings.Current().AxisLimit2.Z(UNITS.Micrometers));
		} else {
			maxZ = -(float)AppSettings.Current().XYUVDistance.ToVALUE(UNITS.Millimeters).Number;
		} 

		GetCamera().Eye(new Vector3(0, 0, 5000));
		GetCamera().Target(new Vector3(0, 0, 0));
		// Grid spacing follows the larger of the X and Y spans: over 20000 gives 500, over 2000
		// gives 50, over 1000 gives 20, else 10. In the two largest bands the eye also moves back
		// by the span, so a span of 3000 gives step 50 and an eye at Z 8000.
		gridStep = 10;
		var size = Math.Max(maxX - minX, maxY - minY);
		if(size > 20000f) {
			gridStep = 500;
			GetCamera().Eye(Vector3.Add(GetCamera().Eye(), new Vector3(0f, 0f, size)));
		} else if(size > 2000f) {
			gridStep = 50;
			GetCamera().Eye(Vector3.Add(GetCamera().Eye(), new Vector3(0f, 0f, size)));
		} else if(size > 1000f) {
			gridStep = 20;
		}

		// Zoom holds the display rotation converted from degrees to radians, and each pixel scale
		// is -1 when that axis is mirrored; SetPosition and CenterOnTool read these values.
		GetCamera().Zoom((float)(AppSettings.Current().DisplayTransformRotation * Math.PI / 180.0));
		GetCamera().PixelScaleX(AppSettings.Current().DisplayTransformMirrorX ? -1f : 1f);
		GetCamera().PixelScaleY(AppSettings.Current().DisplayTransformMirrorY ? -1f : 1f);

		// Edges use the limits color and its version darkened by 0.5, drawn with a line width of
		// 5.
		limitsColor = Color.FromArgb(AppSettings.Current().ColorDisplayLimits);
		limitsColorDark = ColorUtil.Darken(limitsColor, 0.5);
		if(this.limitsBox == null) {
			this.limitsBox = new BoxSliceRenderer(this);
		}
		start = new Vector3(minX, minY, minZ);
		end = new Vector3(maxX, maxY, maxZ);
		this.limitsBox.DrawBoxOutline(start, end, 5f, limitsColor, limitsColorDark);
		gridColor = Color.FromArgb(AppSettings.Current().ColorDisplayGrid);
		gridColorMinor = ColorUtil.Darken(gridColor, 0.6);
		if(this.grid == null) {
			this.grid = new GridRenderer(this);
		}
		this.grid.Setup(minX, maxX, minY, maxY, minZ, gridStep, gridColorMinor, gridColor);
		// Axes and arrows are set up only on first creation, so a later axes color change does not
		// reach an existing axes renderer through this method.
		if(this.axes == null) {
			this.axes = new AxesRenderer(this);
			this.axes.Setup(500, 500,500,1,1,1, System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayAxes));  
		}
		if(this.arrows == null) {
			arrows = new ArrowRenderer(this);
			((ArrowRenderer)arrows).SetSize(2f);
		}
	}
	/// <summary>
	/// Stores the position, mirrored by the pixel scales and turned by the negated Zoom angle, as
	/// the camera's Rotation, which CenterOnTool later reads; the arrows, if built, follow the
	/// untransformed position.
	/// </summary>
	public void SetPosition(AxisMotion rtcPosition) {
		var flag = new Vector3(GetCamera().PixelScaleX() * (float)rtcPosition.X(),GetCamera().PixelScaleY() * (float)rtcPosition.Y(),(float)rtcPosition.Z());
		flag = Vector3.RotateZ(flag, -GetCamera().Zoom() * 180.0 / Math.PI);
		GetCamera().Rotation(flag);
		if(this.arrows != null) {
			this.arrows.SetPosition(rtcPosition.ToScalar().ToVector());
		}
	}
	/// <summary>
	/// Moves the axes to the given position; nothing happens before SetupScene has built them.
	/// </summary>
	public void SetAxesPosition(AxisMotion pos) {
		if(this.axes != null)
			this.axes.SetPosition(pos.ToScalar().ToVector());
	}

	/// <summary>
	/// Builds the eight corners of the box between the plan's overall minimum and maximum, in
	/// micrometres; corners 1 to 4 are the bottom face and 5 to 8 the top face in the same order
	/// around. With transformation on and a device mode other than MK1, each corner is transformed
	/// on its own, so a rotation gives a tilted box, and the axis offset is then added. A null or
	/// empty plan resets both bounds to ZeroOffset and draws a collapsed box at the origin.
	/// </summary>
	private void UpdateExtents(MotionPlan paths) {
		if(this.extentsBox == null) {
			this.extentsBox = new BoxSliceRenderer(this);
		}
		if (paths != null && paths.Count() > 0) {
			this.extentMin = paths.GetMinAllBound().WithUnits(UNITS.Micrometers);
			this.extentMax = paths.GetMaxAllBound().WithUnits(UNITS.Micrometers);
			AxisScalar point = new AxisScalar(this.extentMin.X(), this.extentMin.Y(), this.extentMin.Z(), UNITS.Micrometers);
			AxisScalar point2 = new AxisScalar(this.extentMax.X(), this.extentMin.Y(), this.extentMin.Z(), UNITS.Micrometers);
			AxisScalar point3 = new AxisScalar(this.extentMax.X(), this.extentMax.Y(), this.extentMin.Z(), UNITS.Micrometers);
			AxisScalar point4 = new AxisScalar(this.extentMin.X(), this.extentMax.Y(), this.extentMin.Z(), UNITS.Micrometers);
			AxisScalar point5 = new AxisScalar(this.extentMin.X(), this.extentMin.Y(), this.extentMax.Z(), UNITS.Micrometers);
			AxisScalar point6 = new AxisScalar(this.extentMax.X(), this.extentMin.Y(), this.extentMax.Z(), UNITS.Micrometers);
			AxisScalar point7 = new AxisScalar(this.extentMax.X(), this.extentMax.Y(), this.extentMax.Z(), UNITS.Micrometers);
			AxisScalar point8 = new AxisScalar(this.extentMin.X(), this.extentMax.Y(), this.extentMax.Z(), UNITS.Micrometers);
			if(AppSettings.Current().Transformation_Enabled) {
				if(AppSettings.GetDeviceMode() != DeviceMode.MK1) {
					point = AppSettings.Transform(point);
					point2 = AppSettings.Transform(point2);
					point3 = AppSettings.Transform(point3);
					point4 = AppSettings.Transform(point4);
					point5 = AppSettings.Transform(point5);
					point6 = AppSettings.Transform(point6);
					point7 = AppSettings.Transform(point7);
					point8 = AppSettings.Transform(point8);
				}
			}
			point += AppSettings.Current().AxisOffset.ToScalar();
			point2 += AppSettings.Current().AxisOffset.ToScalar();
			point3 += AppSettings.Current().AxisOffset.ToScalar();
			point4 += AppSettings.Current().AxisOffset.ToScalar();
			point5 += AppSettings.Current().AxisOffset.ToScalar();
			point6 += AppSettings.Current().AxisOffset.ToScalar();
			point7 += AppSettings.Current().AxisOffset.ToScalar();
			point8 += AppSettings.Current().AxisOffset.ToScalar();
			this.extentsBox.DrawBoxEdges(new Vector3(point), new Vector3(point2), new Vector3(point3), new Vector3(point4), new Vector3(point5), new Vector3(point6), new Vector3(point7), new Vector3(point8), 3.1f, Color.FromArgb(AppSettings.Current().ColorDisplayExtents), Color.Empty);
			return;
		}
		this.extentMin = AxisMotion.ZeroOffset;
		this.extentMax = AxisMotion.ZeroOffset;
		this.extentsBox.DrawBoxEdges(new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), 3.1f, Color.FromArgb(AppSettings.Current().ColorDisplayExtents), Color.Empty);
	}

	/// <summary>
	/// Works like UpdateExtents but from the feed-move bounds, with its own color and a slightly
	/// thinner line of 2.9.
	/// </summary>
	private void UpdateFeedExtents(MotionPlan paths) {
		if(this.feedExtentsBox == null) {
			this.feedExtentsBox = new BoxSliceRenderer(this);
		}
		if (paths != null && paths.Count() > 0) {
			this.feedExtentMin = paths.GetMinFeedBound().WithUnits(UNITS.Micrometers);
			this.feedExtentMax = paths.GetMaxFeedBound().WithUnits(UNITS.Micrometers);
			AxisScalar point = new AxisScalar(this.feedExtentMin.X(), this.feedExtentMin.Y(), this.feedExtentMin.Z(), UNITS.Micrometers);
			AxisScalar point2 = new AxisScalar(this.feedExtentMax.X(), this.feedExtentMin.Y(), this.feedExtentMin.Z(), UNITS.Micrometers);
			AxisScalar point3 = new AxisScalar(this.feedExtentMax.X(), this.feedExtentMax.Y(), this.feedExtentMin.Z(), UNITS.Micrometers);
			AxisScalar point4 = new AxisScalar(this.feedExtentMin.X(), this.feedExtentMax.Y(), this.feedExtentMin.Z(), UNITS.Micrometers);
			AxisScalar point5 = new AxisScalar(this.feedExtentMin.X(), this.feedExtentMin.Y(), this.feedExtentMax.Z(), UNITS.Micrometers);
			AxisScalar point6 = new AxisScalar(this.feedExtentMax.X(), this.feedExtentMin.Y(), this.feedExtentMax.Z(), UNITS.Micrometers);
			AxisScalar point7 = new AxisScalar(this.feedExtentMax.X(), this.feedExtentMax.Y(), this.feedExtentMax.Z(), UNITS.Micrometers);
			AxisScalar point8 = new AxisScalar(this.feedExtentMin.X(), this.feedExtentMax.Y(), this.feedExtentMax.Z(), UNITS.Micrometers);
			if(AppSettings.Current().Transformation_Enabled) {
				if(AppSettings.GetDeviceMode() != DeviceMode.MK1) {
					point = AppSettings.Transform(point);
					point2 = AppSettings.Transform(point2);
					point3 = AppSettings.Transform(point3);
					point4 = AppSettings.Transform(point4);
					point5 = AppSettings.Transform(point5);
					point6 = AppSettings.Transform(point6);
					point7 = AppSettings.Transform(point7);
					point8 = AppSettings.Transform(point8);
				}
			}
			point += AppSettings.Current().AxisOffset.ToScalar();
			point2 += AppSettings.Current().AxisOffset.ToScalar();
			point3 += AppSettings.Current().AxisOffset.ToScalar();
			point4 += AppSettings.Current().AxisOffset.ToScalar();
			point5 += AppSettings.Current().AxisOffset.ToScalar();
			point6 += AppSettings.Current().AxisOffset.ToScalar();
			point7 += AppSettings.Current().AxisOffset.ToScalar();
			point8 += AppSettings.Current().AxisOffset.ToScalar();
			this.feedExtentsBox.DrawBoxEdges(new Vector3(point), new Vector3(point2), new Vector3(point3), new Vector3(point4), new Vector3(point5), new Vector3(point6), new Vector3(point7), new Vector3(point8), 2.9f, Color.FromArgb(AppSettings.Current().ColorDisplayExtentsFeed), Color.Empty);
			return;
		}
		this.feedExtentMin = AxisMotion.ZeroOffset;
		this.feedExtentMax = AxisMotion.ZeroOffset;
		this.feedExtentsBox.DrawBoxEdges(new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), new Vector3(), 2.9f, Color.FromArgb(AppSettings.Current().ColorDisplayExtentsFeed), Color.Empty);
	}

	/// <summary>
	/// Rebuilds every position marker in one style: opacity 0.6, no outline, handle size 0, base
	/// length 2 and arm length depth. Each marker is created only if missing, restyled, rebuilt
	/// with its string-table label, then placed in micrometres. Any exception silently stops the
	/// rest, so markers after the failing one keep their previous state.
	/// </summary>
	public void UpdatePositionMarkers(float depth) {
		try {
			if(this.homeG28 == null) {
				this.homeG28 = new ToolHandleOverlay(this);
			}
			this.homeG28.SetHandleOpacity(0.6f);
			this.homeG28.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionG28));
			this.homeG28.SetArmLength(depth);
			this.homeG28.SetShowOutline(false);
			this.homeG28.SetHandleSize(0f);
			this.homeG28.SetBaseLength(2f);
			this.homeG28.SetLabelText(StringTable.Get(1491416725));
			this.homeG28.RebuildGizmos();
			AxisMotion g28Position = AppContext.Instance().GetG28Position();
			this.homeG28.UpdateFromPoints(g28Position.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
			if (this.homeG30 == null) {
				this.homeG30 = new ToolHandleOverlay(this);
			}
			this.homeG30.SetHandleOpacity(0.6f);
			this.homeG30.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionG30));
			this.homeG30.SetArmLength(depth);
			this.homeG30.SetShowOutline(false);
			this.homeG30.SetHandleSize(0f);
			this.homeG30.SetBaseLength(2f);
			this.homeG30.SetLabelText(StringTable.Get(1491416731));
			this.homeG30.RebuildGizmos();
			AxisMotion g30Position = AppContext.Instance().GetG30Position();
			this.homeG30.UpdateFromPoints(g30Position.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
			if (this.park1 == null) {
				this.park1 = new ToolHandleOverlay(this);
			}
			this.park1.SetHandleOpacity(0.6f);
			this.park1.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionPark1));
			this.park1.SetArmLength(depth);
			this.park1.SetShowOutline(false);
			this.park1.SetHandleSize(0f);
			this.park1.SetBaseLength(2f);
			this.park1.SetLabelText(StringTable.Get(1491416705));
			this.park1.RebuildGizmos();
			AxisMotion axisPark = AppSettings.Current().AxisPark1;
			this.park1.UpdateFromPoints(axisPark.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
			if(this.park2 == null) {
				this.park2 = new ToolHandleOverlay(this);
			}
			this.park2.SetHandleOpacity(0.6f);
			this.park2.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionPark2));
			this.park2.SetArmLength(depth);
			this.park2.SetShowOutline(false);
			this.park2.SetHandleSize(0f);
			this.park2.SetBaseLength(2f);
			this.park2.SetLabelText(StringTable.Get(1491416712));
			this.park2.RebuildGizmos();
			AxisMotion axisPark2 = AppSettings.Current().AxisPark2;
			this.park2.UpdateFromPoints(axisPark2.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
			if (this.toolLength == null) {
				this.toolLength = new ToolHandleOverlay(this);
			}
			this.toolLength.SetHandleOpacity(0.6f);
			this.toolLength.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionToolLength));
			this.toolLength.SetArmLength(depth);
			this.toolLength.SetShowOutline(false);
			this.toolLength.SetHandleSize(0.0f);
			this.toolLength.SetBaseLength(2f);
			this.toolLength.SetLabelText(StringTable.Get(1491416767));
			this.toolLength.RebuildGizmos();
			// Built from the sensor X, Y and Z in millimetres, repeated in the last three
			// coordinates with zeros between; ToolSensor_Enabled is passed as the first flag.
			AxisMotion toolSensorPos = new AxisMotion(
				(double)AppSettings.Current().ToolSensor_LocationX.ToVALUE(UNITS.Millimeters), 
				(double)AppSettings.Current().ToolSensor_LocationY.ToVALUE(UNITS.Millimeters), 
				(double)AppSettings.Current().ToolSensor_PositionZ.ToVALUE(UNITS.Millimeters), 
				0.0, 0.0, 0.0, 
				(double)AppSettings.Current().ToolSensor_LocationX.ToVALUE(UNITS.Millimeters), 
				(double)AppSettings.Current().ToolSensor_LocationY.ToVALUE(UNITS.Millimeters), 
				(double)AppSettings.Current().ToolSensor_PositionZ.ToVALUE(UNITS.Millimeters), UNITS.Micrometers);
			this.toolLength.UpdateFromPoints(toolSensorPos, AxisMotion.ZeroOffset, AppSettings.Current().MachineType, AppSettings.Current().ToolSensor_Enabled, false);
			// Old tool change markers are disposed and dropped before rebuilding, so turning
			// ToolChange_Enable off removes them from the next paint.
			foreach (var i in toolChangePositions) {
				i.Dispose();
			}
			toolChangePositions.Clear();
			if (AppSettings.Current().ToolChange_Enable) {
                switch (AppSettings.Current().ToolChange_Pos)
                {
                    // Only the tool-table source creates markers; tool number 0 is skipped, and
                    // each label is the string-table text followed by the tool number.
                    case ToolChangePosEnum.FromToolTable:
                        {
                            foreach (CncMachine.Tool tool in AppSettings.Current().Tools)
                            {
                                if (tool.Number != 0)
                                {
                                    ToolHandleOverlay toolChangePos = new ToolHandleOverlay(this);
                                    toolChangePositions.Add(toolChangePos);
                                    toolChangePos.SetHandleOpacity(0.6f);
                                    toolChangePos.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionToolChange));
                                    toolChangePos.SetArmLength(depth);
                                    toolChangePos.SetShowOutline(false);
                                    toolChangePos.SetHandleSize(0f);
                                    toolChangePos.SetBaseLength(2f);
                                    toolChangePos.SetLabelText(StringTable.Get(1491416743) + tool.Number.ToString());
                                    toolChangePos.RebuildGizmos();
                                    toolChangePos.UpdateFromPoints(new AxisMotion(
                                        (double)tool.ToolChangeX.ToVALUE(UNITS.Millimeters),
                                        (double)tool.ToolChangeY.ToVALUE(UNITS.Millimeters),
                                        (double)tool.ToolChangeZ.ToVALUE(UNITS.Millimeters),
                                        0.0, 0.0, 0.0,
                                        (double)tool.ToolChangeX.ToVALUE(UNITS.Millimeters),
                                        (double)tool.ToolChangeY.ToVALUE(UNITS.Millimeters),
                                        (double)tool.ToolChangeZ.ToVALUE(UNITS.Millimeters),
                                        UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, AppSettings.Current().ToolChange_Enable, false);
                                }
                            }
                            break;
                        }
                }
            }
			// flag is true only while the list is empty, so the nine markers are created once and
			// reused; a stored position equal to ZeroOffset is passed false for both flags.
			var flag = storedPositions.Count == 0;
			for (int i = 0; i < 9; i++)
			{
				if (flag)
				{
					storedPositions.Add(new ToolHandleOverlay(this));
				}
				AxisMotion axisPos = AppSettings.Current().GetAxisStoredPos(i + 1);
				ToolHandleOverlay marker = storedPositions[i];
				marker.SetHandleOpacity(0.6f);
				marker.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionStoredPos));
				marker.SetArmLength(depth);
				marker.SetShowOutline(false);
				marker.SetHandleSize(0f);
				marker.SetBaseLength(2f);
				marker.SetLabelText(StringTable.Get(1491416751) + (i + 1).ToString());
				marker.RebuildGizmos();
				marker.UpdateFromPoints(axisPos.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, axisPos != AxisMotion.ZeroOffset, axisPos != AxisMotion.ZeroOffset);
			}
		} catch {
		}
	}
	/// <summary>
	/// Styles the simulation handle: opacity 0.75, outline only on foam machines, handle size 0,
	/// base length 3 and no label; UpdateSimulationTool later sets size and label per tool.
	/// Exceptions are swallowed.
	/// </summary>
	public void CreateSimulationTool(float depth) {
		try {
			if(this.simulationTool == null) {
				this.simulationTool = new ToolHandleOverlay(this);
			}
			this.simulationTool.SetHandleOpacity(0.75f);
			this.simulationTool.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionSimulation));
            this.simulationTool.SetArmLength(depth);
            this.simulationTool.SetShowOutline(AppSettings.Current().MachineType == MachineTypeEnum.Foam);
            this.simulationTool.SetHandleSize(0f);
			this.simulationTool.SetBaseLength(3f);
			this.simulationTool.SetLabelText(null);
			this.simulationTool.RebuildGizmos();


		} catch {
		}
	}
	/// <summary>
	/// Like the simulation handle but more opaque, with an arm 0.01 longer and labelled with the
	/// current tool number from settings.
	/// </summary>
	public void CreateMachineTool(float depth) {
		try {
			if(this.machineTool == null) {
				this.machineTool = new ToolHandleOverlay(this);
			}
			this.machineTool.SetHandleOpacity(0.8f);
			this.machineTool.SetHandleColor(System.Drawing.Color.FromArgb(AppSettings.Current().ColorDisplayPositionTool));
			this.machineTool.SetArmLength(depth + 0.01f);
			this.machineTool.SetShowOutline(AppSettings.Current().MachineType == MachineTypeEnum.Foam);
			this.machineTool.SetHandleSize(0f);
			this.machineTool.SetBaseLength(3f);
			this.machineTool.SetLabelText(AppSettings.GetToolNumber().ToString());
			this.machineTool.RebuildGizmos();
		} catch {
		}
	}
	/// <summary>
	/// Moves only the G28 and G30 markers to the current context positions without restyling;
	/// markers not yet built are skipped.
	/// </summary>
	public void UpdateHomeMarkers() {
		if(this.homeG28 != null) {
			AxisMotion g28Position = AppContext.Instance().GetG28Position();
			this.homeG28.UpdateFromPoints(g28Position.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
		}
		if(this.homeG30 != null) {
			AxisMotion g30Position = AppContext.Instance().GetG30Position();
			this.homeG30.UpdateFromPoints(g30Position.WithUnits(UNITS.Micrometers), AxisMotion.ZeroOffset, AppSettings.Current().MachineType, true, true);
		}
	}

	/// <summary>
	/// Starts at -1 so the first update with any other tool number rebuilds the handle's size and
	/// label.
	/// </summary>
	private int simulationToolNumber = -1;

	private int machineToolNumber = -1;

	/// <summary>
	/// Does nothing before CreateSimulationTool, not even setting simulationActive. Otherwise marks
	/// the simulation active and stores the position; size and label are rebuilt only when asked or
	/// when the tool number changes. The radius is half the tool diameter in millimetres when
	/// DisplayViewToolRadius is on, else 0, and numbers above 0 become the label, so tool 3 with a
	/// 6 mm diameter gives radius 3 and label "3". The position goes through TransformFirstAxisP
	/// with the surface distance and is placed with the axis offset.
	/// </summary>
	public void UpdateSimulationTool(bool changed, AxisMotion pos, int toolNumber) {
		if (this.simulationTool != null) {
			this.simulationActive = true;
			this.simulationPosition = pos.WithUnits(UNITS.Micrometers);
			if (changed || this.simulationToolNumber != toolNumber) {
				float toolRadius;
				if (AppSettings.Current().DisplayViewToolRadius) {
					var tool = AppSettings.Current().Tools.GetTool(toolNumber);
					toolRadius = (float)(tool.Diameter.ToVALUE(UNITS.Millimeters).Number / 2.0);
				} else {
					toolRadius = 0f;
				}
				this.simulationToolNumber = toolNumber;
				this.simulationTool.SetHandleSize(toolRadius);
				if (toolNumber > 0)
				{
					this.simulationTool.SetLabelText(toolNumber.ToString());
				}
				else {
					this.simulationTool.SetLabelText(null);
				}
				this.simulationTool.RebuildGizmos();
			}
			this.simulationTool.UpdateFromPoints(AxisMotion.TransformFirstAxisP(this.simulationPosition, AppSettings.Current().SurfaceDistance), AppSettings.Current().AxisOffset, AppSettings.Current().MachineType, true, true);
		}
	}
	/// <summary>
	/// Mirrors UpdateSimulationTool for the machine handle: clears simulationActive, takes the tool
	/// number from settings, and places the handle at machine position minus work offset.
	/// </summary>
	public void UpdateMachineTool(bool changed, bool reserved) {
		if (this.machineTool != null) {
			this.simulationActive = false;
			int num = AppSettings.GetToolNumber();
			if (changed || this.machineToolNumber != num) {
                float toolRadius;
                if (AppSettings.Current().DisplayViewToolRadius)
                {
                    var tool = AppSettings.Current().Tools.GetTool(num);
                    toolRadius = (float)(tool.Diameter.ToVALUE(UNITS.Millimeters).Number / 2.0);
                }
                else {
					toolRadius = 0f;
				}
				this.machineToolNumber = num;
				this.machineTool.SetHandleSize(toolRadius);
				if (num > 0) {
					this.machineTool.SetLabelText(num.ToString());
				}
				else {
					this.machineTool.SetLabelText(null);
				}
				this.machineTool.RebuildGizmos();
			}
			this.machineTool.UpdateFromPoints(AppSettings.GetMachinePosition() - AppSettings.GetWorkOffset(), AppSettings.Current().AxisOffset, AppSettings.Current().MachineType, true, true);
		}
	}
	/// <summary>
	/// Builds the stock's eight corners from position plus size in the position's own units, bottom
	/// face first then top, transformed like the extents except on MK1 but without the axis offset.
	/// Both the textured solid and the edge box are rebuilt, so DisplayMaterialSolid can switch
	/// between them without another call. Null only hides the material and leaves both renderers as
	/// they were.
	/// </summary>
	public void SetMaterial(Material mat) { 
		if(mat != null) { 

			AxisScalar point = new AxisScalar(mat.Position.X, mat.Position.Y, mat.Position.Z, mat.Position.Units());

			AxisScalar point2 = new AxisScalar(mat.Position.X + mat.Size.X, mat.Position.Y, mat.Position.Z, mat.Position.Units());

			AxisScalar point3 = new AxisScalar(mat.Position.X + mat.Size.X, mat.Position.Y + mat.Size.Y, mat.Position.Z, mat.Position.Units());

			AxisScalar point4 = new AxisScalar(mat.Position.X, mat.Position.Y + mat.Size.Y, mat.Position.Z, mat.Position.Units());

			AxisScalar point5 = new AxisScalar(mat.Position.X, mat.Position.Y, mat.Position.Z + mat.Size.Z, mat.Position.Units());

			AxisScalar point6 = new AxisScalar(mat.Position.X + mat.Size.X, mat.Position.Y, mat.Position.Z + mat.Size.Z, mat.Position.Units());

			AxisScalar point7 = new AxisScalar(mat.Position.X + mat.Size.X, mat.Position.Y + mat.Size.Y, mat.Position.Z + mat.Size.Z, mat.Position.Units());

			AxisScalar point8 = new AxisScalar(mat.Position.X, mat.Position.Y + mat.Size.Y, mat.Position.Z + mat.Size.Z, mat.Position.Units());

			if(AppSettings.Current().Transformation_Enabled) {
                if (AppSettings.GetDeviceMode() != DeviceMode.MK1) {
					point = AppSettings.Transform(point);
					point2 = AppSettings.Transform(point2);
					point3 = AppSettings.Transform(point3);
					point4 = AppSettings.Transform(point4);
					point5 = AppSettings.Transform(point5);
					point6 = AppSettings.Transform(point6);
					point7 = AppSettings.Transform(point7);
					point8 = AppSettings.Transform(point8);
				}
			}

			Color defaultColor = Material.GetDefaultColor(mat.Kind);
			string defaultTexture = Material.GetDefaultTexture(mat.Kind);
			if(this.materialSolid == null) {
				this.materialSolid = new SolidMaterialRenderer(this);
			}
			this.materialSolid.Build(point.ToVector(), point2.ToVector(), point3.ToVector(), point4.ToVector(), 
				point5.ToVector(), point6.ToVector(), point7.ToVector(), point8.ToVector(), defaultColor, defaultTexture);
			
			// The edge color takes the material color from settings with alpha forced to 200 of
			// 255, drawn with a line width of 3.
			Color c = Color.FromArgb(200, Color.FromArgb(AppSettings.Current().ColorDisplayMaterial));

			if(this.materialBox == null) {
				this.materialBox = new BoxSliceRenderer(this);
			}
			this.materialBox.DrawBoxEdges(point.ToVector(), point2.ToVector(), point3.ToVector(), 
				point4.ToVector(), point5.ToVector(), point6.ToVector(), point7.ToVector(), 
				point8.ToVector(), 3f, c, Color.Empty);


			this.materialVisible = true;
			return;
		}
		this.materialVisible = false;
	}

	/// <summary>
	/// Empties both line sets and resets both extents boxes to a collapsed box at the origin with
	/// zero bounds.
	/// </summary>
	public void ClearToolpath() {
		if(this.toolpath != null) {
			this.toolpath.ClearSegments();
		}
		if(this.selection != null) {
			this.selection.ClearSegments();
		}
		UpdateExtents((MotionPlan)null);
		UpdateFeedExtents((MotionPlan)null);
	}

	public void ClearSelection() {
		if(this.selection != null) {
			this.selection.ClearSegments();
		}
	}

	/// <summary>
	/// The toolpath view is created once and reports load progress through the control. Colors are
	/// refreshed on every load: the A styles from settings and the B styles from them passed
	/// through ColorUtil.Darken with 0.8. The plan is then loaded and both extents boxes are
	/// recomputed from it.
	/// </summary>
	public void LoadToolpath(MotionPlan g) {
		if(this.toolpath == null) {
			this.toolpath = new ToolpathView(this);
			this.toolpath.AddProgressHandler(new ProgressCallback(this.control.ReportProgress));
		}
		toolpath.SetLineWidth(1f);
		toolpath.SetCutStyleA(ColorConverter.ToUInt(AppSettings.Current().ColorDisplayToolpathFeed));
		toolpath.SetRapidStyleA(ColorConverter.ToUInt(AppSettings.Current().ColorDisplayToolpathTraverse));
		toolpath.SetCutStyleB(ColorConverter.ToUInt(ColorUtil.Darken(ColorConverter.ToColor(toolpath.CutStyleA()), 0.8)));
		toolpath.SetRapidStyleB(ColorConverter.ToUInt(ColorUtil.Darken(ColorConverter.ToColor(toolpath.RapidStyleA()), 0.8)));
		toolpath.SetCompletedColor(Color.FromArgb(AppSettings.Current().ColorDisplayToolpathCompleted));
		toolpath.SetHoverColor(Color.FromArgb(AppSettings.Current().ColorDisplayToolpathHoover));
		toolpath.Load(g, false);

		UpdateExtents(g);
		UpdateFeedExtents(g);
	}

	/// <summary>
	/// Without buffer support the selection is never loaded. All four styles use one selected color
	/// at width 3, and the overlay is the wire skin color halved per channel with alpha 191, so
	/// 200, 100, 50 becomes 100, 50, 25.
	/// </summary>
	public void LoadSelection(MotionPlan g) {
		if(!this.vboSupported) {
			return;
		}
		if(this.selection == null) {
			this.selection = new ToolpathView(this);
		} else {
			selection.ClearSegments();
		}
		this.selection.SetLineWidth(3f);
		uint color = ColorConverter.ToUInt(AppSettings.Current().ColorDisplayToolpathSelected);
		this.selection.SetCutStyleA(color);
		this.selection.SetRapidStyleA(color);
		this.selection.SetCutStyleB(color);
		this.selection.SetRapidStyleB(color);
		this.selection.SetMarkerIndex(ColorConverter.ToUInt(AppSettings.Current().ColorDisplayToolpathDirection));
		var col = Color.FromArgb(AppSettings.Current().ColorDisplayPositionWireSkin);
		selection.SetOverlayColor(Color.FromArgb(191, (int)(0.5 * col.R), (int)(0.5 * col.G), (int)(0.5 * col.B)));
		this.selection.Load(g, true);
	}

	// The names the renderables, the gauges and the main window use for the members above.
	public bool GetDevice() { return this.IsVboSupported(); }
	public bool GetActionObject() { return this.IsVboSupported(); }
	public bool GetCurrentMaterial() { return this.IsVboSupported(); }
	public bool SupportsShaders() { return this.IsVboSupported(); }
	public bool IsHardwareAccelerated() { return this.IsGlAvailable(); }
	public MachineGlControl GetHostedControl() { return this.GetControl(); }
	public bool SimulationPositionWorking() { return this.IsSimulationActive(); }
	public int GetCurrentPassMode() { return this.GetFontHeight(); }
	public AxisMotion GetSimulationPositionMinimum() { return this.GetExtentMin(); }
	public AxisMotion GetSimulationPositionMaximum() { return this.GetExtentMax(); }
	public AxisMotion GetWorkAreaMinimum() { return this.GetFeedExtentMin(); }
	public AxisMotion GetWorkAreaMaximum() { return this.GetFeedExtentMax(); }
	public AxisMotion GetPickedPoint() { return this.GetExtentMin(); }
	public void ChangeViewType(ViewTypeEnum g) { this.SetView(g); }
	public void ChangeScale(float factor) { this.ZoomBy(factor); }
	public void ChangeFov(float zoom) { this.SetZoom(zoom); }
	public void Reset() { this.CenterOnTool(); }
	public void ResetView() { this.SetupScene(); }
	/// <summary>
	/// SetupScene reads the machine type from AppSettings, so settings must already hold the new
	/// type when this is called.
	/// </summary>
	public void SetMachineType(MachineTypeEnum machineType) { this.SetupScene(); }
	public void ReloadShaders() { this.UpdateHomeMarkers(); }
	/// <summary>
	/// Rebuilds and restyles every position marker with the given arm length rather than only
	/// repainting.
	/// </summary>
	public void Redraw(float depth) { this.UpdatePositionMarkers(depth); }
	public void SetToolWidthTop(float depth) { this.CreateSimulationTool(depth); }
	public void SetToolDiameter(float depth) { this.CreateSimulationTool(depth); }
	public void SetToolWidthBottom(float depth) { this.CreateMachineTool(depth); }
	public void SetToolLength(float depth) { this.CreateMachineTool(depth); }
	public void ChangeValues(bool changed, AxisMotion pos, int toolNumber) { this.UpdateSimulationTool(changed, pos, toolNumber); }
	public void SetOrigin(bool changed, AxisMotion pos, int toolNumber) { this.UpdateSimulationTool(changed, pos, toolNumber); }
	public void MoveTo(bool changed, AxisMotion pos, int toolNumber) { this.UpdateSimulationTool(changed, pos, toolNumber); }
	public void ChangeValues(bool changed, bool reserved) { this.UpdateMachineTool(changed, reserved); }
	public void SetAutoRedraw(bool changed, bool reserved) { this.UpdateMachineTool(changed, reserved); }
	public void ChangeValues(Material mat) { this.SetMaterial(mat); }
	public void ChangeViewSettings(AxisMotion offset) { this.SetPosition(offset); }
	public void SetDisplayOffset(AxisMotion offset) { this.SetPosition(offset); }
	public void SetAxisOffset(AxisMotion offset) { this.SetAxesPosition(offset); }
	public void Clear() { this.ClearToolpath(); }
	public void ClearProgram() { this.ClearToolpath(); }
	public void ClearToolPath() { this.ClearSelection(); }
	public void Load(MotionPlan plan) { this.LoadToolpath(plan); }
	public void SetPlan(MotionPlan plan) { this.LoadToolpath(plan); }
	public void SetProgram(MotionPlan plan) { this.LoadToolpath(plan); }

	/// <summary>
	/// The labels' distance model: the scale that keeps a label the size it has in the default
	/// view (a visible height of 100) at the current zoom.
	/// </summary>
	public RenderContext GetDistModel() { return this; }
	/// <summary>
	/// Divides the visible height by 100, so a view showing 100 units gives 1 and one zoomed out to
	/// show 400 gives 4.
	/// </summary>
	public float StartScale() { return this.camera.ComputeViewHeight(this.camera.FieldOfView()) / 100f; }
	/// <summary>
	/// Returns the same value as StartScale, so the scale does not vary between the two ends.
	/// </summary>
	public float EndScale() { return this.StartScale(); }
}

#pragma warning restore 162
