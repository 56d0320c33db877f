/*
 * Camera state for a 3D view: eye, target and up vectors, plus rotation, offset and scale vectors,
 * projection mode, field of view, aspect ratio, clip planes, zoom and two pixel scales. Each value
 * has a getter and a setter overload, and every setter that stores a value then raises the changed
 * handlers. ViewMatrix composes several of these values into one matrix product, and
 * ProjectionMatrix picks a matrix by projection mode. The Compute methods convert between a view
 * angle and a view height at the eye's Z distance. The Get/Set aliases at the end forward to the
 * same accessors.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

internal sealed class Camera
{
	private RenderContext scene;
	private Vector3 eye;
	private Vector3 target;
	private Vector3 up;
	private Vector3 rotation;
	private Vector3 offset;
	private Vector3 scale;
	private Projection projection;
	private float fieldOfView;
	private float aspectRatio;
	private float nearPlane;
	private float farPlane;
	private float zoom;
	/// <summary>
	/// Pixel scales start at 1, so the scale factor in ViewMatrix starts as (1, 1, 1).
	/// </summary>
	private float pixelScaleX = 1f;
	private float pixelScaleY = 1f;
	/// <summary>
	/// Multicast delegate built by AddChanged; it is null while no handler is attached, which each
	/// setter checks before invoking.
	/// </summary>
	private EventHandler changed;

	/// <param name="scene"></param>
	public Camera(RenderContext scene)
	{
		this.scene = scene;
		// Defaults put the eye 5000 units along Z toward the origin; with a field of view of 0.02
		// the view height there is about 100 (see ComputeViewHeight).
		this.eye = new Vector3(0f, 0f, 5000f);
		this.target = new Vector3(0f, 0f, 0f);
		this.up = Vector3.UnitY;
		// scale feeds the three axis rotations in ViewMatrix, so a zero vector starts every angle
		// at 0.
		this.scale = new Vector3(0f, 0f, 0f);
		this.rotation = new Vector3(0f, 0f, 0f);
		this.offset = new Vector3(0f, 0f, 0f);
		this.fieldOfView = 0.02f;
		this.aspectRatio = 1f;
		this.nearPlane = 0.1f;
		this.farPlane = 1E+06f;
		this.projection = global::Projection.Perspektiva;
	}

	public float EyeX()
	{
		return this.eye.X;
	}

	/// <summary>
	/// Every setter here stores first and raises changed afterwards, so handlers read the new
	/// value; setting an unchanged value still raises the event.
	/// </summary>
	public void EyeX(float value)
	{
		this.eye.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float EyeY()
	{
		return this.eye.Y;
	}

	public void EyeY(float value)
	{
		this.eye.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float EyeZ()
	{
		return this.eye.Z;
	}

	public void EyeZ(float value)
	{
		this.eye.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Eye()
	{
		return this.eye;
	}

	public void Eye(Vector3 value)
	{
		this.eye = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float TargetX()
	{
		return this.target.X;
	}

	public void TargetX(float value)
	{
		this.target.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float TargetY()
	{
		return this.target.Y;
	}

	public void TargetY(float value)
	{
		this.target.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float TargetZ()
	{
		return this.target.Z;
	}

	public void TargetZ(float value)
	{
		this.target.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Target()
	{
		return this.target;
	}

	public void Target(Vector3 value)
	{
		this.target = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float UpX()
	{
		return this.up.X;
	}

	public void UpX(float value)
	{
		this.up.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float UpY()
	{
		return this.up.Y;
	}

	public void UpY(float value)
	{
		this.up.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float UpZ()
	{
		return this.up.Z;
	}

	public void UpZ(float value)
	{
		this.up.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Up()
	{
		return this.up;
	}

	public void Up(Vector3 value)
	{
		this.up = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float RotationX()
	{
		return this.rotation.X;
	}

	public void RotationX(float value)
	{
		this.rotation.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float RotationY()
	{
		return this.rotation.Y;
	}

	public void RotationY(float value)
	{
		this.rotation.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float RotationZ()
	{
		return this.rotation.Z;
	}

	public void RotationZ(float value)
	{
		this.rotation.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Rotation()
	{
		return this.rotation;
	}

	public void Rotation(Vector3 value)
	{
		this.rotation = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float OffsetX()
	{
		return this.offset.X;
	}

	public void OffsetX(float value)
	{
		this.offset.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float OffsetY()
	{
		return this.offset.Y;
	}

	public void OffsetY(float value)
	{
		this.offset.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float OffsetZ()
	{
		return this.offset.Z;
	}

	public void OffsetZ(float value)
	{
		this.offset.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Offset()
	{
		return this.offset;
	}

	public void Offset(Vector3 value)
	{
		this.offset = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float ScaleX()
	{
		return this.scale.X;
	}

	public void ScaleX(float value)
	{
		this.scale.X = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float ScaleY()
	{
		return this.scale.Y;
	}

	public void ScaleY(float value)
	{
		this.scale.Y = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float ScaleZ()
	{
		return this.scale.Z;
	}

	public void ScaleZ(float value)
	{
		this.scale.Z = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Vector3 Scale()
	{
		return this.scale;
	}

	public void Scale(Vector3 value)
	{
		this.scale = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public Projection Projection()
	{
		return this.projection;
	}

	public void Projection(Projection value)
	{
		this.projection = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float FieldOfView()
	{
		return this.fieldOfView;
	}

	/// <summary>
	/// A value of zero or below returns before storing and raises no event; a value above pi is
	/// clamped to 3.14159274f, so 5 is stored as that value and then announced.
	/// </summary>
	public void FieldOfView(float value)
	{
		if (value <= 0f)
		{
			return;
		}
		this.fieldOfView = value;
		if (this.fieldOfView > Math.PI)
		{
			this.fieldOfView = 3.14159274f;
		}
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float AspectRatio()
	{
		return this.aspectRatio;
	}

	/// <summary>
	/// The same non-positive rejection as FieldOfView applies, but there is no upper limit.
	/// </summary>
	public void AspectRatio(float value)
	{
		if (value <= 0f)
		{
			return;
		}
		this.aspectRatio = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float NearPlane()
	{
		return this.nearPlane;
	}

	/// <summary>
	/// NearPlane and FarPlane accept any value, with no check of one against the other.
	/// </summary>
	public void NearPlane(float value)
	{
		this.nearPlane = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float FarPlane()
	{
		return this.farPlane;
	}

	public void FarPlane(float value)
	{
		this.farPlane = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float Zoom()
	{
		return this.zoom;
	}

	/// <summary>
	/// zoom is the angle of the first Z-rotation factor in ViewMatrix and starts at 0.
	/// </summary>
	public void Zoom(float value)
	{
		this.zoom = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float PixelScaleX()
	{
		return this.pixelScaleX;
	}

	public void PixelScaleX(float value)
	{
		this.pixelScaleX = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	public float PixelScaleY()
	{
		return this.pixelScaleY;
	}

	public void PixelScaleY(float value)
	{
		this.pixelScaleY = value;
		if (this.changed != null)
		{
			this.changed.Invoke(this, EventArgs.Empty);
		}
	}

	/// <param name="function"></param>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddChanged(EventHandler function)
	{
		// The Synchronized attribute locks the instance so that concurrent Add and Remove calls do
		// not lose a combination; setters invoke the delegate without that lock.
		this.changed = (EventHandler)System.Delegate.Combine(this.changed, function);
	}

	/// <param name="function"></param>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveChanged(EventHandler function)
	{
		// Removing a handler that was never added leaves the list unchanged.
		this.changed = (EventHandler)System.Delegate.Remove(this.changed, function);
	}

	public AxisAngle ViewMatrix()
	{
		// Product of, from left to right: a Z rotation by zoom, the pixel scales, a translation by
		// minus rotation, X, Y and Z rotations by the components of scale, a translation by minus
		// offset, and the LookAt matrix of eye, target and up.
		return AxisAngle.CreateRotationZ(this.zoom) * AxisAngle.CreateScale(this.pixelScaleX, this.pixelScaleY, 1f) * AxisAngle.CreateTranslation(-this.rotation) * AxisAngle.CreateRotationX(this.scale.X) * AxisAngle.CreateRotationY(this.scale.Y) * AxisAngle.CreateRotationZ(this.scale.Z) * AxisAngle.CreateTranslation(-this.offset) * AxisAngle.LookAt(this.eye, this.target, this.up);
	}

	public AxisAngle ProjectionMatrix()
	{
		switch (this.projection)
		{
		case global::Projection.Perspektiva:
		{
			// With the defaults, g = 2 * tan(0.01) * 5000, about 100.003, so the box spans about
			// plus or minus 50 * aspectRatio across and plus or minus 50 vertically.
			float g = 2f * (float)(System.Math.Tan((double)(0.5f * this.fieldOfView)) * (double)this.eye.Z);
			float i = g;
			float j = -i / 2f * this.aspectRatio;
			float m = i / 2f * this.aspectRatio;
			float n = -g / 2f;
			float p = g / 2f;
			return AxisAngle.CreateOrthographicOffCenter(j, m, n, p, this.nearPlane, this.farPlane);
		}
		case global::Projection.Ortogonal:
		{
			// With the defaults, q = 0.1 * tan(0.01), about 0.001; bottom is -q, top is q, and
			// left and right are these values scaled by aspectRatio.
			float q = this.nearPlane * (float)System.Math.Tan((double)(0.5f * this.fieldOfView));
			float r = -q;
			float s = r * this.aspectRatio;
			float t = q * this.aspectRatio;
			return AxisAngle.CreatePerspectiveOffCenter(s, t, r, q, this.nearPlane, this.farPlane);
		}
		// Skalazott, and any value not listed, give the identity matrix.
		case global::Projection.Skalazott:
		default:
			return AxisAngle.Identity;
		}
	}

	/// <param name="factor"></param>
	/// <returns></returns>
	public float ComputeFieldOfView(float factor)
	{
		// The inverse of ComputeViewHeight: a factor of 100 with eye Z 5000 gives 2 * atan(50 /
		// 5000), about 0.02. When eye Z is 0, a positive factor divides to infinity and gives pi.
		double half = (double)factor / 2.0;
		return (float)(2.0 * System.Math.Atan(half / (double)this.eye.Z));
	}

	/// <param name="angle"></param>
	/// <returns></returns>
	public float ComputeViewHeight(float angle)
	{
		// An angle of 0.02 with eye Z 5000 gives about 100.003; a negative eye Z gives a negative
		// height.
		double tangent = System.Math.Tan((double)angle / 2.0);
		return (float)(2.0 * (tangent * (double)this.eye.Z));
	}

	// The names the menu handlers (MainForm.FileAndView.cs, MainForm.Documents.cs) use for the same camera values.
	public void ChangeWorld(Vector3 value) { this.Offset(value); }
	/// <summary>
	/// GetPosition and GetEye both return the eye vector.
	/// </summary>
	public Vector3 GetPosition() { return this.Eye(); }
	public Vector3 GetEye() { return this.Eye(); }
	/// <summary>
	/// GetX and GetY return the pixel scales, GetRotation returns zoom, and GetAngles returns
	/// scale.
	/// </summary>
	public float GetX() { return this.PixelScaleX(); }
	public float GetY() { return this.PixelScaleY(); }
	public Vector3 GetDirection() { return this.Rotation(); }
	public float GetRotation() { return this.Zoom(); }
	public Vector3 GetAngles() { return this.Scale(); }
	public Projection GetProjection() { return this.Projection(); }
	public void SetProjection(Projection value) { this.Projection(value); }
}
