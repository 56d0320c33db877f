using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CncMachine;
using Xunit;

/// <summary>
/// Main-window menu items clicked the way a user clicks them (PerformClick on the shown form,
/// the simulated board attached).
/// </summary>
[Collection("AppSettings")]
public class MenuWiringTests : IDisposable
{
    private const string Program = "G21\nG90\nG0 X0 Y0 Z5\nG1 Z-1 F100\nG1 X40 Y0 F300\nG1 X40 Y30\nG1 X0 Y30\nG1 X0 Y0\nG0 Z5\nM30\n";

    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    private static void UpdateMenuState(MainForm form)
    {
        AppContext.GetController().Refresh(0);
        typeof(MainForm).GetMethod("UpdateMenuState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
    }

    // File > Save writes the edited program over its file; File > Reload reads the file again.
    [Fact]
    public void SaveWritesTheProgramAndReloadReadsTheFileAgain()
    {
        string path = Path.Combine(Path.GetTempPath(), "menu-" + Guid.NewGuid().ToString("N") + ".nc");
        File.WriteAllText(path, Program);
        try
        {
            MainFormMachineTests.Test((form, boxes) =>
            {
                form.OpenFile(path, null, false, EncodingMode.Default);
                Field<ToolStripMenuItem>(form, "CenterMenu").PerformClick();
                Field<ToolStripMenuItem>(form, "saveMenuItem").PerformClick();
                Assert.Contains("X-20", File.ReadAllText(path));

                File.AppendAllText(path, "G1 X77 Y77\n");
                Field<ToolStripMenuItem>(form, "reloadMenuItem").PerformClick();
                Assert.Equal(77.0, AppContext.GetPlan().GetMaxFeedBound().GetX(AxisMapper.UNITS.Millimeters), 6);
            });
        }
        finally { File.Delete(path); }
    }

    // File > Language lists the loaded language tables; picking one makes it the language.
    [Fact]
    public void LanguageItemPicksTheLanguage()
    {
        ResourceCatalog catalog = AppContext.Languages();
        string table = Path.Combine(Path.GetTempPath(), "menu-" + Guid.NewGuid().ToString("N") + ".1491444096");
        try
        {
            MainFormMachineTests.Test((form, boxes) =>
            {
                // Name, code and order keys and the table file extension are the stand-in's key numbers.
                File.WriteAllText(table, "1491444155=Two\n1491444140=de\n1491444185=2\n");
                catalog.LoadCultures(new MemoryStream(Encoding.UTF8.GetBytes("1491444155=One\n1491444140=en\n1491444185=1\n")), new List<string> { table });
                typeof(MainForm).GetMethod("UpdateLanguageMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                ToolStripMenuItem language = Field<ToolStripMenuItem>(form, "languageMenuItem");
                Assert.True(language.Available);
                ((ToolStripMenuItem)language.DropDownItems[1]).PerformClick();
                Assert.Equal("de", AppSettings.Current().Language);
                Assert.Equal(1, AppSettings.Current().LanguageIdx);
                Assert.True(((ToolStripMenuItem)language.DropDownItems[1]).Checked);
                Assert.False(((ToolStripMenuItem)language.DropDownItems[0]).Checked);
            });
        }
        finally { catalog.GetDisplayNames().Clear(); catalog.GetCodes().Clear(); File.Delete(table); }
    }

    // Items wired to the handlers of their tool-strip buttons: View > Show toggles, the jog
    // window shows and hides, Home > Park 1 moves the board, Set from position, Clear and the
    // X selection set the offset.
    [Fact]
    public void WiredItemsDoWhatTheirButtonsDo()
    {
        MainFormMachineTests.Test((form, boxes) =>
        {
            form.OpenFile("menu.nc", new MemoryStream(Encoding.ASCII.GetBytes(Program)), false, EncodingMode.Default);
            bool grid = AppSettings.Current().DisplayViewGrid;
            Field<ToolStripMenuItem>(form, "viewGridMenuItem").PerformClick();
            Assert.Equal(!grid, AppSettings.Current().DisplayViewGrid);

            Form jog = Field<JogWindow>(form, "jogWindow").GetWindow();
            Field<ToolStripMenuItem>(form, "jogWindowMenuItem").PerformClick();
            Assert.True(jog.Visible);
            Field<ToolStripMenuItem>(form, "jogWindowMenuItem").PerformClick();
            Assert.False(jog.Visible);

            AppSettings.Current().Axis1Park1 = new VALUE(12d, AxisMapper.UNITS.Millimeters);
            UpdateMenuState(form);
            Field<ToolStripMenuItem>(form, "parkMenuItem").PerformClick();
            AppContext.GetController().Refresh(0);
            Assert.Equal(12d, AppSettings.GetMachinePosition().GetX(AxisMapper.UNITS.Millimeters), 3);

            UpdateMenuState(form);
            Field<ToolStripMenuItem>(form, "menuSetOffset").PerformClick();
            Assert.Equal(12d, AppSettings.Current().AxisOffset.GetX(AxisMapper.UNITS.Millimeters), 3);

            // Clear and the per-axis selection leave the Axis offset box showing the offset they stored.
            Field<ToolStripMenuItem>(form, "menuClearOffset").PerformClick();
            Assert.False(Field<CheckBox>(form, "checkAxisOffset").Checked);
            Field<ToolStripMenuItem>(form, "menuSelectAxisMask1").PerformClick();
            Assert.True(Field<CheckBox>(form, "checkAxisOffset").Checked);
        });
    }
}
