/*
 * Main-window behaviour for a CNC control program: theming, startup and shutdown, window-position
 * tracking, toolbar layout, and text commands arriving from the command line or from another
 * process through WM_COPYDATA. HandleLoad reads the view's size and renderer capabilities into
 * settings, then refreshes menus and machine state, restores the jog window and layout, and loads
 * the project. It then routes any command-line argument to OpenFile or ExecuteCommandLine and can
 * run a startup script as a motion program. ExecuteCommandLine dispatches on a text prefix to an
 * inline program stream, a program load once the device is idle, or a parsed axis/G/M word string
 * mapped to a named action. Nearly every method reads or writes the shared
 * AppSettings.GetCurrent() object, which the closing handler saves before terminating the process.
 */
using CncMachine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Derives the panel colours from the ColorMain setting, then builds a flat tool-strip renderer
	/// whose highlight is fixed orange and whose background shades are darkened copies of the form
	/// colour.
	/// </summary>
	private void ApplyTheme()
	{
		// ColorMain is a packed ARGB integer, so Color.FromArgb takes the alpha from its top byte
		// as well.
		Color themeColor = Color.FromArgb(AppSettings.GetCurrent().ColorMain);
		this.BackColor = themeColor;
		// The inner panels copy chromePanel's colours so that the whole frame reads as one
		// surface.
		this.chromePanel.BackColor = this.BackColor;
		this.chromePanel.SetFillColor(Color.Transparent);
		this.chromePanel.SetBorderColor(Color.Transparent);
		this.mainPanel.BackColor = this.chromePanel.BackColor;
		this.padPanelLeft.BackColor = this.chromePanel.BackColor;
		this.padPanelRight.BackColor = this.chromePanel.BackColor;
		this.mainPanel.SetFillColor(this.chromePanel.GetFillColor());
		this.padPanelLeft.SetFillColor(this.chromePanel.GetFillColor());
		this.padPanelRight.SetFillColor(this.chromePanel.GetFillColor());
		this.mainPanel.SetBorderColor(Color.Transparent);
		this.padPanelTop.SetBorderColor(Color.Transparent);
		this.padPanelLeft.SetBorderColor(Color.Transparent);
		this.padPanelRight.SetBorderColor(Color.Transparent);
		// chromePanel is the only panel given a 3-pixel inset; every other padding and margin here
		// is zeroed so the panels sit flush against each other.
		Padding padding = new Padding(3);
		this.chromePanel.Padding = padding;
		padding = new Padding(0);
		this.mainPanel.Padding = padding;
		padding = new Padding(0);
		this.padPanelTop.Padding = padding;
		padding = new Padding(0);
		this.padPanelLeft.Padding = padding;
		padding = new Padding(0);
		this.padPanelRight.Padding = padding;
		padding = new Padding(0);
		this.chromePanel.Margin = padding;
		padding = new Padding(0);
		this.mainPanel.Margin = padding;
		padding = new Padding(0);
		this.padPanelTop.Margin = padding;
		padding = new Padding(0);
		this.padPanelLeft.Margin = padding;
		padding = new Padding(0);
		this.padPanelRight.Margin = padding;
		// Transparent backgrounds let the form colour show through the viewport, the overlay and
		// each tool-strip region.
		this.viewport.BackColor = Color.Transparent;
		this.toolStripContainer.ContentPanel.BackColor = Color.Transparent;
		this.toolStripContainer.LeftToolStripPanel.BackColor = Color.Transparent;
		this.toolStripContainer.TopToolStripPanel.BackColor = Color.Transparent;
		this.toolStripContainer.RightToolStripPanel.BackColor = Color.Transparent;
		this.toolStripContainer.BottomToolStripPanel.BackColor = Color.Transparent;
		this.overlayPanel.BackColor = Color.Transparent;

		ColorScheme scheme = new ColorScheme();
		scheme.Highlight = Color.Orange;
		// BackgroundDarker uses factor 0.7 and BackgroundDark uses 0.85, so the two background
		// shades stay distinct from each other and from Background.
		scheme.HighlightDark = ColorUtil.Darken(scheme.Highlight, 0.9);
		scheme.Background = this.BackColor;
		scheme.BackgroundDark = ColorUtil.Darken(scheme.Background, 0.85);
		scheme.BackgroundDarker = ColorUtil.Darken(scheme.Background, 0.7);
		ToolStripFlatRenderer renderer = new ToolStripFlatRenderer(scheme);
		// ToolStripManager.Renderer is process-wide, so every tool strip that uses the manager
		// render mode picks up this scheme.
		ToolStripManager.Renderer = renderer;
	}

	/// <summary>
	/// Resets every item to auto-size. When i is true, it then gives every ToolStripButton twice
	/// the size of the first button found; for example, a first button measuring 23x22 makes all
	/// buttons 46x44. Items that are not buttons stay auto-sized, and when i is false only the
	/// reset runs.
	/// </summary>
	private void SetToolStripLargeIcons(ToolStrip g, bool i)
	{
		bool first = true;
		Size size = Size.Empty;
		foreach (ToolStripItem item in g.Items)
		{
			// The reset comes first so that a repeated call measures the natural button size
			// rather than a size that was already doubled.
			item.AutoSize = true;
		}
		if (i)
		{
			foreach (ToolStripItem item in g.Items)
			{
				ToolStripButton button = item as ToolStripButton;
				if (button != null)
				{
					if (first)
					{
						// The first button's size, as read after the reset, becomes the base for
						// every button, including the first.
						size = button.Size;
						first = false;
					}
					button.AutoSize = false;
					button.Size = new Size(2 * size.Width, 2 * size.Height);
				}
			}
		}
	}

	/// <summary>
	/// Startup sequence; several steps depend on earlier ones, and the DoEvents calls let queued
	/// window messages run between the stages.
	/// </summary>
	private void HandleLoad(object g, EventArgs i)
	{
		// The title is the app name, then an optional description wrapped in two table strings,
		// then a suffix when ReadOnlyInt is set.
		this.Text = AppContext.GetAppName() + (string.IsNullOrEmpty(AppSettings.GetCurrent().Description) ? string.Empty : StringTable.Get(1491421969) + AppSettings.GetCurrent().Description + StringTable.Get(1491421976)) + (AppSettings.GetCurrent().ReadOnlyInt ? StringTable.Get(1491350892) : string.Empty);
		this.ResizeColumnsToFit(null, EventArgs.Empty);
		Application.DoEvents();
		// Writes the view size straight into the MachineWidth and MachineHeight fields, which the
		// diagnostic string below reads.
		this.MachineView.GetSize(out this.MachineWidth, out this.MachineHeight);
		this.MachineView.Renderer.Initialize();
		Setting settings = AppSettings.GetCurrent();
		// Builds a diagnostic line from a WMI query, the view size, and the renderer's
		// hardware-acceleration and shader flags, and stores it in VersionOpenGL.
		string[] array = new string[]
		{
			StringTable.Get(1491350161),
			MachineKeyCodec.QueryWmiProperty(StringTable.Get(1491447340), StringTable.Get(1491404722)),
			StringTable.Get(1491350169),
			this.MachineWidth.ToString(),
			StringTable.Get(1491421952),
			this.MachineHeight.ToString(),
			StringTable.Get(1491447716),
			AppContext.GetMainForm().MachineView.Renderer.IsHardwareAccelerated().ToString(),
			StringTable.Get(1491447766),
			AppContext.GetMainForm().MachineView.Renderer.SupportsShaders().ToString(),
			StringTable.Get(1491421976)
		};
		settings.VersionOpenGL = string.Concat(array);
		this.RefreshView(true);
		this.UpdateMaterialMenu();
		this.UpdateToolMenus();
		this.RefreshMachineState();
		// The jog window is optional here. VisibleChanged is hooked before Visible is restored, so
		// restoring a visible window already runs the handler.
		if (this.jogWindow != null)
		{
			this.jogWindow.GetWindow().VisibleChanged += new EventHandler(this.JogWindowVisibleChanged);
			this.jogWindow.GetWindow().Visible = AppSettings.GetCurrent().DisplayWindowJogVisible;
			this.jogWindow.GetWindow().Left = AppSettings.GetCurrent().DisplayWindowJogX;
			this.jogWindow.GetWindow().Top = AppSettings.GetCurrent().DisplayWindowJogY;
			this.jogWindow.SetChangedHandler(new EventHandler(this.JogWindowChanged));
		}
		this.RestoreWindowLayout();
		Application.DoEvents();
		// This timestamp is compared with LastCheckUpdate a few lines below.
		AppSettings.GetCurrent().LastApplicatonStart = DateTime.Now;
		this.LoadStartupState();
		this.ReinitializeDevice();
		Application.DoEvents();
		// If the project load throws, loadedFiles is left null and a message is shown instead of
		// aborting startup.
		try
		{
			this.loadedFiles = this.LoadProject();
		}
		catch
		{
			this.loadedFiles = null;
			MessageDialog.Show(StringTable.Get(1491350153));
		}
		// profileKey is fetched only when not already set, but profileHash is recomputed from it
		// on every load.
		if (this.profileKey == null)
		{
			this.profileKey = MachineKeyCodec.GetLicenseKeyBytes();
		}
		this.profileHash = MachineKeyCodec.DecodeToText(this.profileKey);
		// The update check runs when more than 7 days have passed: a last check on day 1 plus 7
		// gives day 8, so a start on day 9 qualifies. It runs on a background thread, which does
		// not keep the process alive, and the boxed false is passed as its argument.
		if (AppSettings.GetCurrent().DoCheckUpdate && AppSettings.GetCurrent().LastCheckUpdate.AddDays(7.0) < AppSettings.GetCurrent().LastApplicatonStart)
		{
			Thread updateThread = new Thread(new ParameterizedThreadStart(this.CheckForUpdates));
			updateThread.IsBackground = true;
			updateThread.Start(false);
		}
		// On a runtime older than 2.0.50727.2000 the user is prompted; answering Yes
		// shell-launches a target from the string table, and any failure to launch is ignored.
		if (Environment.Version.CompareTo(new Version(2, 0, 50727, 2000)) < 0)
		{
			string message = ResourceText.LocalizeOrDefault(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491350191), StringTable.Get(1491350214));
			string detail = ResourceText.Localize(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491350023), StringTable.Get(1491350066), new object[]
			{
				StringTable.Get(1491350107)
			});
			if (MessageDialog.Show((IWin32Window)this, message + Environment.NewLine + detail, AppContext.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, true) == DialogResult.Yes)
			{
				try
				{
					Process process = new Process();
					process.StartInfo.FileName = StringTable.Get(1491350091);
					process.StartInfo.UseShellExecute = true;
					process.Start();
				}
				catch
				{
				}
			}
		}
		this.UpdateMenuState();
		this.viewMode.SetMode(ViewModeHost.ViewMode.View);
		this.navigationBar.SetExpanded(false);
		this.refreshTimer.Enabled = true;
		Application.DoEvents();
		this.Cursor = Cursors.Default;
		// args[0] is the executable, so only args[1] onward are considered. An existing file is
		// opened unless its extension matches a table string. Otherwise all arguments are joined
		// with a separator and treated as a command.
		string[] args = Environment.GetCommandLineArgs();
		if (args != null && args.Length > 1)
		{
			string path = args[1].Trim(new char[]
			{
				'"'
			});
			if (File.Exists(path))
			{
				if (!string.Equals(Path.GetExtension(path), StringTable.Get(1491448763), StringComparison.InvariantCultureIgnoreCase))
				{
					this.OpenFile(path, null, false, EncodingMode.Default);
				}
			}
			else
			{
				string commandLine = string.Empty;
				for (int index = 1; index < args.Length; index++)
				{
					commandLine = commandLine + args[index] + StringTable.Get(1491420728);
				}
				this.ExecuteCommandLine(commandLine.Trim());
			}
		}
		// The startup script runs only when enabled. If it yields any segments, they become a
		// recalculated MotionPlan run once in normal mode.
		if (AppSettings.GetCurrent().ScriptsGeneralOnAppStartEnabled)
		{
			try
			{
				using (ScriptRunner runner = new ScriptRunner())
				{
					try
					{
						runner.Load(AppSettings.GetCurrent().ScriptsGeneralOnAppStart);
						List<Segment3> segments = runner.Run(null, runner.GetState());
						if (segments.Count > 0)
						{
							MotionPlan plan = new MotionPlan(segments);
							plan.Recalculate();
							this.RunProgram(plan, MotionSequencer.RunMode.Normal, 1, 0, false, null, null);
						}
					}
					catch (ErrorDetailException ex)
					{
						// The message includes the exception's detail and title only when they are
						// non-null.
						MessageDialog.Show((IWin32Window)this, StringTable.Get(1491409926) + (ex.Detail == null ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + (ex.Title == null ? string.Empty : StringTable.Get(1491409967) + ex.Title), AppContext.GetAppName(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
					}
				}
			}
			catch
			{
				// Any other exception, including one from constructing or disposing the runner,
				// gets only the generic message.
				MessageDialog.Show((IWin32Window)this, StringTable.Get(1491409926), AppContext.GetAppName(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
			}
		}
	}

	/// <summary>
	/// Sets busy first, then updates the device and persists window state. Motor enable stays on
	/// only if both settings allow it and the device is not disconnected. The sleep-and-pump pairs
	/// give the device commands a few milliseconds to be processed before the device is prepared.
	/// </summary>
	private void HandleFormClosing(object g, FormClosingEventArgs i)
	{
		this.busy = true;
		AppContext.GetDevice().SetMotorEnable(AppSettings.GetCurrent().OutMotorEnable_Output && AppSettings.GetCurrent().OutMotorEnable_OnExit && !AppSettings.IsDisconnected(), true);
		AppContext.GetDevice().Execute(new ToggleCommand(true, false));
		Application.DoEvents();
		Thread.Sleep(5);
		Application.DoEvents();
		Thread.Sleep(5);
		Application.DoEvents();
		Thread.Sleep(5);
		this.PrepareDevice();
		// Bounds are stored only in the Normal state, so a maximized or minimized window keeps its
		// last restored bounds.
		AppSettings.GetCurrent().DisplayPosState = (int)this.WindowState;
		if (this.WindowState == FormWindowState.Normal)
		{
			Setting settings = AppSettings.GetCurrent();
			settings.DisplayPosLeft = this.Bounds.Left;
			AppSettings.GetCurrent().DisplayPosTop = this.Bounds.Top;
			AppSettings.GetCurrent().DisplayPosWidth = this.Bounds.Width;
			AppSettings.GetCurrent().DisplayPosHeight = this.Bounds.Height;
		}
		AppSettings.GetCurrent().DisplayOrientation = this.splitContainer.Orientation;
		AppSettings.GetCurrent().Save();
		this.DeleteTempFiles();
		Application.DoEvents();
		Thread.Sleep(5);
		Application.DoEvents();
		Thread.Sleep(5);
		Application.DoEvents();
		Thread.Sleep(5);
		// Ends with an explicit process termination using the Shutdown exit code after the
		// settings are saved and the temp files deleted.
		ProcessHost.Terminate(ProcessHost.ExitCode.Shutdown);
	}

	/// <summary>
	/// Runs the deferred layout once per drag or size gesture, then clears the three flags that
	/// mark a resize in progress.
	/// </summary>
	private void HandleResizeEnd(object g, EventArgs i)
	{
		this.UpdateLayout();
		this.IsResizing = false;
		this.IsMaximizing = false;
		this.IsLayoutPending = false;
	}

	/// <summary>
	/// Records the window state on every resize; bounds are written only when Normal, the same rule
	/// the closing handler uses.
	/// </summary>
	private void HandleResize(object g, EventArgs i)
	{
		AppSettings.GetCurrent().DisplayPosState = (int)this.WindowState;
		if (base.WindowState == FormWindowState.Normal)
		{
			Setting settings = AppSettings.GetCurrent();
			settings.DisplayPosLeft = base.Bounds.Left;
			AppSettings.GetCurrent().DisplayPosTop = base.Bounds.Top;
			AppSettings.GetCurrent().DisplayPosWidth = base.Bounds.Width;
			AppSettings.GetCurrent().DisplayPosHeight = base.Bounds.Height;
		}
	}

	/// <summary>
	/// Three prefix-selected branches; text matching none of them is ignored without any message.
	/// </summary>
	private void ExecuteCommandLine(string g)
	{
		if (g.StartsWith(StringTable.Get(1491350488)))
		{
			// Code page 1250 is single-byte, so byte offsets equal character offsets. The stream
			// skips the first 7 bytes and passes the rest to OpenFile under a fixed name.
			MemoryStream memoryStream = new MemoryStream(Encoding.GetEncoding(1250).GetBytes(g), 7, g.Length - 7);
			try
			{
				this.OpenFile(StringTable.Get(1491350475), memoryStream, false, EncodingMode.Default);
			}
			finally
			{
				if (memoryStream != null)
				{
					memoryStream.Dispose();
				}
			}
		}
		else if (g.StartsWith(StringTable.Get(1491350525)) && g.Length > 5)
		{
			// Drops the first 4 characters; the length check above guarantees at least two
			// characters remain before trimming.
			g = g.Substring(4).Trim();
			if (g.StartsWith(StringTable.Get(1491433960)))
			{
				this.SelectRecordFromInput(g);
			}
			else
			{
				// Polls the device up to 100 times with Wait(10) between checks. If it never
				// reports idle, the program is not loaded and nothing is reported.
				bool ready = false;
				for (int attempt = 0; attempt < 100; attempt++)
				{
					AppContext.GetDevice().Wait(10);
					if (AppContext.GetDevice().IsIdle())
					{
						ready = true;
						break;
					}
				}
				if (ready)
				{
					AppContext.GetDevice().Wait(10);
					MotionPlan plan;
					this.LoadProgram(g, out plan);
				}
			}
		}
		else if (g.StartsWith(StringTable.Get(1491350498)) && g.Length > 5)
		{
			// The command name is the text between the first underscore and the first space or CR,
			// uppercased, and the arguments are everything after that separator. For example,
			// "p_abc X1" gives command "ABC" and arguments "X1".
			string command = null;
			string arguments = null;
			g = g.Trim();
			int separator = g.IndexOfAny(new char[]
			{
				' ',
				'\r'
			});
			if (separator > 0)
			{
				arguments = g.Remove(0, separator + 1);
				int underscore = g.IndexOfAny(new char[]
				{
					'_'
				}, 0, separator);
				// An underscore at index 0 is not accepted, so command stays null and the text
				// falls through to the unknown-command message.
				if (underscore > 0)
				{
					command = g.Substring(underscore + 1, separator - underscore - 1).ToUpper();
				}
			}
			else
			{
				int underscore = g.IndexOfAny(new char[]
				{
					'_'
				}, 0, g.Length);
				if (underscore > 0)
				{
					command = g.Substring(underscore + 1, g.Length - underscore - 1).ToUpper();
				}
			}
			// Units start as the configured units and can be switched by G20 or G21 within the
			// arguments.
			AxisMapper.UNITS units = AppSettings.GetUnits();
			AxisMapper.AxisMotion motion = default(AxisMapper.AxisMotion);
			AxisMapper.AxisFlags axis = AxisMapper.AxisFlags.None;
			if (separator > 0)
			{
				bool isG = false;
				bool isM = false;
				string number = string.Empty;
				// Removes the same separator string that HandleLoad used to join arguments, so the
				// tokens arrive packed, as in "X10Y-2.5".
				arguments = arguments.Replace(StringTable.Get(1491420728), string.Empty).ToUpperInvariant();
				// Each letter flushes the number collected since the previous letter and applies
				// it to that previous letter's role, and the last character also flushes. Trace of
				// "X10Y-2.5": X sets the axis; '1' and '0' accumulate; Y flushes 10 to X; then
				// -2.5 accumulates and is flushed to Y at the end. Any other character, including
				// other letters, is appended to the number text.
				for (int j = 0; j < arguments.Length; j++)
				{
					char current = arguments[j];
					bool flush = false;
					AxisMapper.AxisFlags previousAxis = axis;
					bool wasG = isG;
					bool wasM = isM;
					switch (current)
					{
					case 'X':
						axis = AxisMapper.AxisFlags.X;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'Y':
						axis = AxisMapper.AxisFlags.Y;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'Z':
						axis = AxisMapper.AxisFlags.Z;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'A':
						axis = AxisMapper.AxisFlags.A;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'B':
						axis = AxisMapper.AxisFlags.B;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'C':
						axis = AxisMapper.AxisFlags.C;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'U':
						axis = AxisMapper.AxisFlags.U;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'V':
						axis = AxisMapper.AxisFlags.V;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'W':
						axis = AxisMapper.AxisFlags.W;
						flush = true;
						isG = false;
						isM = false;
						break;
					case 'G':
						axis = AxisMapper.AxisFlags.None;
						flush = true;
						isG = true;
						isM = false;
						break;
					case 'M':
						axis = AxisMapper.AxisFlags.None;
						flush = true;
						isG = false;
						isM = true;
						break;
					default:
						number += current;
						if (j == arguments.Length - 1)
						{
							flush = true;
						}
						break;
					}
					if (flush)
					{
						double value;
						// The invariant culture makes '.' the decimal point. The empty number
						// flushed by the first letter fails TryParse and is skipped.
						if (double.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
						{
							if (wasG)
							{
								// G values other than 20 and 21 are ignored, and M values are
								// parsed but discarded; "G21X5" switches to millimetres before X5
								// is read.
								if (value == 20.0)
								{
									units = AxisMapper.UNITS.Inches;
									motion = motion.WithUnits(units);
								}
								if (value == 21.0)
								{
									units = AxisMapper.UNITS.Millimeters;
									motion = motion.WithUnits(units);
								}
							}
							else if (!wasM && previousAxis != AxisMapper.AxisFlags.None)
							{
								// Each axis value is tagged with the units in effect when it is
								// flushed, so a unit word affects only the axis values that follow
								// it.
								motion.SetAxes(new VALUE(value, units), previousAxis);
							}
						}
						number = string.Empty;
					}
				}
			}
			// The first command moves the renderer to the parsed motion and redraws. The next
			// three reuse the existing click handlers, and anything else, including a null
			// command, shows a message containing the text.
			if (command == StringTable.Get(1491350295))
			{
				this.MachineView.Renderer.MoveTo(true, motion.WithUnits(units), -1);
				this.MachineView.Refresh();
			}
			else if (command == StringTable.Get(1491350301))
			{
				this.InsertMoveClick(null, EventArgs.Empty);
			}
			else if (command == StringTable.Get(1491350273))
			{
				this.ToggleDryRunClick(null, EventArgs.Empty);
			}
			else if (command == StringTable.Get(1491350326))
			{
				this.ToggleRunClick(null, EventArgs.Empty);
			}
			else
			{
				MessageDialog.Show(StringTable.Get(1491350330) + g);
			}
		}
	}

	/// <summary>
	/// 74 is WM_COPYDATA and 274 is WM_SYSCOMMAND. Masking WParam with 0xFFF0 isolates the system
	/// command, and SC_SCREENSAVE (0xF140) and SC_MONITORPOWER (0xF170) are swallowed by clearing
	/// HWnd and skipping base processing.
	/// </summary>
	protected override void WndProc(ref Message g)
	{
		int msg = g.Msg;
		if (msg != 74)
		{
			if (msg == 274)
			{
				if (((int)g.WParam & 65520) == 61760)
				{
					g.HWnd = IntPtr.Zero;
					return;
				}
				if (((int)g.WParam & 65520) == 61808)
				{
					g.HWnd = IntPtr.Zero;
					return;
				}
				base.WndProc(ref g);
				return;
			}
		}
		else
		{
			// lpData is read as a null-terminated UTF-16 string. A path to an existing file is
			// opened; any other text is run as a command.
			NativeMethods.CopyDataStruct data = (NativeMethods.CopyDataStruct)Marshal.PtrToStructure(g.LParam, typeof(NativeMethods.CopyDataStruct));
			string text = Marshal.PtrToStringUni(data.lpData).Trim();
			if (File.Exists(text))
			{
				this.OpenFile(text, null, false, EncodingMode.Default);
				return;
			}
			this.ExecuteCommandLine(text);
			return;
		}
		base.WndProc(ref g);
	}

	/// <summary>
	/// Sets the caption from any thread; when called off the UI thread, it marshals through a
	/// blocking Invoke.
	/// </summary>
	public void SetTitle(string g)
	{
		if (this.InvokeRequired)
		{
			base.Invoke(new MethodInvoker(delegate
			{
				this.Text = g;
			}));
			return;
		}
		this.Text = g;
	}

	/// <summary>
	/// Hides all three content panels and then shows and fills only the one for the mode; any other
	/// mode value leaves all three hidden. Layout is suspended throughout so the panels are laid
	/// out once when it resumes.
	/// </summary>
	private void ApplyViewMode(ViewModeHost.ViewMode g)
	{
		this.mainPanel.SuspendLayout();
		this.fillPanel.SuspendLayout();
		this.scriptPanel.SuspendLayout();
		this.helpPanel.SuspendLayout();
		this.fillPanel.Visible = false;
		this.scriptPanel.Visible = false;
		this.helpPanel.Visible = false;
		switch (g)
		{
		case ViewModeHost.ViewMode.View:
			this.mainPanel.Padding = new Padding(0, 0, 0, 0);
			this.fillPanel.Dock = DockStyle.Fill;
			this.fillPanel.Visible = true;
			break;
		case ViewModeHost.ViewMode.Script:
			// Script mode first fills the info area with localized text and a zero offset.
			this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMapper.AxisMotion.ZeroOffset, 0.0);
			this.mainPanel.Padding = new Padding(0, 0, 0, 0);
			this.scriptPanel.Dock = DockStyle.Fill;
			this.scriptPanel.Visible = true;
			break;
		case ViewModeHost.ViewMode.Help:
			this.PopulateSummaryList();
			this.mainPanel.Padding = new Padding(0, 0, 0, 0);
			this.helpPanel.Dock = DockStyle.Fill;
			this.helpPanel.Visible = true;
			break;
		}
		this.fillPanel.ResumeLayout(true);
		this.scriptPanel.ResumeLayout(true);
		this.helpPanel.ResumeLayout(true);
		this.mainPanel.ResumeLayout(true);
	}

	/// <summary>
	/// Hides the jog window, then lays out the tool strips with small icons forced and the
	/// location-change handler run once.
	/// </summary>
	private void HandleStartupDelayed(object g, EventArgs i)
	{
		this.HideJogWindow();
		this.LayoutToolStrips(true, true);
	}

	/// <summary>
	/// Flips the stored size flag and applies it to all six tool strips, keeping the menu check
	/// mark in step.
	/// </summary>
	private void ToggleToolbarSize(object g, EventArgs i)
	{
		AppSettings.GetCurrent().DisplayToolbarLarge = !AppSettings.GetCurrent().DisplayToolbarLarge;
		this.toolbarLargeMenuItem.Checked = AppSettings.GetCurrent().DisplayToolbarLarge;
		this.SetToolStripLargeIcons(this.topToolBarFirst, AppSettings.GetCurrent().DisplayToolbarLarge);
		this.SetToolStripLargeIcons(this.topToolBarSecond, AppSettings.GetCurrent().DisplayToolbarLarge);
		this.SetToolStripLargeIcons(this.topToolBarThird, AppSettings.GetCurrent().DisplayToolbarLarge);
		this.SetToolStripLargeIcons(this.leftToolBarSecond, AppSettings.GetCurrent().DisplayToolbarLarge);
		this.SetToolStripLargeIcons(this.leftToolBarFirst, AppSettings.GetCurrent().DisplayToolbarLarge);
		this.SetToolStripLargeIcons(this.leftToolBarThird, AppSettings.GetCurrent().DisplayToolbarLarge);
	}

	/// <summary>
	/// Hides the jog window at (100, 100) and saves that state, so the next launch also starts with
	/// it hidden there.
	/// </summary>
	private void HideJogWindow()
	{
		this.jogWindow.GetWindow().Visible = false;
		this.jogWindow.GetWindow().Left = 100;
		this.jogWindow.GetWindow().Top = 100;
		this.jogWindowMenuItem.Checked = this.jogWindow.GetWindow().Visible;
		AppSettings.GetCurrent().DisplayWindowJogVisible = this.jogWindow.GetWindow().Visible;
		AppSettings.GetCurrent().DisplayWindowJogX = this.jogWindow.GetWindow().Left;
		AppSettings.GetCurrent().DisplayWindowJogY = this.jogWindow.GetWindow().Top;
	}

	/// <summary>
	/// When g is true, large icons are turned off first; when i is true, the location handler runs
	/// once at the end. The LocationChanged handlers are detached while strips are moved, so each
	/// move does not fire them, and reattached afterwards.
	/// </summary>
	private void LayoutToolStrips(bool g, bool i)
	{
		this.topToolBarFirst.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		this.topToolBarSecond.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		this.topToolBarThird.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarSecond.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarFirst.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarThird.LocationChanged -= new EventHandler(this.OnToolStripLocationChanged);
		if (g)
		{
			AppSettings.GetCurrent().DisplayToolbarLarge = false;
			this.toolbarLargeMenuItem.Checked = AppSettings.GetCurrent().DisplayToolbarLarge;
			this.SetToolStripLargeIcons(this.topToolBarFirst, AppSettings.GetCurrent().DisplayToolbarLarge);
			this.SetToolStripLargeIcons(this.topToolBarSecond, AppSettings.GetCurrent().DisplayToolbarLarge);
			this.SetToolStripLargeIcons(this.topToolBarThird, AppSettings.GetCurrent().DisplayToolbarLarge);
			this.SetToolStripLargeIcons(this.leftToolBarSecond, AppSettings.GetCurrent().DisplayToolbarLarge);
			this.SetToolStripLargeIcons(this.leftToolBarFirst, AppSettings.GetCurrent().DisplayToolbarLarge);
			this.SetToolStripLargeIcons(this.leftToolBarThird, AppSettings.GetCurrent().DisplayToolbarLarge);
		}
		// Top strips are removed, placed left to right from x=3, and re-added. A strip wraps to a
		// new row when it would pass the panel width; for example, in a 500-wide panel a 300-wide
		// first strip puts x at 303, and a 250-wide second strip (303+250=553) wraps to (3, first
		// height).
		this.toolStripContainer.TopToolStripPanel.Controls.Remove(this.topToolBarFirst);
		this.toolStripContainer.TopToolStripPanel.Controls.Remove(this.topToolBarSecond);
		this.toolStripContainer.TopToolStripPanel.Controls.Remove(this.topToolBarThird);
		int left = 3;
		int top = 0;
		this.topToolBarFirst.Location = new Point(left, top);
		left = this.topToolBarFirst.Left + this.topToolBarFirst.Width;
		if (left + this.topToolBarSecond.Width > this.toolStripContainer.TopToolStripPanel.Width)
		{
			left = 3;
			top += this.topToolBarFirst.Height;
		}
		this.topToolBarSecond.Location = new Point(left, top);
		left = this.topToolBarSecond.Left + this.topToolBarSecond.Width;
		if (left + this.topToolBarThird.Width > this.toolStripContainer.TopToolStripPanel.Width)
		{
			left = 3;
			top += this.topToolBarSecond.Height;
		}
		this.topToolBarThird.Location = new Point(left, top);
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarFirst);
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarSecond);
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarThird);
		// Left strips are stacked downward from y=3 and wrap into a new column when the panel
		// height would be exceeded. Each wrap moves right by leftToolBarSecond's width.
		this.toolStripContainer.LeftToolStripPanel.Controls.Remove(this.leftToolBarFirst);
		this.toolStripContainer.LeftToolStripPanel.Controls.Remove(this.leftToolBarSecond);
		this.toolStripContainer.LeftToolStripPanel.Controls.Remove(this.leftToolBarThird);
		left = 0;
		top = 3;
		this.leftToolBarFirst.Location = new Point(left, top);
		top = this.leftToolBarFirst.Top + this.leftToolBarFirst.Height;
		if (top + this.leftToolBarSecond.Height > this.toolStripContainer.LeftToolStripPanel.Height)
		{
			left += this.leftToolBarSecond.Width;
			top = 3;
		}
		this.leftToolBarSecond.Location = new Point(left, top);
		top = this.leftToolBarSecond.Top + this.leftToolBarSecond.Height;
		if (top + this.leftToolBarThird.Height > this.toolStripContainer.LeftToolStripPanel.Height)
		{
			left += this.leftToolBarSecond.Width;
			top = 3;
		}
		this.leftToolBarThird.Location = new Point(left, top);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarFirst);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarSecond);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarThird);
		if (i)
		{
			this.OnToolStripLocationChanged(null, EventArgs.Empty);
		}
		this.topToolBarFirst.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
		this.topToolBarSecond.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
		this.topToolBarThird.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarSecond.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarFirst.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
		this.leftToolBarThird.LocationChanged += new EventHandler(this.OnToolStripLocationChanged);
	}
}
