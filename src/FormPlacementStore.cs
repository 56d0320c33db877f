using System;
using System.Windows.Forms;
using CncMachine;

/// <summary>
/// Which parts of a window's placement are kept.
/// </summary>
[Flags]
public enum FormPlacement
{
	Location = 1,
	Size = 2
}

/// <summary>
/// Keeps the main window's placement in the settings, which are written at once.
/// </summary>
public sealed class FormPlacementStore
{
	public void SaveFormSettings(Form form, FormPlacement what)
	{
		if (form.WindowState != FormWindowState.Normal)
		{
			return;
		}
		Setting settings = AppSettings.Current();
		if ((what & FormPlacement.Location) != 0)
		{
			settings.DisplayPosLeft = form.Left;
			settings.DisplayPosTop = form.Top;
		}
		if ((what & FormPlacement.Size) != 0)
		{
			settings.DisplayPosWidth = form.Width;
			settings.DisplayPosHeight = form.Height;
		}
		settings.Save();
	}
}
