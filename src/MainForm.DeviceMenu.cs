/*
 * Handles the main form's device and file menu commands: exporting a point set, editing and
 * applying the coordinate transformation, toggling soft limits, and the firmware commands program,
 * read, erase and verify. It also opens the manual and links, runs setup, imports and saves
 * project records, and shows the info and report dialogs. Most handlers return at once when their
 * menu item is disabled. The firmware handlers share one sequence: queue a bootloader command,
 * close the connection, wait with progress while pumping messages, open a FirmwareImage, and run
 * status steps. Each of them shows at most one result message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using CncMachine;

public sealed partial class MainForm : Form
{
	#region Methods

	/// <summary>
	/// Writes one point set to a file the user picks. The layer mask comes from the Drill flags and
	/// falls back to Mill when Drill has no points. If neither has points, no file is created.
	/// Every exception is swallowed, so a failed write gives no message.
	/// </summary>
	private void ExportSelectedPoints(object sender, EventArgs e)
	{
		using (var dialog = new SaveFileDialog())
		{
			// The last "other" file's folder is reused only when the stored path is non-empty and
			// its directory still exists.
			if (!String.IsNullOrEmpty(AppSettings.Current().LastFileOtherOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen)))
			{ dialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen); }
			dialog.FileName = StringTable.Get(1491352629);
			dialog.DefaultExt = StringTable.Get(1491349783);
			dialog.Filter = StringTable.Get(1491352613);
			if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					LayerMask m = AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Drill);

					if (AppContext.Machine().CountPoints(m) == 0)
					{ m = AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Mill); }

					if (AppContext.Machine().CountPoints(m) > 0)
					{
						// Only the set whose key equals the chosen mask is written; all other sets
						// are skipped.
						foreach (var kvp in AppContext.Machine().GetPointSets())
						{
							if (kvp.Key != m)
							{ continue; }

							// FileMode.Create truncates an existing file, so a previous export at
							// the same path is replaced.
							using (System.IO.FileStream fs = new FileStream(dialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
							{
								using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.ASCII))
								{
									// The counter only separates the first point from the rest, so
									// each gets a different line prefix.
									int i = 0;

									sw.WriteLine(StringTable.Get(1491422083));

									foreach (AxisMapper.Element element in kvp.Value)
									{
										if (i == 0)
										{ sw.Write(StringTable.Get(1491462922)); }

										else
										{ sw.Write(StringTable.Get(1491462348)); }

										// Invariant culture keeps the decimal point fixed whatever
										// the OS locale, so 1.5 is written as "1.5" and never
										// "1,5".
										sw.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.Get(1491352688), element.Position.GetX(), element.Position.GetY(), element.Position.GetZ()));
										i++;
									}

									sw.WriteLine(StringTable.Get(1491422083));
								}
								// Stops after the first matching set, so at most one set reaches
								// the file.
								break;
							}
						}
					}
				}

				catch { }
			}
		}
	}

	/// <summary>
	/// Opens the bounds editor seeded with the tool sensor edge size and zero millimetre vectors.
	/// On OK it stores the two solved XYZ triples as the A/B/C parameter pairs 0 and 1. It then
	/// applies the transformation and rebuilds the view from the reset program.
	/// </summary>
	private void EditTransformationA(object sender, EventArgs e)
	{
		if (!transformAMenuItem.Enabled)
		{
			return;
		}

		using (BoundsEditorForm df = new BoundsEditorForm())
		{
			df.DistanceValue = AppSettings.Current().ToolSensor_Edge_Size;
			df.TargetDimensions = new AxisMapper.AxisScalar(0d, 0d, 0d, AxisMapper.UNITS.MM);
			df.ReferencePosition = new AxisMapper.AxisScalar(0d, 0d, 0d, AxisMapper.UNITS.MM);
			df.ReferenceSize = new AxisMapper.AxisScalar(0d, 0d, 0d, AxisMapper.UNITS.MM);

			if (df.ShowEditor(this) == DialogResult.OK)
			{
				AppSettings.Current().Transformation_ParamA0 = df.SolveX1;
				AppSettings.Current().Transformation_ParamB0 = df.SolveY1;
				AppSettings.Current().Transformation_ParamC0 = df.SolveZ1;
				AppSettings.Current().Transformation_ParamA1 = df.SolveX2;
				AppSettings.Current().Transformation_ParamB1 = df.SolveY2;
				AppSettings.Current().Transformation_ParamC1 = df.SolveZ2;
				AppSettings.Current().Transformation_Valid = df.HasSolution;
				// Enabled simply mirrors Valid, so an editor result without a solution also
				// switches the transformation off.
				AppSettings.Current().Transformation_Enabled = AppSettings.Current().Transformation_Valid;

				// The settings must be written before this call, and the viewer is reloaded only
				// afterwards, so the view matches the new transformation.
				AppContext.Machine().UpdateTransformation(true);
				transformCheckBox.Checked = AppSettings.Current().Transformation_Enabled;
				MachineView.Viewer.SetMachineType(AppSettings.GetMachineType());

				// The wait cursor is restored in the finally block even when Load throws something
				// other than OutOfMemoryException. That exception then propagates and skips
				// UpdateMenuState.
				this.Cursor = Cursors.WaitCursor;

				AppContext.Program().Reset();

				try
				{
					try
					{
						MachineView.Viewer.Clear();
						MachineView.Viewer.Load(AppContext.Program());
					}

					catch (OutOfMemoryException)
					{
						// Only an out-of-memory failure while loading the program is reported to
						// the user; the handler then carries on normally.
						MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
					}
				}

				finally
				{
					this.Cursor = Cursors.Default;
				}

				this.UpdateMenuState();
			}
		}
	}

	/// <summary>
	/// Same flow as EditTransformationA, except that a section editor supplies the points. It is
	/// seeded with a zero millimetre base value and the tool sensor offset, and its First/Second
	/// triples map to parameter slots 0/1.
	/// </summary>
	private void EditTransformationB(object sender, EventArgs e)
	{
		if (!transformBMenuItem.Enabled)
		{
			return;
		}

		using (SectionEditorForm df = new SectionEditorForm())
		{
			df.BaseValue = new VALUE(0d, AxisMapper.UNITS.MM);
			df.Section = AppSettings.Current().ToolSensor_Offset;

			if (df.ShowForOwner(this) == DialogResult.OK)
			{
				AppSettings.Current().Transformation_ParamA0 = df.FirstX;
				AppSettings.Current().Transformation_ParamB0 = df.FirstY;
				AppSettings.Current().Transformation_ParamC0 = df.FirstZ;
				AppSettings.Current().Transformation_ParamA1 = df.SecondX;
				AppSettings.Current().Transformation_ParamB1 = df.SecondY;
				AppSettings.Current().Transformation_ParamC1 = df.SecondZ;
				AppSettings.Current().Transformation_Valid = df.HasSolution;
				AppSettings.Current().Transformation_Enabled = AppSettings.Current().Transformation_Valid;

				AppContext.Machine().UpdateTransformation(true);
				transformCheckBox.Checked = AppSettings.Current().Transformation_Enabled;
				MachineView.Viewer.SetMachineType(AppSettings.GetMachineType());

				this.Cursor = Cursors.WaitCursor;

				AppContext.Program().Reset();

				try
				{
					try
					{
						MachineView.Viewer.Clear();
						MachineView.Viewer.Load(AppContext.Program());
					}

					catch (OutOfMemoryException)
					{
						MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
					}
				}

				finally
				{
					this.Cursor = Cursors.Default;
				}

				this.UpdateMenuState();
			}
		}
	}

	private void ToggleSoftLimits(object sender, EventArgs e)
	{
		if (!softLimitsMenuItem.Enabled)
		{
			return;
		}

		// The toggle does nothing when the soft-limit axis setting equals ZeroOffset. Otherwise
		// the stored flag, the menu check mark and the device are updated together.
		if (AppSettings.Current().AxisSoftLimit != AxisMapper.AxisMotion.ZeroOffset)
		{
			AppSettings.Current().SoftLimitsEnable = !AppSettings.Current().SoftLimitsEnable;
			softLimitsMenuItem.Checked = AppSettings.Current().SoftLimitsEnable;
			// Sends the new state, not the old one, because the setting was flipped two lines
			// earlier.
			AppContext.Machine().Send(new FlagPacket(AppSettings.Current().SoftLimitsEnable));
			this.UpdateMenuState();
		}
	}

	/// <summary>
	/// Puts the device into its bootloader and runs three status stages. Each stage runs only if
	/// the previous one succeeded. It then reports one outcome and reopens the connection.
	/// </summary>
	private void ProgramDevice(object sender, EventArgs e)
	{
		if (!programMenuItem.Enabled)
		{
			return;
		}

		this.Cursor = Cursors.WaitCursor;

		FirmwareImage.UpdateResult result = FirmwareImage.UpdateResult.Unknown;

		// The device mode is captured before anything can reset it below. MK2 and MK2_boot both
		// count as the initialised family.
		bool DoInit = (AppSettings.GetDeviceMode() == DeviceMode.MK2 || AppSettings.GetDeviceMode() == DeviceMode.MK2_boot);
		bool reported = false;

		try
		{
			// Errors while switching to the bootloader are swallowed, so the firmware stage is
			// attempted anyway.
			if (AppContext.Connection().IsOpen() && !AppSettings.IsSimulation())
			{
				AppContext.Machine().Enqueue(new ToggleCommand(true, false));
				AppContext.Machine().Enqueue(new Command(CncCommand.Bootloader));

				AppContext.Connection().Close();

				// 749 passes of 10 ms give roughly 7.5 s of waiting, with the progress bar
				// advancing and DoEvents keeping the form painted.
				for (int i = 1; i < 750; i++)
				{
					this.ReportProgress(i, 750, String.Empty, 1);
					System.Threading.Thread.Sleep(10);
					Application.DoEvents();
				}
			}
		}

		catch { }

		// A zero total clears the progress display before the image is opened.
		this.ReportProgress(0, 0, String.Empty, 1);

		try
		{
			using (FirmwareImage image = FirmwareImage.OpenDevice(new ProgressCallback(this.ReportProgress)))
			{
				if (image != null)
				{
					// Outside the MK2 family, and when the opened image is not a
					// BootFirmwareImage, the stored license date, device mode and version are
					// cleared. A later ShowReport then omits the device line because the date is
					// MinValue.
					if (!DoInit && !(image is BootFirmwareImage))
					{
						AppSettings.SetLicenseDate(DateTime.MinValue);
						AppSettings.SetDeviceMode(DeviceMode.Unknown);
						AppSettings.SetDeviceVersion((ushort)0);
					}

					this.isBusy = true;

					result = image.TryReadStatus();

					// A USB failure gets its own localized message. Every other non-success shows
					// the result name between two fixed strings.
					if (result == FirmwareImage.UpdateResult.FailedUsb)
					{
						this.Cursor = Cursors.Default;
						String message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491352965), StringTable.Get(1491353018));
						MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
						reported = true;
					}

					else if (result != FirmwareImage.UpdateResult.Success)
					{
						this.Cursor = Cursors.Default;
						String message = StringTable.Get(1491353055) + result.ToString() + StringTable.Get(1491421976);
						MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
						reported = true;
					}

					else
					{
						// 49 passes of 10 ms put about half a second between stages.
						for (int i = 1; i < 50; i++)
						{
							System.Threading.Thread.Sleep(10);
							Application.DoEvents();
						}

						result = image.ReadStatus();

						if (result != FirmwareImage.UpdateResult.Success)
						{
							this.Cursor = Cursors.Default;
							String message = StringTable.Get(1491353087) + result.ToString() + StringTable.Get(1491421976);
							MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
							reported = true;
						}

						else
						{
							for (int i = 1; i < 50; i++)
							{
								System.Threading.Thread.Sleep(10);
								Application.DoEvents();
							}

							result = image.GetStatus();

							if (result != FirmwareImage.UpdateResult.Success)
							{
								this.Cursor = Cursors.Default;
								String message = StringTable.Get(1491352857) + result.ToString() + StringTable.Get(1491421976);
								MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
								reported = true;
							}
						}
					}
				}
			}
		}

		catch
		{
			String message = StringTable.Get(1491352890);
			MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
			throw;
		}

		// When nothing was reported, either every stage succeeded or OpenDevice returned null. A
		// null leaves result at Unknown, so the failure message names "Unknown".
		if (!reported)
		{
			if (result != FirmwareImage.UpdateResult.Success)
			{
				this.Cursor = Cursors.Default;
				String message = StringTable.Get(1491353055) + result.ToString() + StringTable.Get(1491421976);
				MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
			}

			else
			{
				this.Cursor = Cursors.Default;
				String message = StringTable.Get(1491352896);
				MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
			}
		}

		try
		{
			// A reopen failure is shown and rethrown to the caller.
			AppContext.Connection().Reopen();
		}

		catch
		{
			String message = StringTable.Get(1491352942);
			MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
			throw;
		}
	}

	/// <summary>
	/// Same bootloader sequence as ProgramDevice without the toggle command or the settings reset.
	/// It waits 499 × 10 ms, about 5 s, then runs ReadStatus followed by GetStatus. There is no
	/// exception handling, so a throw skips Reopen.
	/// </summary>
	private void ReadDevice(object sender, EventArgs e)
	{
		if (!readAllMenuItem.Enabled)
		{
			return;
		}

		this.Cursor = Cursors.WaitCursor;

		FirmwareImage.UpdateResult result = FirmwareImage.UpdateResult.Unknown;
		bool reported = false;

		if (AppContext.Connection().IsOpen())
		{
			if (!AppSettings.IsSimulation())
			{
				AppContext.Machine().Enqueue(new Command(CncCommand.Bootloader));
				AppContext.Connection().Close();

				for (int i = 1; i < 500; i++)
				{
					this.ReportProgress(i, 500, String.Empty, 1);
					System.Threading.Thread.Sleep(10);
					Application.DoEvents();
				}

				this.ReportProgress(0, 0, String.Empty, 1);
			}
		}

		using (FirmwareImage image = FirmwareImage.OpenDevice(new ProgressCallback(this.ReportProgress)))
		{
			if (image != null)
			{
				result = image.ReadStatus();

				if (result != FirmwareImage.UpdateResult.Success)
				{
					this.Cursor = Cursors.Default;
					String message = StringTable.Get(1491353087) + result.ToString() + StringTable.Get(1491421976);
					MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
					reported = true;
				}

				else
				{
					for (int i = 1; i < 50; i++)
					{
						System.Threading.Thread.Sleep(10);
						Application.DoEvents();
					}

					result = image.GetStatus();

					if (result != FirmwareImage.UpdateResult.Success)
					{
						this.Cursor = Cursors.Default;
						String message = StringTable.Get(1491352857) + result.ToString() + StringTable.Get(1491421976);
						MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
						reported = true;
					}
				}
			}
		}

		// A null image leaves result at Unknown and lands in the failure branch; success shows the
		// read-complete text.
		if (!reported)
		{
			if (result != FirmwareImage.UpdateResult.Success)
			{
				this.Cursor = Cursors.Default;
				String message = StringTable.Get(1491353087) + result.ToString() + StringTable.Get(1491421976);
				MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
			}

			else
			{
				this.Cursor = Cursors.Default;
				String message = StringTable.Get(1491352216);
				MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
			}
		}

		AppContext.Connection().Reopen();
	}

	/// <summary>
	/// While a live, non-simulated connection is open, a Reset command is queued on the machine.
	/// Otherwise the device is opened directly and GetStatus is called, with its result ignored.
	/// Both paths then wait 249 × 10 ms, about 2.5 s, with progress.
	/// </summary>
	private void EraseDevice(object sender, EventArgs e)
	{
		if (!eraseAllMenuItem.Enabled)
		{
			return;
		}

		this.Cursor = Cursors.WaitCursor;

		if (AppContext.Connection().IsOpen() && !AppSettings.IsSimulation())
		{
			AppContext.Machine().Enqueue(new Command(CncCommand.Reset));
		}

		else
		{
			using (FirmwareImage df = FirmwareImage.OpenDevice(new ProgressCallback(this.ReportProgress)))
			{
				if (df != null)
				{
					df.GetStatus();
				}
			}
		}

		for (int i = 1; i < 250; i++)
		{
			this.ReportProgress(i, 250, String.Empty, 1);
			System.Threading.Thread.Sleep(10);
			Application.DoEvents();
		}

		this.ReportProgress(0, 0, String.Empty, 1);

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Switches to the bootloader with a short wait of 99 × 10 ms, about 1 s, then verifies the
	/// image. A null image leaves result at Unknown, so the failure message also appears when no
	/// device opens.
	/// </summary>
	private void VerifyDevice(object sender, EventArgs e)
	{
		if (!verifyMenuItem.Enabled)
		{
			return;
		}

		this.Cursor = Cursors.WaitCursor;
		FirmwareImage.UpdateResult result = FirmwareImage.UpdateResult.Unknown;

		if (AppContext.Connection().IsOpen())
		{
			if (!AppSettings.IsSimulation())
			{
				AppContext.Machine().Enqueue(new ToggleCommand(true, false));
				AppContext.Machine().Enqueue(new Command(CncCommand.Bootloader));
				AppContext.Connection().Close();

				for (int i = 1; i < 100; i++)
				{
					this.ReportProgress(i, 100, String.Empty, 1);
					System.Threading.Thread.Sleep(10);
					Application.DoEvents();
				}

				this.ReportProgress(0, 0, String.Empty, 1);
			}
		}

		using (FirmwareImage df = FirmwareImage.OpenDevice(new ProgressCallback(this.ReportProgress)))
		{
			if (df != null)
			{
				result = df.Verify();
			}

			if (result != FirmwareImage.UpdateResult.Success)
			{
				this.Cursor = Cursors.Default;
				String message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491352965), StringTable.Get(1491353018));
				MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, true);
				// Returns after the failure message; the cursor was already restored on that path.
				return;
			}
		}

		this.Cursor = Cursors.Default;
	}

	private void OnHelpMenuItemVClick(object sender, EventArgs e)
	{
	}

	private void OnHelpMenuItemWClick(object sender, EventArgs e)
	{
	}

	private void OnHelpMenuItemXClick(object sender, EventArgs e)
	{
	}

	private void OnHelpMenuItemYClick(object sender, EventArgs e)
	{
	}

	private void OnViewMenuItemMClick(object sender, EventArgs e)
	{
	}

	private void OnViewMenuItemSClick(object sender, EventArgs e)
	{
	}

	private void OnViewMenuItemVClick(object sender, EventArgs e)
	{
	}

	private void OnViewMenuItemLClick(object sender, EventArgs e)
	{
	}

	private void OnViewMenuItemKClick(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The manual path is built by plain concatenation of the app directory, the app name and a
	/// fixed suffix. The directory string therefore has to carry its own trailing separator.
	/// </summary>
	private void OpenManual(object sender, EventArgs e)
	{
		if (!openManualMenuItem.Enabled)
		{
			return;
		}

		String path = AppContext.GetAppDirectory() + AppContext.GetAppName() + StringTable.Get(1491352224);

		if (File.Exists(path))
		{
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = path;
				// Shell execute hands the file to whatever program the OS associates with its
				// type; launch errors are swallowed.
				process.StartInfo.UseShellExecute = true;
				process.Start();
			}

			catch { }
		}
	}

	/// <summary>
	/// One handler serves several menu items: the link comes from the item's Tag. Items whose Tag
	/// is not a non-empty string do nothing.
	/// </summary>
	private void OpenLinkFromTag(object sender, EventArgs e)
	{
		ToolStripMenuItem item = sender as ToolStripMenuItem;

		if (item == null || !item.Enabled)
		{
			return;
		}

		String link = item.Tag as String;

		if (String.IsNullOrEmpty(link))
		{
			return;
		}

		try
		{
			Process process = new Process();
			process.StartInfo.FileName = link;
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		catch { }
	}

	/// <summary>
	/// After setup, the device state is refreshed without forcing. The license notice appears only
	/// when no device is connected and the stored license date equals the build date.
	/// </summary>
	private void ConnectDevice(object sender, EventArgs e)
	{
		if (!setupMenuItem.Enabled)
		{
			return;
		}

		this.RunSetup();
		this.UpdateDeviceState(false);

		if (!this.IsDeviceConnected())
		{
			if (AppSettings.GetLicenseDate() == AppSettings.GetBuildDate())
			{
				this.ShowLicenseNotice(null);
			}
		}

		this.UpdateMenuState();
	}

	/// <summary>
	/// Imports records from a single record file or from an archive with either accepted extension.
	/// A record is taken only when it is not new and not already in loadedFiles. "found" marks any
	/// usable record, and "added" marks any actual addition.
	/// </summary>
	private void ImportProject(object sender, EventArgs e)
	{
		if (!importProjectMenuItem.Enabled)
		{
			return;
		}

		if (loadedFiles == null)
		{
			return;
		}

		importFileDialog.FileName = Path.GetFileNameWithoutExtension(AppContext.GetAppName()) + StringTable.Get(1491352277);
		importFileDialog.Filter = StringTable.Get(1491352258);

		if (importFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			bool added = false;
			bool found = false;

			try
			{
				if (importFileDialog.FileName.EndsWith(StringTable.Get(1491352094), StringComparison.InvariantCultureIgnoreCase))
				{
					SecureRecord record = SecureRecord.LoadFromFile(importFileDialog.FileName);

					if (!record.IsNew)
					{
						if (!loadedFiles.ContainsRecord(record))
						{
							loadedFiles.Add(record);
							added = true;
						}

						found = true;
					}
				}

				else if (importFileDialog.FileName.EndsWith(StringTable.Get(1491352067), StringComparison.InvariantCultureIgnoreCase) || importFileDialog.FileName.EndsWith(StringTable.Get(1491352072), StringComparison.InvariantCultureIgnoreCase))
				{
					Dictionary<String, byte[]> entries = null;

					using (ArchiveReader reader = new ArchiveReader(importFileDialog.FileName, ArchiveReader.ArchiveMode.Read, null))
					{
						entries = reader.ReadAll();
					}

					if (entries != null && entries.Count > 0 && loadedFiles != null)
					{
						foreach (KeyValuePair<String, byte[]> entry in entries)
						{
							// A bad archive entry is skipped, so the remaining entries are still
							// read.
							try
							{
								SecureRecord record = SecureRecord.FromBytes(entry.Value);

								if (!record.IsNew)
								{
									if (!loadedFiles.ContainsRecord(record))
									{
										loadedFiles.Add(record);
										added = true;
									}

									found = true;
								}
							}

							catch { }
						}
					}
				}
			}

			catch
			{
				// Records added before the failure stay in loadedFiles, but without the refresh
				// and message below.
				added = false;
			}

			if (added)
			{
				this.ShowSegments(loadedFiles);

				// "found" is always true whenever "added" is, so the message appears exactly when
				// something new was added.
				if (found)
				{
					String message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491352125), StringTable.Get(1491352108));
					MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
				}
			}
		}

		// Device state and the license check run even when the dialog was cancelled.
		this.UpdateDeviceState(false);

		if (!this.IsDeviceConnected() && AppSettings.GetLicenseDate() == AppSettings.GetBuildDate())
		{
			this.ShowLicenseNotice(null);
		}

		this.UpdateMenuState();
	}

	/// <summary>
	/// Copies the stored project file next to the application to a chosen location. This happens
	/// only when records are loaded and that file exists.
	/// </summary>
	private void SaveProject(object sender, EventArgs e)
	{
		if (!saveProjectMenuItem.Enabled)
		{
			return;
		}

		String path = AppContext.GetAppDirectory() + AppContext.GetAppName() + StringTable.Get(1491352067);

		if (loadedFiles != null)
		{
			if (loadedFiles.Count > 0 && File.Exists(path))
			{
				exportFileDialog.FileName = Path.GetFileNameWithoutExtension(AppContext.GetAppName()) + StringTable.Get(1491352277);
				exportFileDialog.DefaultExt = StringTable.Get(1491352067);
				exportFileDialog.Filter = StringTable.Get(1491352158);

				if (exportFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					// The comparison ignores case, so choosing the source file itself, in any
					// casing, skips the copy. File.Copy overwrites an existing target, and its
					// errors are not caught here.
					if (!path.Equals(exportFileDialog.FileName, StringComparison.InvariantCultureIgnoreCase))
					{
						File.Copy(path, exportFileDialog.FileName, true);
					}
				}
			}
		}

		this.UpdateMenuState();
	}

	private void ShowInfoDialog(object sender, EventArgs e)
	{
		if (!showInfoMenuItem.Enabled)
		{
			return;
		}

		var info = AppContext.InfoWindow();
		info.ShowFor(this);
	}

	private void RefreshView(object sender, EventArgs e)
	{
		if (!refreshMenuItem.Enabled)
		{
			return;
		}

		// DoEvents lets the wait cursor paint before the blocking refresh overload runs.
		this.Cursor = Cursors.WaitCursor;
		Application.DoEvents();

		this.RefreshView(true);

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Builds the report from the resource text, the assembly version and the license date. The
	/// device version and upper-cased serial are added only when a license date later than MinValue
	/// is stored.
	/// </summary>
	private void ShowReport(object sender, EventArgs e)
	{
		if (!reportMenuItem.Enabled)
		{
			return;
		}

		String text = AppContext.Resources().GetText(0, StringTable.Get(1491447679), null, true);
		String version = StringTable.Get(1491444017) + MathHelpers.GetAssemblyVersion(GetType());
		String date = StringTable.Get(1491444006) + AppSettings.GetLicenseDate().ToString(StringTable.Get(1491444011));
		String contentText = String.Empty;

		if (AppSettings.GetLicenseDate() > DateTime.MinValue)
		{
			contentText = StringTable.Get(1491444058) + AppSettings.GetDeviceVersion().ToString() + StringTable.Get(1491420728) + AppSettings.GetDeviceSerial().ToString().ToUpper();
		}

		using (ReportDialog df = new ReportDialog(AppContext.GetLogo(), text, version, date, contentText))
		{
			df.ShowDialog(this);
		}
	}

	#endregion
}
