using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CncMachine;

public sealed partial class MainForm : Form
{
	// State of the window between handlers and timer ticks.
	private bool busy;
	private bool isBusy;
	private bool isBusy2;
	private bool deviceBusy;
	private bool isDetailed;
	private bool isFrozen;
	private bool hasWarnings;
	private bool redrawRequested;
	private bool redrawPending;
	private bool needsRedraw;
	private bool reloadPending;
	private bool runRequested;
	private bool stopRequested;
	private bool ShowSplash;
	private bool IsLayoutPending;
	private bool IsMaximizing;
	private bool IsResizing;
	private int tickCount;
	private int runStep;
	private int updateCount;
	private int progressCounter;
	private int segmentCount;
	private int elementCount;
	private int pathCount;
	private int skippedCount;
	private int clearStartIndex;
	private int historyIndex;
	private int MachineWidth;
	private int MachineHeight;
	private double scrollPosition;
	private double ScaleX;
	// Base step of the preview playback, in program length per timer tick (the speed handlers in
	// MainForm.FileAndView.cs start from it and scale ScaleX by 1.2).
	private double ScaleY = 1.0;
	private string currentFilePath;
	private string reloadPath;
	private string pendingRepeat;
	private string deviceText;
	// The exports write only for a board with a key: deviceText is derived from the board's serial
	// when its activation stamp matches this build's (RefreshMachineState), cleared on attach.
	private bool exportEnabled { get { return !string.IsNullOrEmpty(deviceText); } }
	private string profileHash;
	private byte[] fileHash;
	private byte[] deviceData;
	private byte[] profileKey;
	private Keys repeatKey;
	private EncodingMode loadResult;
	private Segment3 currentProgram;
	private VALUE jogDistanceOverride;
	private LayerMask runMode;
	private AxisMapper.AxisMotion savedPosition;
	private FileSystemWatcher fileWatcher;
	private Process editorProcess;
	private ListViewItem hoverItem;
	private ItemListForm dxfPanel;
	private CalibrationDialog calibrationDialog;
	private CncSettingsForm settingsDialog;
	private SecureRecordList loadedFiles;
	private readonly List<string> PendingNames = new List<string>();
	private readonly List<string> CompletedNames = new List<string>();
	private readonly List<AxisMapper.AxisMotion> Sessions = new List<AxisMapper.AxisMotion>();
	private readonly DateTime StartTime = DateTime.Now;

	// Previous-tick snapshots and flags of RefreshMachineState.
	private bool menuUpdatePending;
	private bool wasRunActive;
	private bool runStopped;
	private bool onStopScriptStartedRun;
	private bool pgi;
	private bool progressShown;
	private bool sensorModePending;
	private bool pex;
	private bool lastTransformEnabled;
	private bool hasChanges;
	private bool pauseDialogUpdatePending;
	private DateTime runEndFlashStart;
	private SensorMode pendingSensorMode;
	private AxisMapper.AxisMotion lastMachinePosition;
	private AxisMapper.AxisMotion lastAxisOffset;
	private AxisMapper.AxisMotion lastWorkOffset;
	private VALUE lastTestDepth;
	private uint lastChecksum;
	private ConfirmDialog pauseDialog;
}
