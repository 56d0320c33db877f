using System;
using System.Linq;
using System.Windows.Forms;
using CncMachine;
using Xunit;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

/// <summary>
/// The program model and its code writer as the main window and the sequencer use them: axis
/// words, written code, the program's own codes, feed rates, new program, select all marked.
/// </summary>
[Collection("AppSettings")]
public class ProgramModelTests : IDisposable
{
    private const string Program = "G21\nG90\nG0 X0 Y0 Z5\nG1 Z-1 F100\nG1 X40 Y0 F300\nG2 X40 Y30 I0 J15\nG1 X0 Y30\nG1 X0 Y0\nG0 Z5\nM30\n";

    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    private static System.Collections.Generic.IEnumerable<Segment3> Moves()
    {
        return Enumerable.Range(0, AppContext.GetProgram().Count()).Select(AppContext.GetProgram().GetMove);
    }

    private static void Open(MainForm form, string text)
    {
        string path = MainFormTests.TempFile("part.nc", text);
        try { MainFormMachineTests.Call(form, "OpenFile", path, null, false, EncodingMode.Default); }
        finally { System.IO.File.Delete(path); }
    }

    // A move drives the axes written on its line: from (5, 5, -1), G0 X0 Y0 Z5 goes to X0 Y0
    // although the program's own X and Y were 0 already.
    [Fact]
    public void RunFromANonZeroPositionReachesTheWrittenCoordinates()
    {
        DeviceSequencerTests.ConnectAndOpen("G21 G90\nG0 X0 Y0 Z5\nG1 Z-1 F100\n");
        AppContext.GetController().SetPosition(new AxisMotion(5, 5, -1, 0, 0, 0, 0, 0, 0, UNITS.Millimeters), AxisMotion.ZeroOffset, false);
        AppContext.GetController().Refresh(0);
        Assert.Equal(5d, AppSettings.GetMachinePosition().GetY(), 3);
        AxisMotion end = DeviceSequencerTests.RunAndPoll(-10);
        Assert.Equal(0d, end.GetX(), 3);
        Assert.Equal(0d, end.GetY(), 3);
        Assert.Equal(-1d, end.GetZ(), 3);
    }

    // After Interpolate the arc is many straight moves of one line; copied and pasted back, the
    // program has the same moves and length.
    [Fact]
    public void CopiedInterpolatedProgramLoadsBackToTheSameMoves()
    {
        MainFormTests.Test(form =>
        {
            Open(form, Program);
            MainFormMachineTests.Call(form, "StartInterpolationClick", null, EventArgs.Empty);
            int moves = Moves().Count(s => s.HasMotion());
            double length = AppContext.GetProgram().GetTotalDistance();
            Assert.True(moves > 20);
            MainFormMachineTests.Call(form, "CopyProgramToClipboardClick", null, EventArgs.Empty);
            MainFormMachineTests.Call(form, "PasteProgramFromClipboardClick", null, EventArgs.Empty);
            Assert.Empty(AppContext.GetLoader().GetErrors());
            Assert.Equal(moves, Moves().Count(s => s.HasMotion()));
            Assert.Equal(length, AppContext.GetProgram().GetTotalDistance(), 6);
        });
    }

    // The codes the program writes itself load without errors: M447 of a Gerber import, M35 of
    // the Linear series, the Angles arc of 0 degrees, the Sine wave's G words with fractions.
    [Fact]
    public void GerberImportAndTestProgramsLoadWithoutErrors()
    {
        MainFormTests.Test(form =>
        {
            string gerber = MainFormTests.TempFile("board.gbr", "1491458133X0Y0D02*\n");
            try { MainFormMachineTests.Call(form, "OpenFile", gerber, null, false, EncodingMode.Default); }
            finally { System.IO.File.Delete(gerber); }
            Assert.Contains(AppContext.GetLines(), line => line.GetText() == "M447 P1000");
            Assert.Empty(AppContext.GetLoader().GetErrors());
            foreach (string generator in new[] { "ExportLinearSeries", "ExportAngleSpec", "ExportSineWave" })
            {
                MainFormMachineTests.Call(form, generator, null, EventArgs.Empty);
                Assert.Empty(AppContext.GetLoader().GetErrors());
            }
            Assert.Equal(360d, AppContext.GetProgram().GetMaximum().GetA(), 6);
        });
    }

    // Feed rates: the dialog's OK sets every feed to 300 and the job time follows at once.
    [Fact]
    public void FeedRatesUpdateTheJobTime()
    {
        MainFormTests.Test(form =>
        {
            Open(form, Program);
            double before = AppContext.GetProgram().GetTotalFeedTime();
            Timer ok = new Timer { Interval = 200 };
            ok.Tick += delegate
            {
                foreach (TwoNumberDialog dialog in Application.OpenForms.OfType<TwoNumberDialog>().ToList())
                {
                    ((NumericUpDown)typeof(TwoNumberDialog).GetField("nudValue", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).Value = 300;
                    ((IButtonControl)dialog.AcceptButton).PerformClick();
                }
            };
            try
            {
                ok.Start();
                MainFormMachineTests.Call(form, "ShowFeedRatesDialog", null, EventArgs.Empty);
            }
            finally { ok.Dispose(); }
            double feedLength = Moves().Where(s => s.IsFeed()).Sum(s => s.GetLinearMove().GetTravel().ToVALUE(UNITS.Millimeters).Number);
            Assert.NotEqual(before, AppContext.GetProgram().GetTotalFeedTime(), 6);
            Assert.Equal(feedLength / 300, AppContext.GetProgram().GetTotalFeedTime(), 6);
        });
    }

    // Edit > New program empties the list and the summary.
    [Fact]
    public void NewProgramEmptiesTheList()
    {
        MainFormTests.Test(form =>
        {
            Open(form, Program);
            int summary = MainFormMachineTests.Field<ListView>(form, "summaryListView").Items.Count;
            MainFormMachineTests.Call(form, "CreateWorkspace", null, EventArgs.Empty);
            Assert.Equal(0, MainFormMachineTests.Field<ListView>(form, "fileList").VirtualListSize);
            Assert.True(MainFormMachineTests.Field<ListView>(form, "summaryListView").Items.Count < summary);
        });
    }

    // Program > Select > All marked selects the marked lines (Mono refuses deselecting a row of
    // the virtual list that is not selected).
    [Fact]
    public void SelectAllMarkedSelectsTheMarkedLines()
    {
        MainFormTests.Test(form =>
        {
            Open(form, Program);
            AppContext.GetLines()[2].SetMarked(true);
            AppContext.GetLines()[4].SetMarked(true);
            MainFormMachineTests.Call(form, "OnSelectAllMarkedClick", null, EventArgs.Empty);
            Assert.Equal(new[] { 2, 4 }, MainFormMachineTests.Field<ListView>(form, "fileList").SelectedIndices.Cast<int>().OrderBy(i => i));
        });
    }

    // A line store longer than the list (a line added before the list is refreshed): the forward
    // searches and All marked stop at the last row instead of reading the row past it.
    [Fact]
    public void SearchesStopAtTheLastRowOfAShorterList()
    {
        MainFormTests.Test(form =>
        {
            Open(form, Program);
            AppContext.GetLines().Add(new LineEntry(AppContext.GetLines().Count + 1, StringTable.Get(1491456360)) { Marked = true, HasError = true });
            foreach (string handler in new[] { "OnFindNextClick", "OnFindNextTextClick", "OnSelectNextMarkedClick", "OnSelectAllMarkedClick" })
                MainFormMachineTests.Call(form, handler, null, EventArgs.Empty);
            Assert.Empty(MainFormMachineTests.Field<ListView>(form, "fileList").SelectedIndices);
        });
    }
}
