/*
 * Event handlers build small text programs in memory and open them in the editor. Each generator
 * writes lines taken from StringTable, some of them formatted with coordinates, into a
 * MemoryStream through a ConditionalCloseStream wrapper. It then rewinds the stream and passes it
 * to OpenFile, and only after that lets the wrapper close the memory stream. A spindle self-test
 * temporarily rewrites the output-pin settings, steps through a series of dialogs while sending
 * rotate and axis commands, and mirrors each state in the mode menu items and buttons. Other
 * members load and slice a model, test a file name's suffix, combine two tool strips' geometry
 * into one integer, and declare small state holders and delegates.
 */
using System;
using System.IO;
using System.Windows.Forms;


#region MainForm

public sealed partial class MainForm : Form
{
	#region zatitin

	/// <summary>
	/// Writes a header, then one block per pass, each emitted by WriteFacingPass over a 20 by 15
	/// area in that pass's units, then a three-line trailer. Unlike the other generators, the
	/// wrapper is built with false as its second constructor argument and no SetCloseBase(false)
	/// call comes before the writer.
	/// </summary>
	void GenerateFacingProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory, false ) )
			{
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					double width = 20;
					double height = 15;

					int[] header = { 1491422083, 1491463062, 1491462744, 1491463068, 1491393393, 1491396285, 1491396305,
						1491396341, 1491396119, 1491396105, 1491396139, 1491396173, 1491396207 };
					foreach( int line in header )
						sw.WriteLine( StringTable.Get( line ) );

					// passes and units are read by the same index k, so both arrays must keep the
					// same length (nine each now). If units were shorter, units[k] would throw
					// partway through the loop.
					int[] passes = { 1491392628, 1491392916, 1491392948, 1491392980, 1491393012, 1491392788, 1491392818, 1491392848, 1491392894 };
					AxisMapper.UNITS[] units = { AxisMapper.UNITS.INCH, AxisMapper.UNITS.MM, AxisMapper.UNITS.MM, AxisMapper.UNITS.INCH, AxisMapper.UNITS.MM,
						AxisMapper.UNITS.INCH, AxisMapper.UNITS.MM, AxisMapper.UNITS.MM, AxisMapper.UNITS.INCH };
					for( int k = 0; k < passes.Length; k++ )
					{
						sw.WriteLine( StringTable.Get( passes[ k ] ) );
						sw.WriteLine( StringTable.Get( 1491389894 ) );
						this.WriteFacingPass( sw, width, height, units[ k ] );
					}

					sw.WriteLine( StringTable.Get( 1491396254 ) );
					sw.WriteLine( StringTable.Get( 1491396237 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					// Closing the writer flushes its buffer into stProgram before Position is
					// reset; without the flush, OpenFile could read a truncated program.
					sw.Close();
				}
				// The stream is rewound to 0 because writing left it at the end, so OpenFile reads
				// the whole program from the start.
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				// The base-close flag is switched on only after OpenFile has read the stream, so
				// this Close also releases the memory stream; stMemory.Close below then repeats
				// that on an already closed stream.
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Visits the corners of a 50-unit square: (0,0), then (50,0), (50,50), (0,50) and back to
	/// (0,0). Each point after the first is preceded by a fixed line from the table.
	/// </summary>
	void GenerateDrillProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 50;
				// Turned off before the StreamWriter exists, because StreamWriter.Close also
				// closes the stream it wraps, and stProgram is still read (Position, OpenFile)
				// after the writer is closed.
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( StringTable.Get( 1491396481 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388647 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396538 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396526 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, step ) );
					sw.WriteLine( StringTable.Get( 1491396526 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, step ) );
					sw.WriteLine( StringTable.Get( 1491396562 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Traces the same 50-unit square as GenerateDrillProgram, but each leg writes both of its end
	/// points through a two-value format. As a result, every corner except the first (0,0) appears
	/// twice in a row, for example (50,0) ending one leg and starting the next.
	/// </summary>
	void GenerateBoundsProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 50;
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( StringTable.Get( 1491396550 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388647 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396538 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388647 ), 0, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396526 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), step, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), step, step ) );
					sw.WriteLine( StringTable.Get( 1491396526 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), step, step ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), 0, step ) );
					sw.WriteLine( StringTable.Get( 1491396562 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), 0, step ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388622 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// The first line is formatted with three zeros. The moves then walk the border of a 200 by 200
	/// square in 100-unit steps: (100,0), (200,0), (200,100), (200,200), (100,200), (0,200),
	/// (0,100), (0,0). Each move is preceded by a table line.
	/// </summary>
	void GenerateCircleProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 100;
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491388888 ), 0, 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396538 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396603 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 2*step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396526 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 2*step, step ) );
					sw.WriteLine( StringTable.Get( 1491396378 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 2*step, 2*step ) );
					sw.WriteLine( StringTable.Get( 1491396386 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 2*step ) );
					sw.WriteLine( StringTable.Get( 1491396393 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 2*step ) );
					sw.WriteLine( StringTable.Get( 1491396538 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, step ) );
					sw.WriteLine( StringTable.Get( 1491396466 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Writes two groups of lines, each ending with the same pair of lines formatted with 50. The
	/// first group traces a 50-unit square after lines formatted with 6, (-10,-10), (0,0) and -2.
	/// The second uses 14, (10,0), and a four-value line built from half steps.
	/// </summary>
	void GenerateMeshProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 50;
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395738 ), 50 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395749 ) ) );
					sw.WriteLine( StringTable.Get( 1491395785 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395822 ), 6 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395644 ), -10, -10 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453768 ), 0, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453072 ), -2 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, step ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, step ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395738 ), 50 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395749 ) ) );
					sw.WriteLine( StringTable.Get( 1491395653 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395705 ), 14 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395644 ), 10, 0 ) );
					// step/2 is integer division, so 50 gives 25 here; an odd step would round
					// down.
					sw.WriteLine( string.Format( StringTable.Get( 1491453768 ), step/2, 0 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453072 ), -2 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491393375 ), step/2, 0, 0, step/2 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395738 ), 50 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491395749 ) ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Writes three lead-in lines, then the same four table lines after each of the five block
	/// lines, then a two-line trailer. Adding an entry to blocks adds one more five-line group.
	/// </summary>
	void GenerateTextProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( StringTable.Get( 1491396023 ) );
					sw.WriteLine( StringTable.Get( 1491462226 ) );
					sw.WriteLine( StringTable.Get( 1491389894 ) );

					int[] blocks = { 1491396538, 1491396526, 1491396562, 1491396083, 1491396071 };
					foreach( int block in blocks )
					{
						sw.WriteLine( StringTable.Get( block ) );
						sw.WriteLine( StringTable.Get( 1491396027 ) );
						sw.WriteLine( StringTable.Get( 1491396009 ) );
						sw.WriteLine( StringTable.Get( 1491396037 ) );
						sw.WriteLine( StringTable.Get( 1491389537 ) );
					}

					sw.WriteLine( StringTable.Get( 1491462208 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Visits (100,0), (100,100), (0,100) and (0,0), writing the same table line before each point,
	/// so the path returns to the origin after four moves.
	/// </summary>
	void GenerateCornerProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 100;
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( StringTable.Get( 1491396386 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396386 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, step ) );
					sw.WriteLine( StringTable.Get( 1491396386 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, step ) );
					sw.WriteLine( StringTable.Get( 1491396386 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Starts from a formatted (0,0) line, then repeats one table line before each corner of a
	/// 100-unit square, ending back at (0,0).
	/// </summary>
	void GenerateFrameProgram( object sender, EventArgs e )
	{
		using( MemoryStream stMemory = new MemoryStream() )
		{
			using( ConditionalCloseStream stProgram = new ConditionalCloseStream( stMemory ) )
			{
				int step = 100;
				stProgram.SetCloseBase( false );
				using( StreamWriter sw = new StreamWriter( stProgram ) )
				{
					sw.WriteLine( StringTable.Get( 1491422083 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453768 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396075 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, 0 ) );
					sw.WriteLine( StringTable.Get( 1491396075 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), step, step ) );
					sw.WriteLine( StringTable.Get( 1491396075 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, step ) );
					sw.WriteLine( StringTable.Get( 1491396075 ) );
					sw.WriteLine( string.Format( StringTable.Get( 1491453796 ), 0, 0 ) );
					sw.WriteLine( StringTable.Get( 1491422083 ) );

					sw.Close();
				}
				stProgram.Position = 0; this.OpenFile( StringTable.Get( 1491389841 ), stProgram, false, default( EncodingMode ) );
				stProgram.SetCloseBase( true );
				stProgram.Close();
			}
			stMemory.Close();
		}
	}

	/// <summary>
	/// Delegates entirely to GenerateRandomLayout with 10000 and two true flags; nothing else
	/// happens on this click.
	/// </summary>
	void SendHomeCommand( object sender, EventArgs e )
	{
		this.GenerateRandomLayout( 10000, true, true );
	}

	/// <summary>
	/// Saves six settings and forces a known pin layout for the detected device mode, then shows
	/// ten prompts, sending one command pair after each of the first nine. It restores the saved
	/// settings and finally sends an all-off state. Device modes other than MK1 and MK2 keep their
	/// current pin map for the whole test.
	/// </summary>
	void RunSpindleSelfTest( object sender, EventArgs e )
	{
		// Captured before any change, so the settings can be written back just before the closing
		// off command.
		int spindle_OutputPin_orig = AppSettings.GetSettings().Spindle_OutputPin;
		int spindle_DirectionOutputPin_orig = AppSettings.GetSettings().Spindle_DirectionOutputPin;
		int spindle_SpeedOutputPin_orig = AppSettings.GetSettings().Spindle_SpeedOutputPin;
		int coolantM7_OutputPin_orig = AppSettings.GetSettings().CoolantM7_OutputPin;
		int coolantM8_OutputPin_orig = AppSettings.GetSettings().CoolantM8_OutputPin;
		bool spindle_RCController_orig = AppSettings.GetSettings().Spindle_RCController;

		AppSettings.GetSettings().ReadOnlyInt = true;
		AppSettings.GetSettings().Spindle_RCController = false;

		//change IO map, to be test spindle safe.
		if( AppSettings.GetDeviceMode() == DeviceMode.MK1 )
		{
			AppSettings.GetSettings().Spindle_OutputPin = 1;
			AppSettings.GetSettings().Spindle_DirectionOutputPin = 0;
			AppSettings.GetSettings().Spindle_SpeedOutputPin = 0;
			AppSettings.GetSettings().CoolantM7_OutputPin = 2;
			AppSettings.GetSettings().CoolantM8_OutputPin = 3;
		}
		else if( AppSettings.GetDeviceMode() == DeviceMode.MK2 )
		{
			AppSettings.GetSettings().Spindle_OutputPin = 3;
			AppSettings.GetSettings().Spindle_DirectionOutputPin = 0;
			AppSettings.GetSettings().Spindle_SpeedOutputPin = 6;
			AppSettings.GetSettings().CoolantM7_OutputPin = 4;
			AppSettings.GetSettings().CoolantM8_OutputPin = 5;
		}

		// The rotate command carries the speed after ToDeviceSpeed converts it, and it is sent
		// before the axis command with the two switch states.
		Action<AxisMapper.RotationDirection, double, AxisMapper.SwitchState, AxisMapper.SwitchState> send =
			( direction, speed, first, second ) =>
			{
				AppContext.GetController().Send( new RotateCommand( true, direction, RotateCommand.ToDeviceSpeed( speed ) ) );
				AppContext.GetController().Send( new AxisCommand( true, first, second ) );
			};

		// Keeps each menu item and its toolbar button in step by copying the menu item's state. In
		// the calls below, three follows whether rotation is on, two the first switch and one the
		// second: for example (Off, Off, On) gives (false, false, true).
		Action<bool, bool, bool> check = ( three, two, one ) =>
			{
				this.ModeThreeMenuItem.Checked = three;
				this.ModeThreeButton.Checked = this.ModeThreeMenuItem.Checked;
				this.ModeTwoMenuItem.Checked = two;
				this.ModeTwoButton.Checked = this.ModeTwoMenuItem.Checked;
				this.ModeOneMenuItem.Checked = one;
				this.ModeOneButton.Checked = this.ModeOneMenuItem.Checked;
			};

		MessageDialog.Show( StringTable.Get( 1491395858 ) );
		send( AxisMapper.RotationDirection.Clockwise, 0.0, AxisMapper.SwitchState.On, AxisMapper.SwitchState.On );
		check( true, true, true );

		MessageDialog.Show( StringTable.Get( 1491395927 ) );
		send( AxisMapper.RotationDirection.Clockwise, 0.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( true, false, false );

		MessageDialog.Show( StringTable.Get( 1491395941 ) );
		send( AxisMapper.RotationDirection.Off, 0.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.On );
		check( false, false, true );

		MessageDialog.Show( StringTable.Get( 1491395249 ) );
		send( AxisMapper.RotationDirection.Off, 0.0, AxisMapper.SwitchState.On, AxisMapper.SwitchState.Off );
		check( false, true, false );

		MessageDialog.Show( StringTable.Get( 1491395277 ) );
		send( AxisMapper.RotationDirection.Off, 0.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( false, false, false );

		MessageDialog.Show( StringTable.Get( 1491395097 ) );
		// Before the speed steps, MK1 is remapped a second time so a speed pin (1) is assigned;
		// MK2 keeps the pins set at the start, which already include speed pin 6.
		if( AppSettings.GetDeviceMode() == DeviceMode.MK1 )
		{
			AppSettings.GetSettings().Spindle_OutputPin = 3;
			AppSettings.GetSettings().Spindle_DirectionOutputPin = 0;
			AppSettings.GetSettings().Spindle_SpeedOutputPin = 1;
			AppSettings.GetSettings().CoolantM7_OutputPin = 2;
			AppSettings.GetSettings().CoolantM8_OutputPin = 0;
		}
		// The speed steps keep the direction clockwise and both switches off, changing only the
		// speed: 100, then 50, then 0, then 100 again.
		send( AxisMapper.RotationDirection.Clockwise, 100.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( true, false, false );

		MessageDialog.Show( StringTable.Get( 1491395188 ) );
		send( AxisMapper.RotationDirection.Clockwise, 50.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( true, false, false );

		MessageDialog.Show( StringTable.Get( 1491395507 ) );
		send( AxisMapper.RotationDirection.Clockwise, 0.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( true, false, false );

		MessageDialog.Show( StringTable.Get( 1491395571 ) );
		send( AxisMapper.RotationDirection.Clockwise, 100.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( true, false, false );

		MessageDialog.Show( StringTable.Get( 1491395188 ) );

		//change back IO map for saving
		AppSettings.GetSettings().Spindle_OutputPin = spindle_OutputPin_orig;
		AppSettings.GetSettings().Spindle_DirectionOutputPin = spindle_DirectionOutputPin_orig;
		AppSettings.GetSettings().Spindle_SpeedOutputPin = spindle_SpeedOutputPin_orig;
		AppSettings.GetSettings().CoolantM7_OutputPin = coolantM7_OutputPin_orig;
		AppSettings.GetSettings().CoolantM8_OutputPin = coolantM8_OutputPin_orig;
		AppSettings.GetSettings().Spindle_RCController = spindle_RCController_orig;

		// Sent after the settings are restored, so this final all-off command goes out under the
		// saved pin map rather than the test map.
		send( AxisMapper.RotationDirection.Off, 0.0, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Off );
		check( false, false, false );
	}

	/// <summary>
	/// A model that is not manifold is only logged; slicing still goes ahead. Bounds are read
	/// before rotation so the minimum corner can be passed to RotateVertices, with ScaleX/ScaleY as
	/// the second argument. Size is computed before Slice runs.
	/// </summary>
	void RunProbeCycle( object sender, EventArgs e )
	{
		//clear gui
		AppContext.ClearDisplay();

		ModelSlicer slicer = StlReader.Load( StringTable.Get( 1491395379 ) );
		if( !slicer.IsManifold() )
		{
			AppContext.Log( StringTable.Get( 1491395417 ) );
		}

		Vector32 min, max;
		slicer.GetBounds( out min, out max );
		slicer.RotateVertices( slicer.Settings.RotationStep, slicer.Settings.ScaleX / slicer.Settings.ScaleY, min );
		slicer.GetSize();
		slicer.Slice();
	}

	void OnReservedButtonOneClick( object sender, EventArgs e )
	{
	}

	void OnReservedButtonTwoClick( object sender, EventArgs e )
	{
	}

	void OnReservedButtonThreeClick( object sender, EventArgs e )
	{
	}

	#endregion zatitin

	/// <summary>
	/// The comparison uses the single-argument EndsWith, so it is case-sensitive and uses the
	/// current culture. A null filename throws instead of returning false.
	/// </summary>
	static bool IsProgramFile( string filename )
	{
		return filename.EndsWith( StringTable.Get( 1491395434 ) );
	}

	/// <summary>
	/// Packs the height difference times 2048 plus the Left difference into one int. For heights 25
	/// and 50 and Lefts 0 and 100, the result is 2048*25+100 = 51300. The two parts can only be
	/// separated again by dividing by 2048 while the Left difference lies in 0..2047.
	/// </summary>
	static int CalculateStripOffset( ToolStrip first, ToolStrip second )
	{
		return 2048 * ( second.Height - first.Height ) + ( second.Left - first.Left );
	}

	/// <summary>
	/// Uses the same expression as CalculateStripOffset, so it gives the same value for the same
	/// pair of strips.
	/// </summary>
	static int CalculateStripOffsetBottom( ToolStrip first, ToolStrip second )
	{
		return 2048 * ( second.Height - first.Height ) + ( second.Left - first.Left );
	}

	/// <summary>
	/// Same formula again: the height difference scaled by 2048 plus the Left difference.
	/// </summary>
	static int CalculateStripOffsetRight( ToolStrip first, ToolStrip second )
	{
		return 2048 * ( second.Height - first.Height ) + ( second.Left - first.Left );
	}

	/// <summary>
	/// Same formula as the three methods above; swapping first and second negates the result.
	/// </summary>
	static int CalculateStripOffsetLeft( ToolStrip first, ToolStrip second )
	{
		return 2048 * ( second.Height - first.Height ) + ( second.Left - first.Left );
	}

	sealed partial class FileDropState
	{
		/// <summary>
		/// Text carried together with the form it belongs to.
		/// </summary>
		public string Message;
		/// <summary>
		/// Form the message is meant for.
		/// </summary>
		public MainForm Owner;
	}

	sealed class MarshalState
	{
		/// <summary>
		/// Form that receives the caption.
		/// </summary>
		public MainForm Owner;
		/// <summary>
		/// Caption text passed along with the owner.
		/// </summary>
		public string Caption;
	}

	/// <summary>
	/// Takes one message string and returns nothing.
	/// </summary>
	delegate void LogMessageHandler( string message );

	/// <summary>
	/// Matches the parameter list of the MessageBox.Show overload with owner, text, caption,
	/// buttons and icon, so that method can be assigned to it.
	/// </summary>
	public delegate DialogResult MessageBoxHandler(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
}
#endregion MainForm
