using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Drawing2D;
using System.Management;
public sealed partial class MainForm : System.Windows.Forms.Form
{
	private void PopulateSummaryList()
	{
					this.summaryListView.Groups.Clear();
					this.summaryListView.Items.Clear();
			this.summaryListView.Groups.Add(new System.Windows.Forms.ListViewGroup(string.Empty, System.Windows.Forms.HorizontalAlignment.Left));
			ListViewItem listViewItem;
			
			if (AppContext.GetLines() == null || AppContext.GetLines().Count == 0)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Demo_File_No_", @"Demo File: - No -"));
				listViewItem.SubItems.Add(string.Empty);
				listViewItem.Group = this.summaryListView.Groups[0];
				return;
			}
		listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Demo_File_", @"Demo File:"));
			listViewItem.SubItems.Add(Path.GetFileNameWithoutExtension(AppContext.GetLoadedFile().GetFullPath()));
			listViewItem.Group = this.summaryListView.Groups[0];
			string unitsText = AppSettings.GetUnits().ToString();
			switch (AppSettings.GetUnits())
			{
				case AxisMapper.UNITS.Millimeters:
					unitsText = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"mm:_", @"mm: ");
					break;
				case AxisMapper.UNITS.Inches:
					unitsText = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"in:_", @"in:  ");
					break;
			}

			listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Area_Unit_", @"Area Unit:"));
			listViewItem.SubItems.Add(unitsText);
			listViewItem.Group = this.summaryListView.Groups[0];

			AxisMapper.AxisMotion minimum = AppContext.GetProgramStats().GetMinimum();
			AxisMapper.AxisMotion minimumInUnits = minimum.WithUnits(AppSettings.GetUnits());
			AxisMapper.AxisMotion maximum = AppContext.GetProgramStats().GetMaximum();
			AxisMapper.AxisMotion maximumInUnits = maximum.WithUnits(AppSettings.GetUnits());
			#region XmlFile_Position
			if (AppSettings.GetSettings().NumberOfAxes > 0)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 1)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 2)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 3)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 4)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 5)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 6)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 7)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 8)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}
			#endregion

			AxisMapper.AxisMotion workMinimum = AppContext.GetProgramStats().GetWorkMinimum();
			AxisMapper.AxisMotion workMinimumInUnits = workMinimum
				.WithUnits(AppSettings.GetUnits());
			AxisMapper.AxisMotion workMaximum = AppContext.GetProgramStats().GetWorkMaximum();
			AxisMapper.AxisMotion workMaximumInUnits = workMaximum.WithUnits(AppSettings.GetUnits());

			if (AppSettings.GetSettings().NumberOfAxes > 0)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 1)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 2)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 3)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 4)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 5)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 6)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 7)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 8)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Debug_File_More_then_X_Rows", @"Debug File: More then X Rows")).SubItems.Add(AppContext.GetProgramStats().GetTotalDistance().ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
			this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];


			TimeSpan jobTime = TimeSpan.FromMinutes(AppSettings.GetSettings().TimeCalcFactor * AppContext.GetProgramStats().GetJobMinutes());
			this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Job_Time", @"Job Time")).SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{0:00}:{1:00}:{2:00}", (int)jobTime.TotalHours, jobTime.Minutes, jobTime.Seconds));
			this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

			if (AppSettings.GetJobCounter().Number > 0D)
			{
				TimeSpan averageTime = TimeSpan.FromMinutes(AppSettings.GetSettings().TimeCalcFactor * (AppContext.GetProgramStats().GetTotalFeedTime() / AppSettings.GetJobCounter().Number + AppContext.GetProgramStats().GetTotalRapidTime() / AppSettings.GetJobCounter().Number));
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Job_Time", @"Job Time") + @"_-_Average:").SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{0:00}:{1:00}:{2:00}", (int)averageTime.TotalHours, averageTime.Minutes, averageTime.Seconds));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}
	}
}
