using System;
using System.Collections.Generic;

/// <summary>
/// Обёртка над драйвером ввода платформы
/// </summary>
internal sealed class ClockSource : IKeyboardDevice, IMouseDevice, IInputDevice, IDisposable, IInputHandler
{
	private IInputDevice _driver;
	private bool _disposed;

	/// <summary>
	/// Picks the input driver for the host OS; Windows 5.1 and later get the raw input window,
	/// older Windows gets the legacy driver.
	/// </summary>
	public ClockSource( Geometry window )
	{
		if( window == null )
		{
			// A null window is rejected with ArgumentException rather than ArgumentNullException.
			throw new ArgumentException( StringTable.Get( 1491415363 ) );
		}

		switch( Environment.OSVersion.Platform )
		{
			case PlatformID.Win32S:
			case PlatformID.Win32Windows:
			case PlatformID.Win32NT:
			case PlatformID.WinCE:
				if( Environment.OSVersion.Version.Major > 5 ||
					( Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1 ) )
				{
					// The window must really be a WindowInfo and its adapter a CurveAdapter, or
					// this cast throws InvalidCastException.
					this._driver = new RawInputWindow( ( CurveAdapter )window );
					return;
				}
				this._driver = new InputMessageWindow( ( CurveAdapter )window );
				return;
			case PlatformID.Unix:
				// There is no input driver for Unix, so it is refused below like any other platform
				// without one, rather than leaving a wrapper whose every member meets a null driver.
				break;
		}

		// Reached for Unix and any platform not listed above, such as MacOSX or Xbox.
		throw new PlatformNotSupportedException( StringTable.Get( 1491418802 ) );
	}

	public void Flush()
	{
		this._driver.Flush();
	}

	public IList<KeyboardState> Keyboards
	{
		get { return this._driver.Keyboards; }
	}

	public IList<MouseEntry> Mice
	{
		get { return this._driver.Mice; }
	}

	public IList<InputSlotBase> Devices
	{
		get { return this._driver.Devices; }
	}

	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
	}

	/// <summary>
	/// The disposed flag makes repeated Dispose calls harmless; the driver is released only once
	/// and only on the explicit path.
	/// </summary>
	private void Dispose( bool disposing )
	{
		if( !this._disposed )
		{
			if( disposing )
			{
				this._driver.Dispose();
			}
			this._disposed = true;
		}
	}
}
