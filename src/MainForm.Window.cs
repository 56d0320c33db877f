using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using CncMachine;

public sealed partial class MainForm : Form
{
	private readonly Drive drive = Drive.GetInstance();
	private SpeedProvider speedProvider;
	private JogWindow jogWindow;
	private readonly JogInput jogInput = new JogInput();
	private VersionSuffix pgz;

	/// <summary>
	/// A program is loaded while the line list holds lines; it is valid unless loading failed.
	/// </summary>
	private bool programLoaded
	{
		get { return AppContext.GetLines() != null && AppContext.GetLines().Count > 0; }
	}

	private bool hasProgram { get { return programLoaded; } }

	private bool isProgramValid
	{
		get { return this.loadResult != EncodingMode.Error; }
	}

	/// <summary>
	/// Feed of the test-program generators that mill (MainForm.TestCurves), in mm/min.
	/// </summary>
	private static readonly VALUE hssfeed = new VALUE(600.0, AxisMapper.UNITS.Millimeters);

	public MainForm()
	{
		this.InitializeComponent();
		this.speedProvider = new SpeedProvider(this.spindleSpeedBar);
		this.settingsDialog = new CncSettingsForm();
		AllowTransparentBackColor(this.toolStripContainer.TopToolStripPanel);
		AllowTransparentBackColor(this.toolStripContainer.LeftToolStripPanel);
		AllowTransparentBackColor(this.toolStripContainer.RightToolStripPanel);
		AllowTransparentBackColor(this.toolStripContainer.BottomToolStripPanel);
		this.jogWindow = new JogWindow();
		this.secondaryPanel = this.jogWindow.GetPad();
		SetUpJogPad(this.viewPanel);
		SetUpJogPad(this.secondaryPanel);
		// The pad, the jog keys and the joysticks jog only while the window's rule allows jogging
		// (jogMenuItem.Enabled), as each motion item's handler tests its own item.
		this.viewPanel.AddZoneHandler(this.OnJogZoneChanged);
		this.secondaryPanel.AddZoneHandler(this.OnJogZoneChanged);
		this.KeyPreview = true;
		this.KeyDown += delegate(object sender, KeyEventArgs e) { if (this.jogMenuItem.Enabled && this.jogInput.HandleKey(e.KeyData, true)) e.Handled = true; };
		this.KeyUp += delegate(object sender, KeyEventArgs e) { if (this.jogMenuItem.Enabled && this.jogInput.HandleKey(e.KeyData, false)) e.Handled = true; };
		this.refreshTimer.Tick += delegate(object sender, EventArgs e) { if (this.jogMenuItem.Enabled) this.jogInput.PollJoysticks(); };
		this.MachineView.Renderer.PathSelected += new SelectionHandler(this.SelectSegmentAt);
		AppContext.GetEventHub().AddMessageHandler(this.OnDeviceMessage);
		AppContext.SetMainForm(this);
	}

	private void OnJogZoneChanged(object sender, ViewChangedEventArgs e)
	{
		if (this.jogMenuItem.Enabled)
		{
			this.jogInput.OnZoneChanged(sender, e);
		}
	}

	private void OpenFileClick(object sender, EventArgs e)
	{
		if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOpen)))
		{
			this.openFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOpen);
		}
		if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			this.OpenFile(this.openFileDialog.FileName, null, false, EncodingMode.Default);
		}
	}

	private void OpenRecentFile(object sender, EventArgs e)
	{
		string path = ((ToolStripItem)sender).Tag as string;
		if (path != null)
		{
			this.OpenFile(path, null, false, EncodingMode.Default);
		}
	}

	/// <summary>
	/// Looks for the board again: the connection is closed and opened anew.
	/// </summary>
	private void RunSetup()
	{
		AppContext.GetConnection().Close();
		AppContext.GetConnection().Reopen();
	}

	private bool IsDeviceConnected()
	{
		return AppContext.GetDevice().IsConnected();
	}

	/// <summary>
	/// Reads the board's state into the window; with reinitialize the board is set up again first.
	/// </summary>
	private void UpdateDeviceState(bool reinitialize)
	{
		if (reinitialize)
		{
			this.ReinitializeDevice();
		}
		this.RefreshMachineState();
	}


	/// <summary>
	/// The answer of the pause dialog: continue resumes the job, abort stops it, pause keeps it
	/// paused.
	/// </summary>
	private void OnPauseDialogClosing(object sender, FormClosingEventArgs e)
	{
		if (this.pauseDialog.IsDeclined())
		{
			AppContext.GetController().Resume();
		}
		else if (this.pauseDialog.IsAborted())
		{
			AppContext.GetController().Halt(false, false);
		}
	}

	/// <summary>
	/// Whether the machine has a tool sensor to probe with.
	/// </summary>
	private bool ykz()
	{
		return AppSettings.Current().ToolSensor_Enabled;
	}

	/// <summary>
	/// The installation is registered when the program's registry key holds the encrypted
	/// registration flag (ReadRegistryFlag). Unregistered, a program runs at most 25 moves.
	/// </summary>
	private bool IsRegistered()
	{
		return this.ReadRegistryFlag();
	}

	private bool IsTimingReliable() { return IsRegistered(); }

	private bool IsProgramEndReached() { return IsRegistered(); }

	/// <summary>
	/// Tells that the board carries no activation for this program.
	/// </summary>
	private void ShowLicenseNotice(string detail)
	{
		string message = "The controller is not activated for this program. Runs are limited to 25 moves.";
		if (!string.IsNullOrEmpty(detail))
		{
			message = message + Environment.NewLine + detail;
		}
		MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information, true);
	}

	private void ShowStopMessage(string text)
	{
		MessageDialog.Show(this, text ?? "The program stopped before its end.", AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information, true);
	}

	private void ShowMessage(string text)
	{
		MessageDialog.Show(this, text, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information, true);
	}

	/// <summary>
	/// The update check has no update source here: it only records when it ran.
	/// </summary>
	private void CheckForUpdates(object interactive)
	{
		AppSettings.Current().LastCheckUpdate = DateTime.Now;
	}

	/// <summary>
	/// Reads the machine records kept beside the program, if there are any.
	/// </summary>
	private SecureRecordList LoadProject()
	{
		SecureRecordList records = new SecureRecordList();
		string path = AppContext.GetAppDirectory() + AppContext.GetAppName() + StringTable.Get(1491352067);
		if (File.Exists(path))
		{
			using (ArchiveReader reader = new ArchiveReader(path, ArchiveReader.ArchiveMode.Read, null))
			{
				foreach (byte[] data in reader.ReadAll().Values)
				{
					SecureRecord record = SecureRecord.FromBytes(data);
					if (!record.IsNew && !records.ContainsRecord(record))
					{
						records.Add(record);
					}
				}
			}
		}
		return records;
	}

	/// <summary>
	/// Puts the window back where the settings saved it.
	/// </summary>
	private void RestoreWindowLayout()
	{
		Setting settings = AppSettings.Current();
		if (settings.DisplayPosWidth > 0 && settings.DisplayPosHeight > 0)
		{
			this.StartPosition = FormStartPosition.Manual;
			this.Bounds = new System.Drawing.Rectangle(settings.DisplayPosLeft, settings.DisplayPosTop, settings.DisplayPosWidth, settings.DisplayPosHeight);
		}
		if (settings.DisplayPosState == (int)FormWindowState.Maximized)
		{
			this.WindowState = FormWindowState.Maximized;
		}
		this.splitContainer.Orientation = settings.DisplayOrientation;
	}

	/// <summary>
	/// Fills the menus that come from the settings: recent files, materials and tools.
	/// </summary>
	private void LoadStartupState()
	{
		this.UpdateRecentFilesMenu();
		this.UpdateLanguageMenu();
		this.HandleSettingsChanged(null, EventArgs.Empty);
	}

	private void HandleSettingsChanged(object sender, EventArgs e)
	{
		this.UpdateMaterialMenu();
		this.UpdateToolMenus();
		this.UpdateMenuState();
	}

	/// <summary>
	/// One item for each language of the loaded language tables; with none loaded the item stays
	/// hidden, as there is nothing to choose.
	/// </summary>
	private void UpdateLanguageMenu()
	{
		this.languageMenuItem.DropDownItems.Clear();
		System.Collections.Generic.List<string> names = AppContext.Languages().GetDisplayNames();
		for (int index = 0; index < names.Count; index++)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(names[index]);
			item.Tag = index;
			item.Checked = index == AppSettings.Current().LanguageIdx;
			item.Click += new EventHandler(this.SelectLanguage);
			this.languageMenuItem.DropDownItems.Add(item);
		}
		this.languageMenuItem.Visible = names.Count > 0;
	}

	/// <summary>
	/// Opens the current program file again, so changes made to it outside are read.
	/// </summary>
	private void ReloadProgram(object sender, EventArgs e)
	{
		if (File.Exists(this.currentFilePath))
		{
			this.OpenFile(this.currentFilePath, null, false, EncodingMode.Default);
		}
	}

	/// <summary>
	/// Writes the listed program over its file; a program that has no file yet asks for one.
	/// </summary>
	private void SaveProgram(object sender, EventArgs e)
	{
		if (!File.Exists(this.currentFilePath))
		{
			this.SaveProgramAs(sender, e);
			return;
		}
		this.WriteProgramFile(this.currentFilePath);
	}

	/// <summary>
	/// Writes the listed program to a file the user picks, which then becomes the open program.
	/// </summary>
	private void SaveProgramAs(object sender, EventArgs e)
	{
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Filter = "G-code (*.nc;*.ngc;*.tap;*.gcode)|*.nc;*.ngc;*.tap;*.gcode|All files (*.*)|*.*";
			if (File.Exists(this.currentFilePath))
			{
				dialog.InitialDirectory = Path.GetDirectoryName(this.currentFilePath);
				dialog.FileName = Path.GetFileName(this.currentFilePath);
			}
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.WriteProgramFile(dialog.FileName);
			this.OpenFile(dialog.FileName, null, false, EncodingMode.Default);
		}
	}

	/// <summary>
	/// The program as the external editor and the export get it, every listed line kept.
	/// </summary>
	private void WriteProgramFile(string path)
	{
		using (StreamWriter writer = new StreamWriter(path, false))
		{
			this.WriteProgramOutput(writer, AppContext.GetProgram(), AppContext.GetLines(), true);
		}
	}

	private void ToggleJogWindow(object sender, EventArgs e)
	{
		this.jogWindow.GetWindow().Visible = !this.jogWindow.GetWindow().Visible;
	}

	private void JogWindowVisibleChanged(object sender, EventArgs e)
	{
		this.jogWindowMenuItem.Checked = this.jogWindow.GetWindow().Visible;
		AppSettings.Current().DisplayWindowJogVisible = this.jogWindow.GetWindow().Visible;
	}

	private void JogWindowChanged(object sender, EventArgs e)
	{
		AppSettings.Current().DisplayWindowJogX = this.jogWindow.GetWindow().Left;
		AppSettings.Current().DisplayWindowJogY = this.jogWindow.GetWindow().Top;
	}

	private void OnJogCheckedChanged(object sender, EventArgs e)
	{
		AppSettings.SetJogEnabled(this.jogCheckBox.Checked);
		this.toolPanel.GetJogPanel().SetEnabled(!AppSettings.IsJogEnabled());
	}

	/// <summary>
	/// The tool strips wrap anew for the window's new size.
	/// </summary>
	private void UpdateLayout()
	{
		this.LayoutToolStrips(false, false);
	}

	/// <summary>
	/// A strip moved by hand keeps its place until the next resize lays the strips out again.
	/// </summary>
	private void OnToolStripLocationChanged(object sender, EventArgs e)
	{
		this.IsLayoutPending = true;
	}

	private RegistryKey OpenRegistryKey()
	{
		return Registry.CurrentUser.OpenSubKey("Software\\" + AppContext.GetAppName());
	}

	/// <summary>
	/// One test move of the 1000-move program: 10 units along X and back at the given feed.
	/// </summary>
	private void WriteTestMove(StreamWriter writer, double feed)
	{
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X10 F{0:0.###}", feed));
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X0 F{0:0.###}", feed));
	}

	/// <summary>
	/// One facing pass over width by height in the given units: the unit word, then rows along X
	/// one unit apart, alternating direction, at Z 0.
	/// </summary>
	private void WriteFacingPass(StreamWriter writer, double width, double height, AxisMapper.UNITS units)
	{
		writer.WriteLine(units == AxisMapper.UNITS.INCH ? "G20" : "G21");
		writer.WriteLine("G0 X0 Y0 Z0");
		for (int row = 0; row <= (int)height; row++)
		{
			double x = row % 2 == 0 ? width : 0.0;
			writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 X{0:0.###} Y{1:0.###}", x, (double)row));
			if (row < (int)height)
			{
				writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G1 Y{0:0.###}", (double)(row + 1)));
			}
		}
	}

	sealed partial class FileDropState
	{
		/// <summary>
		/// Opens the dropped file in the owner window; a failure leaves the window as it was.
		/// </summary>
		public void OpenDroppedFile()
		{
			try
			{
				this.Owner.OpenFile(this.Message, null, false, EncodingMode.Default);
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// A suffix for the hardware version text (RefreshMachineState); none is set in this program.
	/// </summary>
	private sealed class VersionSuffix
	{
		public string gvo;
	}

	internal void SelectLine(int line)
	{
		this.SelectSegmentAt(line);
	}

	internal void ClearView()
	{
		this.MachineView.Renderer.Clear();
		this.MachineView.Refresh();
	}

	/// <summary>
	/// The jog pad's pictures in their plainest form: a cross of arrows for the first two axes
	/// and an up/down column for each further axis, one cell 60 pixels square.
	/// </summary>
	private static void SetUpJogPad(JoystickPad pad)
	{
		const int cell = 60;
		pad.SetCellSize(cell, cell);
		System.Drawing.Bitmap start = new System.Drawing.Bitmap(2 * cell, 2 * cell);
		using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(start))
		{
			g.Clear(System.Drawing.Color.Gainsboro);
			g.DrawLine(System.Drawing.Pens.DimGray, cell, 4, cell, 2 * cell - 4);
			g.DrawLine(System.Drawing.Pens.DimGray, 4, cell, 2 * cell - 4, cell);
			g.DrawString("X-", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, 6, cell + 4);
			g.DrawString("X+", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, 2 * cell - 24, cell + 4);
			g.DrawString("Y+", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, cell + 4, 6);
			g.DrawString("Y-", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, cell + 4, 2 * cell - 20);
		}
		System.Drawing.Bitmap middle = new System.Drawing.Bitmap(cell, 2 * cell);
		using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(middle))
		{
			g.Clear(System.Drawing.Color.Gainsboro);
			g.DrawLine(System.Drawing.Pens.DimGray, 4, cell, cell - 4, cell);
			g.DrawString("+", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, cell / 2 - 4, 6);
			g.DrawString("-", System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black, cell / 2 - 4, 2 * cell - 20);
		}
		pad.SetStartImage(start);
		pad.SetMiddleImage(middle);
	}

	// The view and its size as the diagnostics window reads them.
	internal MachineView ViewControl { get { return this.MachineView; } }
	internal int ViewWidth { get { return this.MachineWidth; } }
	internal int ViewHeight { get { return this.MachineHeight; } }

	/// <summary>
	/// The theme gives the tool-strip panels a transparent colour (ApplyTheme). .NET's panels allow
	/// that; Mono's lack the control style, so it is set on them here.
	/// </summary>
	private static void AllowTransparentBackColor(Control control)
	{
		System.Reflection.MethodInfo setStyle = typeof(Control).GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		setStyle.Invoke(control, new object[] { ControlStyles.SupportsTransparentBackColor, true });
	}
}
