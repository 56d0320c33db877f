/*
 * Keeps a diagnostic log in a StringBuilder and shows it in a tool window's text box.
 * AppendMessage numbers each line and routes it to the UI thread. The text box is refreshed from
 * the buffer only while the window is visible. The first ShowLog prepends an environment summary,
 * and each ShowLog appends a settings snapshot. A user close hides the window, so the buffer
 * survives between showings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO;

public sealed class LogForm : Form
{
	/// <summary>
	/// Incremented atomically for each message and printed as a four-digit prefix such as 0007.
	/// </summary>
	private int messageCount = 0;

	/// <summary>
	/// Sending WM_VSCROLL with SB_BOTTOM scrolls the text box to its last line after each refresh.
	/// </summary>
	private const int WM_VSCROLL = 0x115;
	private const int SB_BOTTOM = 7;

	[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
	private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	public LogForm()
	{
		InitializeComponent();

		if (AppContext.IsLocalizationEnabled())
		{
			FormBinder theme = new FormBinder();
			theme.SetSource(AppContext.GetFormBinderSource());
			theme.Apply(this);
		}
	}

	public void ShowLog(Form owner)
	{
		// _Clear starts true, so Init runs on the first showing only. After Reset, later showings
		// skip the header.
		if (_Clear)
		{
			Init();
		}
		Option();

		// The buffer is copied in only when the window becomes visible; while it is visible, Out
		// keeps the text box current.
		if (!Visible)
		{
			LogTextBox.Text = aniStr.ToString();
			Show(owner);
		}
		_Clear = false;
	}

	public void ShowFor(Form owner) { ShowLog(owner); }

	void ShowDiagnosticForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Only user closes are cancelled; other close reasons let the form close.
		if (e.CloseReason == CloseReason.UserClosing)
		{
			Hide();
			e.Cancel = true;
		}
	}

	public void AppendMessage(string str)
	{
		Interlocked.Increment(ref messageCount);

		// Out touches the text box, so calls from other threads go through Invoke, which waits for
		// the UI thread.
		if (InvokeRequired)
		{
			Invoke(new LineAppender(Out), (messageCount.ToString("D4") + ": " + str));
		}
		else
		{
			Out(messageCount.ToString("D4") + ": " + str);
		}
	}

	public void Reset()
	{
		_Clear = false;

		// Empties the buffer but leaves the text box as it is.
		aniStr.Length = 0;
	}

	private void Out(string str)
	{
		aniStr.AppendLine(str);

		if (Visible)
		{
			LogTextBox.Text = aniStr.ToString();
			SendMessage(LogTextBox.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
		}
	}

	private void Clear(object sender, EventArgs e)
	{
		// Bound to double-clicking the form; empties both the buffer and the box.
		aniStr.Remove(0, aniStr.Length);
		LogTextBox.Clear();
	}

	private void Init()
	{
		string str = String.Empty;

		str += "Environment: " + Environment.Version.ToString() + Environment.NewLine;
		str += "APP: " + MathHelpers.GetAssemblyVersion(this.GetType()) + Environment.NewLine;

		DateTime dt = AppSettings.xvc();
		str += "Time: " + dt.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;

		str += "USB: ";
		// USB details are added only when xvc returns a time after DateTime.MinValue.
		if (AppSettings.xvc() > DateTime.MinValue)
		{
			str += " " + AppSettings.xve().ToString() + " " + AppSettings.GetControlType().ToString().ToUpper();
		}
		str += Environment.NewLine;

		str += "Main File: " + MachineKeyCodec.QueryWmiProperty(Appz.FIZX, Appz.SlashP) + Environment.NewLine;
		str += "Config: " + MachineKeyCodec.QueryWmiProperty(Appz.FIZX, Appz.FIZY) + Environment.NewLine;
		str += "Image: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.Image1) + Environment.NewLine;
		str += "UI File: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.SlashS) + Environment.NewLine;

		str += "nNodes: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.DataPath) + Environment.NewLine;
		str += "nKeyList: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.ExPath) + Environment.NewLine;
		str += "nMachine: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.MachinePath) + Environment.NewLine;

		str += "nCONSTRUCTION: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.ToolPath) + Environment.NewLine;
		str += "nCONSTRUCTIONHelp: " + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.PlugPath) + " (" + MachineKeyCodec.QueryWmiProperty(Appz.SlashOption, Appz.PlugHelpPath) + ")" + Environment.NewLine;

		str += "nBuildVer: " + AppContext.GetMainForm().ViewWidth.ToString() + " nControlVer: " + AppContext.GetMainForm().ViewHeight.ToString();

		if (AppContext.GetMainForm().ViewControl.Renderer != null)
		{
			str += " (nEditVer: " + AppContext.GetMainForm().ViewControl.Renderer.GetGlVersion().ToString() + " nControlData: " + AppContext.GetMainForm().ViewControl.Renderer.IsVboSupported().ToString() + ")";
		}

		str += Environment.NewLine;

		// Inserted at the start so the header comes before lines already logged.
		aniStr.Insert(0, str);
	}

	private void Option()
	{
		// X is the difference of two readings. For example, 1200 and 200 give X:1200 A:1200 if GetBufferFree
		// returns 0, or X:1000 when it returns 200.
		int x = AppSettings.GetBufferSize() - AppSettings.GetBufferFree();
		int y = AppSettings.GetBufferSize();
		int z = AppSettings.GetRunCount();
		string str = "Position: X:" + x.ToString() + " A:" + y.ToString() + " B:" + z.ToString();

		str += " Rot: X:" + AppSettings.GetRotationX().ToString() + " A:" + AppSettings.GetRotationA().ToString();

		uint w1 = AppSettings.GetDelayTicks();
		str += " C:" + String.Format(CultureInfo.InvariantCulture, "{0:0.000}", AppSettings.GetCycleTime()) + " D:" + w1.ToString();
		CncMachine.VALUE value = AppSettings.GetAxisSpeed();
		str += " Z-Speed: " + String.Format(CultureInfo.InvariantCulture, "{0:0.000}", value.ToVALUE(AppSettings.GetDisplayUnits()).Number);

		str += " Sp.H:" + AppSettings.GetSpindleHigh().ToString() + " P:" + AppSettings.GetSpindleLow().ToString();
		str += " Cmp:" + AppSettings.GetChecksum().ToString("X8") + (AppSettings.GetChecksumFlag() ? " *" : String.Empty);
		str += " SP-Cmp:" + AppSettings.GetSpindleChecksum().ToString("X8") + (AppSettings.GetSpindleChecksumFlag() ? " *" : String.Empty);
		str += " BS:" + AppSettings.GetAuxMask().ToString("X4");

		str += " Time:" + AppSettings.xvc().ToString("u") + " " + AppSettings.GetDeviceMode().ToString();

		str += " CPU:" + AppSettings.GetCpuLoad().ToString() + "(" + AppSettings.GetCpuLoadPeak().ToString();
		str += " ZW:" + AppSettings.GetMachinePosition().ToString();

		AppendMessage(str);
	}

	/// <summary>
	/// Bound to double-clicking the text box, so each double-click logs a fresh snapshot line.
	/// </summary>
	private void ShowStatus(object sender, EventArgs e)
	{
		Option();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Designer

	private void InitializeComponent()
	{
		this.LogTextBox = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		// 
		// LogTextBox
		// 
		this.LogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.LogTextBox.Font = new System.Drawing.Font("MS Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.LogTextBox.Location = new System.Drawing.Point(12, 12);
		this.LogTextBox.Multiline = true;
		this.LogTextBox.Name = "LogTextBox";
		this.LogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.LogTextBox.Size = new System.Drawing.Size(570, 503);
		this.LogTextBox.TabIndex = 0;
		this.LogTextBox.WordWrap = false;
		this.LogTextBox.DoubleClick += new System.EventHandler(this.ShowStatus);
		// 
		// LogForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(594, 527);
		this.Controls.Add(this.LogTextBox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "LogForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Diagnostic";
		this.TopMost = true;
		this.DoubleClick += new System.EventHandler(this.Clear);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowDiagnosticForm_FormClosing);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private System.ComponentModel.IContainer components = null;
	public TextBox LogTextBox;
	private bool _Clear = true;
	private StringBuilder aniStr = new StringBuilder();

	/// <summary>
	/// The Invoke path uses this delegate to reach Out on the UI thread.
	/// </summary>
	public delegate void LineAppender(string line);
}
