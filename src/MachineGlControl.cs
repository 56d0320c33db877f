using System;
using System.Drawing;
using System.Windows.Forms;

namespace CncMachine.Display.CNC
{
	/// <summary>
	/// The OpenGL control of the machine view: a UserControl with its own graphics context, made
	/// by the GL control factory once the window handle exists, with its entry points loaded.
	/// RenderContext draws into it in its Paint handler.
	/// </summary>
	internal class MachineGlControl : UserControl
	{
		private ISurfaceContext context;
		private Geometry window;
		private IntPtr deviceContext;

		public MachineGlControl()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque, true);
		}

		/// <summary>
		/// The graphics context, or null before the handle is created.
		/// </summary>
		public ISurfaceContext GetContext()
		{
			return this.context;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			if (this.context == null)
			{
				this.window = new DefaultHandle();
				this.deviceContext = GdiStandIn.GetDC(this.Handle);
				this.context = new SkinBinderFactory().CreateSkinBinding(DrawContext.CreateDefault(), this).Create(1, 0, FrameOptions.Default);
				this.context.SetBrush(this.window);
				((IProcAddressResolver)this.context).Initialize();
			}
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (this.context != null)
			{
				this.context.Dispose();
				this.context = null;
			}
			if (this.window != null)
			{
				this.window.Dispose();
				this.window = null;
			}
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// The GL frame covers the whole control, so the background is not painted first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Makes the control's context current on the calling thread.
		/// </summary>
		public void MakeCurrent()
		{
			if (this.context != null)
			{
				this.context.SetBrush(this.window);
			}
		}

		/// <summary>
		/// Shows the frame drawn since the last swap.
		/// </summary>
		public void SwapBuffers()
		{
			if (this.context != null)
			{
				GdiStandIn.SwapBuffers(this.deviceContext);
			}
		}

		/// <summary>
		/// Progress of building the toolpath (value of max). The view shows none of its own and
		/// lets the job go on.
		/// </summary>
		public bool ReportProgress(long value, long max, string text, int kind)
		{
			return true;
		}

		public Color GetBackColor()
		{
			return this.BackColor;
		}

		public void SetBackColor(Color value)
		{
			this.BackColor = value;
		}
	}
}
