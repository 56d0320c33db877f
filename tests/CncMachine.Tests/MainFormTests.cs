using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static MainFormMachineTests;

/// <summary>
/// The main window driven the way its menus drive it: handlers called on the shown form. The
/// form is disposed, never closed (closing ends the process).
/// </summary>
[Collection("AppSettings")]
public class MainFormTests
{
    private const string Program = "G21\nG90\nG0 X0 Y0 Z5\nG1 Z-1 F100\nG1 X40 Y0 F300\nG2 X40 Y30 I0 J15\nG1 X0 Y30\nG1 X0 Y0\nG0 Z5\nM30\n";

    internal static string TempFile(string name, string text)
    {
        string path = Path.Combine(Path.GetTempPath(), "mainform-" + Guid.NewGuid().ToString("N") + "-" + name);
        File.WriteAllText(path, text);
        return path;
    }

    [DllImport("libX11")]
    private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

    // Xvfb runs no window manager, so no window becomes active by itself; Mono then takes the
    // window holding the input focus as the active form.
    private static void GiveInputFocus(Form form)
    {
        Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
        XSetInputFocus((IntPtr)x11.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), form.Handle, 2, IntPtr.Zero);
        Assert.Same(form, Form.ActiveForm);
    }

    internal static void Test(Action<MainForm> body)
    {
        MainForm form = new MainForm();
        // A message box left open would block the test: it is closed and the test fails.
        List<string> stuck = new List<string>();
        Timer closer = new Timer { Interval = 3000 };
        closer.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { stuck.Add(dialog.GetType().Name); dialog.Close(); }
        };
        // With the unregistered simulated board the window offers to program the board shortly
        // after start (ResetOutputsAndConfirm); that prompt is answered Cancel.
        Timer prompt = new Timer { Interval = 100 };
        prompt.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) { box.DialogResult = DialogResult.Cancel; }
        };
        try
        {
            prompt.Start();
            closer.Start();
            form.Show();
            Application.DoEvents();
            body(form);
            Assert.Empty(stuck);
        }
        finally { closer.Dispose(); prompt.Dispose(); form.Dispose(); }
    }

    // The window starts with its menus and tool strips, and the timer's refresh runs.
    [Fact]
    public void StartShowsMenusAndTheTimerRefreshRuns()
    {
        Test(form =>
        {
            Assert.True(form.MainMenuStrip.Items.Count > 5);
            Assert.True(Field<Timer>(form, "refreshTimer").Enabled);
            Call(form, "OnTimerTick", null, EventArgs.Empty);
            Call(form, "ToggleViewGrid", null, EventArgs.Empty);
        });
    }

    // The window opens where the settings kept it; building the form does not overwrite
    // them.
    [Fact]
    public void WindowOpensWhereTheSettingsKeptIt()
    {
        CncMachine.Setting settings = AppSettings.Current();
        settings.DisplayPosLeft = 60; settings.DisplayPosTop = 40; settings.DisplayPosWidth = 966; settings.DisplayPosHeight = 734;
        Test(form => Assert.Equal(new System.Drawing.Rectangle(60, 40, 966, 734), form.Bounds));
    }

    // A file named by another process through WM_COPYDATA is opened: lines listed, summary
    // filled, the path kept in the recent files.
    [Fact]
    public void CopyDataMessageOpensTheProgram()
    {
        string path = TempFile("part.nc", Program);
        IntPtr text = Marshal.StringToHGlobalUni(path);
        IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.CopyDataStruct)));
        try
        {
            Test(form =>
            {
                NativeMethods.CopyDataStruct copy = new NativeMethods.CopyDataStruct { lpData = text, cbData = (path.Length + 1) * 2 };
                Marshal.StructureToPtr(copy, data, false);
                Call(form, "WndProc", Message.Create(form.Handle, 74, IntPtr.Zero, data));
                Assert.Equal(10, Field<ListView>(form, "fileList").VirtualListSize);
                Assert.True(Field<ListView>(form, "summaryListView").Items.Count > 0);
                Assert.Equal(path, AppSettings.Current().RecentFiles[0]);
            });
        }
        finally { Marshal.FreeHGlobal(text); Marshal.FreeHGlobal(data); File.Delete(path); }
    }

    // A DXF drawing opens through the window's open path; an HP-GL plot that yields no
    // lines (StringTable stand-in) empties the list instead of throwing.
    [Fact]
    public void DrawingOpensAndAnEmptyImportEmptiesTheList()
    {
        string dxf = TempFile("part.dxf", "0\nSECTION\n2\nENTITIES\n0\n1491452850\n8\nCut\n10\n0\n20\n0\n30\n0\n11\n10\n21\n0\n31\n0\n0\n1491452757\n0\nEOF\n");
        string plt = TempFile("pen.plt", "IN;SP1;PU0,0;PD400,0,400,400;PU;SP0;");
        try
        {
            Test(form =>
            {
                Call(form, "OpenFile", dxf, null, false, EncodingMode.Default);
                Assert.True(Field<ListView>(form, "fileList").VirtualListSize > 0);
                Call(form, "OpenFile", plt, null, false, EncodingMode.Default);
                Assert.Equal(0, Field<ListView>(form, "fileList").VirtualListSize);
            });
        }
        finally { File.Delete(dxf); File.Delete(plt); }
    }

    // Centre moves the program's extents around zero; find-next on an empty program does
    // nothing; an edit in the external editor is loaded again on the timer's tick, measured as
    // File > Open of the same text measures it.
    [Fact]
    public void CentreFindAndEditorReload()
    {
        string path = TempFile("part.nc", Program);
        string editor = AppSettings.Current().GCodeEditor;
        // The "editor" adds a line to the file it is given and stays open a while.
        string editorScript = TempFile("editor.sh", "#!/bin/sh\nsleep 0.5\necho 'G1 X77 Y77' >> \"$1\"\nsleep 3\n");
        System.Diagnostics.Process.Start("chmod", "+x " + editorScript).WaitForExit();
        try
        {
            Test(form =>
            {
                Call(form, "OpenFile", path, null, false, EncodingMode.Default);
                Call(form, "OnCenterClick", null, EventArgs.Empty);
                Assert.Equal(-20.0, AppContext.GetPlan().GetMinFeedBound().GetX(AxisMapper.UNITS.Millimeters), 6);

                AppSettings.Current().GCodeEditor = editorScript;
                Call(form, "OpenGCodeInEditor", null, EventArgs.Empty);
                for (int i = 0; i < 30 && !Field<bool>(form, "reloadPending"); i++) { System.Threading.Thread.Sleep(100); Application.DoEvents(); }
                GiveInputFocus(form);
                Call(form, "RefreshMachineState");
                Assert.Equal(77.0, AppContext.GetPlan().GetMaxFeedBound().GetX(AxisMapper.UNITS.Millimeters), 6);
                double reloaded = AppContext.GetProgram().GetTotalDistance();
                Call(form, "OpenFile", Field<string>(form, "reloadPath"), null, false, EncodingMode.Default);
                Assert.Equal(AppContext.GetProgram().GetTotalDistance(), reloaded, 6);

                Call(form, "ResetDocument");
                Call(form, "OnFindNextClick", null, EventArgs.Empty);
                Assert.Equal(0, Field<ListView>(form, "fileList").VirtualListSize);
            });
        }
        finally { AppSettings.Current().GCodeEditor = editor; File.Delete(path); File.Delete(editorScript); }
    }

    // A typed command enters the history and the box is cleared; its run is refused by the
    // activation check (the simulated board has no stamp), behind which the line parses.
    [Fact]
    public void TypedCommandIsKeptAndRefusedByTheActivationCheck()
    {
        Test(form =>
        {
            TextBox box = Field<TextBox>(form, "searchBox");
            box.Text = "G1 X10 Y5 F100";
            Call(form, "HandleCommandKey", box, new KeyEventArgs(Keys.Return));
            Assert.Equal(string.Empty, box.Text);
            Assert.Equal("G1 X10 Y5 F100", Field<List<string>>(form, "CompletedNames").Last());
            object[] args = { "G1 X10 Y5 F100", null };
            Assert.False((bool)typeof(MainForm).GetMethod("LoadProgram", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args));
            MotionPlan plan = new MotionPlan();
            Assert.True(AppContext.Parser().Parse("G1 X10 Y5 F100", plan));
            Assert.True(plan.Count() > 0);
        });
    }

    // The export's OK writes the program as G-code; the spiral generator dialog's OK loads
    // its program; the toolpath editor's program opens without errors (zero coordinates written).
    [Fact]
    public void ExportWritesAndGeneratorsLoadTheirPrograms()
    {
        string path = TempFile("part.nc", Program);
        string output = path + ".out";
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                ((IButtonControl)dialog.AcceptButton ?? new Button()).PerformClick();
        };
        try
        {
            Test(form =>
            {
                Call(form, "OpenFile", path, null, false, EncodingMode.Default);
                using (StreamWriter writer = new StreamWriter(output))
                    Call(form, "WriteProgramOutput", writer, AppContext.Plan(), AppContext.Document(), true);
                Assert.Contains("X40", File.ReadAllText(output));

                ok.Start();
                Call(form, "ExportWithThirdExporter", null, EventArgs.Empty);
                Assert.True(Field<ListView>(form, "fileList").VirtualListSize > 10);
                Call(form, "ExportWithFirstExporter", null, EventArgs.Empty);
                Assert.True(AppContext.GetLines().Count > 10);
                Assert.Empty(AppContext.GetLoader().GetErrors());
            });
        }
        finally { ok.Dispose(); File.Delete(path); File.Delete(output); }
    }
}
