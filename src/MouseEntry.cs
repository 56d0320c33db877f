/*
 * Keeps one pointer device's position, wheel position, button flags, caption, handle and two
 * wheel-delta integers, and raises move, button and wheel events when the internal setters change
 * them. Each raising setter fills one reused args object with the new value and its change since
 * the previous set, calls the handler, then stores the new value as the baseline. The Take methods
 * keep their own baselines, so polling and events don't disturb each other. Handlers start as
 * empty static methods, so invoking them never meets a null delegate.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using CncMachine.Display.Input;

internal sealed class MouseEntry : InputDeviceBase
{
	public string GetCaption()
	{
		return caption;
	}

	internal void SetCaption(string value)
	{
		caption = value;
	}

	/// <summary>
	/// SetName sets the caption, SetId sets the vertical wheel delta field, and SetWheel goes
	/// through SetWheelRounded, so it raises a wheel event.
	/// </summary>
	internal void SetName(string value) { SetCaption(value); }
	internal void SetId(int value) { SetWheelDelta(value); }
	internal void SetHorizontalWheel(int value) { SetHorizontalWheelDelta(value); }
	internal void SetButton(MouseButton button, bool pressed) { SetButtonState(button, pressed); }
	internal void SetPosition(Point point) { SetLocation(point); }
	public int GetWheel() { return GetWheelRounded(); }
	internal void SetWheel(int value) { SetWheelRounded(value); }

	public InputIndex GetInputIndex()
	{
		return InputIndex.Absolute;
	}

	public int GetWheelDelta()
	{
		return wheelDelta;
	}

	internal void SetWheelDelta(int value)
	{
		wheelDelta = value;
	}

	public int GetHorizontalWheelDelta()
	{
		return horizontalWheelDelta;
	}

	internal void SetHorizontalWheelDelta(int value)
	{
		horizontalWheelDelta = value;
	}

	public IntPtr GetHandle()
	{
		return handle;
	}

	internal void SetHandle(IntPtr value)
	{
		handle = value;
	}

	public int GetWheelRounded()
	{
		// Rounds half away from zero: a position of 2.5 gives 3 and -2.5 gives -3.
		return (int)Math.Round((double)wheelPosition, MidpointRounding.AwayFromZero);
	}

	internal void SetWheelRounded(int value)
	{
		SetWheelPosition(value);
	}

	public float GetWheelPosition()
	{
		return wheelPosition;
	}

	internal void SetWheelPosition(float value)
	{
		wheelPosition = value;
		// The args carry the pointer location, the absolute wheel position as width and the change
		// since the last set as height; moving from 1 to 3 gives a height of 2.
		wheelArgs.SetX(location.X);
		wheelArgs.SetY(location.Y);
		wheelArgs.SetWidth(wheelPosition);
		wheelArgs.SetHeight(wheelPosition - lastWheelPosition);
		wheelHandler(this, wheelArgs);
		// Updated only after the handler runs, so a handler still sees the previous baseline.
		lastWheelPosition = wheelPosition;
	}

	public int GetX()
	{
		return location.X;
	}

	public int GetY()
	{
		return location.Y;
	}

	public bool IsButtonDown(MouseButton button)
	{
		return buttons[(int)button];
	}

	internal void SetButtonState(MouseButton button, bool pressed)
	{
		// The previous flag picks the event: only a false-to-true change raises button-down and
		// only true-to-false raises button-up; setting the same state raises nothing but still
		// refreshes the args.
		bool flag = buttons[(int)button];
		buttons[(int)button] = pressed;
		buttonArgs.SetX(location.X);
		buttonArgs.SetY(location.Y);
		buttonArgs.SetButton(button);
		buttonArgs.SetPressed(pressed);
		if (pressed)
		{
			if (!flag)
			{
				buttonDownHandler(this, buttonArgs);
				return;
			}
		}
		if (!pressed && flag)
		{
			buttonUpHandler(this, buttonArgs);
		}
	}

	internal void SetLocation(Point point)
	{
		location = point;
		moveArgs.SetX(location.X);
		moveArgs.SetY(location.Y);
		// Width and height carry the movement since the previous SetLocation; going from (10,5) to
		// (14,2) gives 4 and -3.
		moveArgs.Width = location.X - lastLocation.X;
		moveArgs.Height = location.Y - lastLocation.Y;
		moveHandler(this, moveArgs);
		lastLocation = location;
	}

	/// <summary>
	/// Synchronized locks the instance while combining delegates, so concurrent subscribers cannot
	/// drop each other's handlers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddMove(EventHandler<Dimensions> handler)
	{
		moveHandler += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveMove(EventHandler<Dimensions> handler)
	{
		moveHandler -= handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddButtonDown(EventHandler<MouseButtonEventArgs> handler)
	{
		buttonDownHandler += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveButtonDown(EventHandler<MouseButtonEventArgs> handler)
	{
		buttonDownHandler -= handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddButtonUp(EventHandler<MouseButtonEventArgs> handler)
	{
		buttonUpHandler += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveButtonUp(EventHandler<MouseButtonEventArgs> handler)
	{
		buttonUpHandler -= handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddWheel(EventHandler<Box> handler)
	{
		wheelHandler += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveWheel(EventHandler<Box> handler)
	{
		wheelHandler -= handler;
	}

	public override int GetHashCode()
	{
		// A null caption contributes zero.
		return wheelDelta ^ horizontalWheelDelta ^ handle.GetHashCode() ^ (caption == null ? 0 : caption.GetHashCode());
	}

	public override string ToString()
	{
		object[] patron = new object[4];
		patron[0] = GetHandle();
		patron[1] = GetCaption();
		patron[2] = GetWheelDelta();
		patron[3] = GetHorizontalWheelDelta();
		return string.Format(StringTable.Get(1491415346), patron);
	}

	public int TakeWheelDelta()
	{
		// Movement since the previous take, rounded half away from zero; from 0, a position of 2.5
		// returns 3. The stored mark is the rounded position.
		int rounded = GetWheelRounded();
		int result = rounded - takenWheelPosition;
		takenWheelPosition = rounded;
		return result;
	}

	public int TakeXDelta()
	{
		// X and Y keep separate taken marks, so taking X leaves the Y baseline as it was.
		int result = location.X - takenLocation.X;
		takenLocation.X = location.X;
		return result;
	}

	public int TakeYDelta()
	{
		int result = location.Y - takenLocation.Y;
		takenLocation.Y = location.Y;
		return result;
	}

	public MouseEntry()
	{
		// One flag per MouseButton value; indexing by casting the button works only while the enum
		// values run from 0 without gaps.
		buttons = new bool[Enum.GetValues(typeof(MouseButton)).Length];
		location = default(Point);
		lastLocation = default(Point);
		moveArgs = new Dimensions();
		buttonArgs = new MouseButtonEventArgs();
		wheelArgs = new Box();
		takenLocation = default(Point);
		moveHandler = OnMoveDefault;
		buttonDownHandler = OnButtonDownDefault;
		buttonUpHandler = OnButtonUpDefault;
		wheelHandler = OnWheelDefault;
	}

	private static void OnMoveDefault(object sender, Dimensions e)
	{
	}

	private static void OnButtonDownDefault(object sender, MouseButtonEventArgs e)
	{
	}

	private static void OnButtonUpDefault(object sender, MouseButtonEventArgs e)
	{
	}

	private static void OnWheelDefault(object sender, Box e)
	{
	}

	private string caption;
	private IntPtr handle;
	private int wheelDelta;
	private int horizontalWheelDelta;
	private readonly bool[] buttons;
	private float wheelPosition;
	private float lastWheelPosition;
	private Point location;
	private Point lastLocation;
	private Dimensions moveArgs;
	private MouseButtonEventArgs buttonArgs;
	private Box wheelArgs;
	/// <summary>
	/// Baselines for the Take methods, kept apart from lastWheelPosition and lastLocation, which
	/// the events use.
	/// </summary>
	private int takenWheelPosition;
	private Point takenLocation;
	private EventHandler<Dimensions> moveHandler;
	private EventHandler<MouseButtonEventArgs> buttonDownHandler;
	private EventHandler<MouseButtonEventArgs> buttonUpHandler;
	private EventHandler<Box> wheelHandler;
}
