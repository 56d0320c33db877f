/*
 * Refreshes the main window from controller and settings state in one pass, comparing the current
 * state with snapshot fields kept from the previous call to detect run start and stop, offset
 * changes and segment changes. Along the way it may finish a pending device handshake, redraws the
 * buffer bar, status text, checkboxes, position readout and progress estimate, and consumes
 * one-shot flags such as menuUpdatePending, pauseDialogUpdatePending, sensorModePending and
 * reloadPending. Most sections wrap exceptions with a section-specific StringTable message and
 * rethrow, while the display section and the segment-redraw section swallow theirs. Most snapshots
 * are written back only at the very end, so every comparison in between sees the previous call's
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using CncMachine;
using static AxisMapper;

public sealed partial class MainForm : Form
{
	private void RefreshMachineState()
	{
		// Returns before touching any control once the form has begun disposing.
		if (Disposing)
			return;

		// ShowSplash stays false for the whole pass and is set back to true as the last step.
		ShowSplash = false;
		needsRedraw = false;
		// wasRunActive keeps the previous tick's redrawRequested, so the code below can detect the edge
		// where a run starts or stops.
		wasRunActive = redrawRequested;
		// A run counts as active while the queue still holds entries or GetBufferFree() is below GetBufferSize(). The
		// order of these two lines matters: swapping them would make wasRunActive always equal
		// redrawRequested and hide every transition.
		redrawRequested = AppContext.GetController().GetQueuedCount() > 0 || AppSettings.GetBufferFree() < AppSettings.GetBufferSize();
		// Flash the navigation bar red only on a tick where the run was active before and now has
		// GetBufferFree() == GetBufferSize(). runEndFlashStart records when the flash started.
		if (redrawRequested && wasRunActive && AppSettings.GetBufferFree() == AppSettings.GetBufferSize())
		{
			// The red back color itself acts as the flag for the timeout check below.
			navigationBar.GetValueBox().BackColor = Color.Red;
			runEndFlashStart = DateTime.Now;
		}

		// While the box is red, each call measures the time since runEndFlashStart.
		if (navigationBar.GetValueBox().BackColor == Color.Red)
		{
			TimeSpan elapsed = DateTime.Now - runEndFlashStart;
			// TimeSpan.Seconds is the seconds component (0 to 59), not the total, so 4.2 s elapsed
			// gives 4 and restores the normal color.
			if (elapsed.Seconds > 3)
				navigationBar.GetValueBox().BackColor = navigationBar.GetValueBox().GetNormalBackColor();
		}

		// Device handshake section. It runs once per busy period, because deviceBusy is cleared
		// inside it after IsOpen() is checked a second time.
		if (deviceBusy && AppContext.GetConnection().IsOpen() && AppSettings.xvc() == AppSettings.xvq())
		{
			// Order matters here: the wait, the reset of GetWatchdog(), Initialize(true), and then the IsOpen()
			// check are all done before any command is sent.
			AppContext.GetController().Wait(5);
			AppContext.GetConnection().GetWatchdog().Reset();
			AppContext.GetController().Initialize(true);
			if (AppContext.GetConnection().IsOpen())
			{
				// deviceBusy is cleared only when the second IsOpen() check passes, so a closed
				// connection leaves it set and the handshake is tried again on a later call.
				deviceBusy = false;
				try
				{
					// Each handshake step wraps a failure in a new exception carrying its own
					// StringTable message and the original as inner exception, so the caller can
					// tell which step failed.
					AppContext.GetController().Send(new Command((CncCommand)158, true));
				}
				catch (Exception ex)
				{
					throw new Exception(StringTable.Get(1491352173), ex);
				}

				try
				{
					// SendSettings() is skipped when xve() is above 10000.
					if (AppSettings.xve() <= 10000)
						AppContext.GetController().SendSettings();
				}
				catch (Exception ex2)
				{
					throw new Exception(StringTable.Get(1491352493), ex2);
				}

				// The setup write happens only in MK1 mode with xve() exactly 10000, xvc() equal
				// to xvq() and pex false.
				if (AppSettings.GetDeviceMode() == DeviceMode.MK1 && AppSettings.xve() == 10000 && AppSettings.xvc() == AppSettings.xvq() && !pex)
				{
					ushort serial = 0;
					try
					{
						if (AppSettings.GetControlType() == ControlType.CNC)
						{
							// For CNC control the serial is 10000 plus MathHelpers.Rng.Next(1,
							// 200), and SerialBak is neither read nor updated.
							serial = (ushort)(10000 + MathHelpers.Rng.Next(1, 200));
						}
						else
						{
							double baseSerial = 20000.0;
							double factor = 0.31;
							TimeSpan sinceBase = StartTime - new DateTime(2010, 5, 15, 16, 18, 35);
							// Multiplication and % share precedence and bind left to right, so
							// this is 20000 + ((0.31 × seconds) % 39917) + Rng.Next(1, 25); for
							// example 1,000,000 seconds gives 310000 % 39917 = 30581, so the
							// serial is 50581 plus the random part.
							serial = (ushort)(baseSerial + factor * sinceBase.TotalSeconds % 39917.0 + MathHelpers.Rng.Next(1, 25));
							// SerialBak holds the last serial written. Once it passes 65500 it
							// restarts at 20000.
							if (AppSettings.GetSettings().SerialBak > 65500)
								AppSettings.GetSettings().SerialBak = 20000;

							// This keeps serials rising from call to call. With SerialBak 50600
							// and a computed 50581, the serial becomes 50601.
							if (serial <= AppSettings.GetSettings().SerialBak)
								serial = (ushort)(AppSettings.GetSettings().SerialBak + 1);

							AppSettings.GetSettings().SerialBak = serial;
						}
					}
					catch (Exception ex3)
					{
						throw new Exception(StringTable.Get(1491352558), ex3);
					}

					try
					{
						string message = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491352354), StringTable.Get(1491352409));
						// rejected is true for any answer other than Yes, including closing the
						// dialog.
						bool rejected = !(MessageDialog.Show(this, message, AppContext.GetTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, true) == DialogResult.Yes);
						// After WriteSetup, the pauses of 10, the SendSettings() call and the re-send of command
						// 158 repeat the earlier handshake so the device picks up the new
						// settings.
						AppContext.GetController().WriteSetup(AppSettings.GetControlType(), (ProbeMode)(ykz() ? 1 : 0), serial, rejected);
						AppContext.GetController().Wait(10);
						AppContext.GetController().SendSettings();
						AppContext.GetController().Wait(10);
						AppContext.GetController().Send(new Command((CncCommand)158, true));
						AppContext.GetController().Wait(10);
					}
					catch (Exception ex4)
					{
						throw new Exception(StringTable.Get(1491351592), ex4);
					}
				}

				try
				{
					// VersionHW joins device mode, xve(), upper-cased control type and the
					// formatted xvc() with StringTable separators. It is rebuilt on every
					// handshake, even when xvc() differs from xvq().
					AppSettings.GetSettings().VersionHW = AppSettings.GetDeviceMode().ToString() + StringTable.Get(1491351660) + AppSettings.xve().ToString() + StringTable.Get(1491444173) + AppSettings.GetControlType().ToString().ToUpper() + StringTable.Get(1491351954) + AppSettings.xvc().ToString(StringTable.Get(1491447795));
					if (AppSettings.xvc() == AppSettings.xvq())
					{
						// deviceData comes from the bytes of xve() only above 10000, or above 1000
						// in MK2 mode. Otherwise it is null, and that null is what DecodeToText
						// receives.
						if (AppSettings.xve() > 10000 || (AppSettings.GetDeviceMode() == DeviceMode.MK2 && AppSettings.xve() > 1000))
							deviceData = MachineKeyCodec.EncodeWithVariant(BitConverter.GetBytes(AppSettings.xve()), AppSettings.GetControlType() == ControlType.DIY);
						else
							deviceData = null;

						deviceText = MachineKeyCodec.DecodeToText(deviceData);
						// The settings Serial is overwritten with xve() before
						// UpdateDeviceState(true) runs.
						AppSettings.GetSettings().Serial = AppSettings.xve();
						UpdateDeviceState(true);
						// With pgz present its gvo is appended after a separator. Otherwise a
						// fixed StringTable suffix is added.
						if (pgz != null)
							AppSettings.GetSettings().VersionHW = AppSettings.GetSettings().VersionHW + StringTable.Get(1491444173) + pgz.gvo;
						else
							AppSettings.GetSettings().VersionHW += StringTable.Get(1491351960);
					}
				}
				catch (Exception ex5)
				{
					throw new Exception(StringTable.Get(1491351949), ex5);
				}
			}

			// The settings value is reset in GetDisplayUnits() units, and the view and menus are redrawn even
			// when the second IsOpen() check failed.
			AppSettings.SetTestDepth(CncMachine.VALUE.Empty(AppSettings.GetDisplayUnits()));
			RefreshView(false);
			UpdateMenuState();
		}

		try
		{
			if (isBusy && AppSettings.GetDeviceMode() != 0 && !AppSettings.GetBootFlag())
			{
				// isBusy is consumed only when the device mode is nonzero and the boot flag is
				// off. ResetOutputsAndConfirm() then runs only when xvc() differs from xvq().
				isBusy = false;
				if (AppSettings.xvc() != AppSettings.xvq())
					ResetOutputsAndConfirm();
			}
		}
		catch (Exception ex6)
		{
			throw new Exception(StringTable.Get(1491352003), ex6);
		}

		// Any exception in this display section is caught and dropped at its end, so a failing
		// status item skips the rest of the section but not the sections after it.
		try
		{
			if (AppSettings.GetBufferFree() >= 0)
			{
				try
				{
					// Maximum is set before Value, so Value = GetBufferSize() - GetBufferFree() stays in range. If
					// GetBufferFree() is larger, Maximum is raised so it can never fall below GetBufferFree().
					if (AppSettings.GetBufferSize() != bufferProgressBar.Maximum)
						bufferProgressBar.Maximum = AppSettings.GetBufferSize();

					// Example: size 100 and free 30 gives Maximum 100 and Value 70. Size 100 and
					// free 120 raises Maximum to 120 and leaves Value as it was.
					if (AppSettings.GetBufferFree() > bufferProgressBar.Maximum)
						bufferProgressBar.Maximum = AppSettings.GetBufferFree();

					// When GetBufferFree() > GetBufferSize() the progress value is left unchanged. Any out-of-range
					// exception makes the bar show full.
					if (AppSettings.GetBufferFree() <= AppSettings.GetBufferSize())
						bufferProgressBar.Value = AppSettings.GetBufferSize() - AppSettings.GetBufferFree();
				}
				catch
				{
					// Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException on
					// a ProgressBar, and this catch turns that into a full bar.
					bufferProgressBar.Value = bufferProgressBar.Maximum;
				}
			}
			else
			{
				// A negative GetBufferFree() is treated as complete.
				bufferProgressBar.Value = bufferProgressBar.Maximum;
			}

			// statusFlagsLabel collects the status flags. Each flag appends the separator only when text is
			// already present, so the result never starts with a separator.
			if (AppSettings.GetRunCount() != 0)
			{
				// pgi selects a formatted run count with a different prefix instead of the plain
				// ToString() form.
				if (pgi)
					statusFlagsLabel.Text = StringTable.Get(1491352040) + AppSettings.GetRunCount().ToString(StringTable.Get(1491439677));
				else
					statusFlagsLabel.Text = StringTable.Get(1491351834) + AppSettings.GetRunCount().ToString();
			}
			else
			{
				statusFlagsLabel.Text = string.Empty;
			}

			if (AppSettings.GetBusyFlag())
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351860);
			}

			if (AppSettings.GetHoldFlag())
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491457749);
			}

			if (AppSettings.GetProbeFlag())
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351847);
			}

			if (AppSettings.GetLimitFlag())
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351850);
			}

			if (AppSettings.GetSettings().JogShuttleAxis != 0)
			{
				// The shuttle axis setting is converted to axis flags. Only a nonzero result is
				// shown, with the flags' ToString() appended after the label.
				AxisFlags shuttleAxes = AxisMotion.ToAxisFlags((HWAxis)AppSettings.GetSettings().JogShuttleAxis);
				if (shuttleAxes != 0)
				{
					statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351902);
					statusFlagsLabel.Text += shuttleAxes.ToString();
				}
			}

			if (AppSettings.GetAuxMask() != 0)
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351886);
				// Each bit from 0x01 to 0x40 of GetAuxMask() appends its own label. Bits above 0x40 are
				// not shown.
				if ((AppSettings.GetAuxMask() & 1) == 1)
					statusFlagsLabel.Text += StringTable.Get(1491420720);

				if ((AppSettings.GetAuxMask() & 2) == 2)
					statusFlagsLabel.Text += StringTable.Get(1491441979);

				if ((AppSettings.GetAuxMask() & 4) == 4)
					statusFlagsLabel.Text += StringTable.Get(1491441921);

				if ((AppSettings.GetAuxMask() & 8) == 8)
					statusFlagsLabel.Text += StringTable.Get(1491441943);

				if ((AppSettings.GetAuxMask() & 0x10) == 16)
					statusFlagsLabel.Text += StringTable.Get(1491442173);

				if ((AppSettings.GetAuxMask() & 0x20) == 32)
					statusFlagsLabel.Text += StringTable.Get(1491442115);

				if ((AppSettings.GetAuxMask() & 0x40) == 64)
					statusFlagsLabel.Text += StringTable.Get(1491442089);
			}

			if (AppSettings.GetMessageCount() != 0)
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351935) + AppSettings.GetMessageCount();
			}

			if (AppSettings.GetOutputOneState() == SwitchState.On)
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491351907);
			}

			if (AppSettings.GetOutputTwoState() == SwitchState.On)
			{
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491388052);
			}

			if (AppSettings.GetSpindleRotation() == RotationDirection.CW)
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491388036);
			else if (AppSettings.GetSpindleRotation() == RotationDirection.CCW)
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491388082);

			// Spindle speed appears only while the spindle turns in either direction. GetSpindleSpeed() is
			// divided by 1000 before formatting.
			if (AppSettings.GetSpindleRotation() == RotationDirection.CW || AppSettings.GetSpindleRotation() == RotationDirection.CCW)
				statusFlagsLabel.Text = statusFlagsLabel.Text + StringTable.Get(1491388079) + (AppSettings.GetSpindleSpeed() / 1000.0).ToString(StringTable.Get(1491388118));

			// bufferLabel reads the bar's own Value and Maximum, so it shows the values as clamped
			// or left unchanged above.
			bufferLabel.Text = bufferProgressBar.Value + StringTable.Get(1491433960) + bufferProgressBar.Maximum + StringTable.Get(1491420728);
			ModeThreeMenuItem.Checked = AppSettings.GetSpindleRotation() == RotationDirection.CW || AppSettings.GetSpindleRotation() == RotationDirection.CCW;
			ModeOneMenuItem.Checked = AppSettings.GetOutputOneState() == SwitchState.On;
			ModeTwoMenuItem.Checked = AppSettings.GetOutputTwoState() == SwitchState.On;
			// Toolbar buttons copy the menu items rather than re-reading settings, so each button
			// and its menu item always agree.
			ModeThreeButton.Checked = ModeThreeMenuItem.Checked;
			ModeOneButton.Checked = ModeOneMenuItem.Checked;
			ModeTwoButton.Checked = ModeTwoMenuItem.Checked;
			// The option buttons test the same low seven aux-mask bits that the status text lists.
			option1Button.Checked = (AppSettings.GetAuxMask() & 1) == 1;
			option2Button.Checked = (AppSettings.GetAuxMask() & 2) == 2;
			option3Button.Checked = (AppSettings.GetAuxMask() & 4) == 4;
			option4Button.Checked = (AppSettings.GetAuxMask() & 8) == 8;
			option5Button.Checked = (AppSettings.GetAuxMask() & 0x10) == 16;
			option6Button.Checked = (AppSettings.GetAuxMask() & 0x20) == 32;
			option7Button.Checked = (AppSettings.GetAuxMask() & 0x40) == 64;
			input1MenuItem.Checked = AppSettings.GetBusyFlag();
			input1Button.Checked = input1MenuItem.Checked;
			input2MenuItem.Checked = AppSettings.GetHoldFlag();
			input2Button.Checked = input2MenuItem.Checked;
			// The transform counts as usable only when it is both valid and enabled in settings.
			bool axisOffsetUsable = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset, workOffsetUsable = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset, transformUsable = AppSettings.GetSettings().Transformation_Valid && AppSettings.GetSettings().Transformation_Enabled;
			checkAxisOffset.Enabled = axisOffsetUsable;
			checkOffsetActive.Enabled = workOffsetUsable;
			transformCheckBox.Enabled = transformUsable;
			// When the previous-tick snapshots lastAxisOffset, lastWorkOffset and lastTransformEnabled show that a value changed, the
			// checkboxes are resynced from current settings. On an unchanged tick the user's
			// manual check state is kept.
			if (!axisOffsetUsable)
			{
				checkAxisOffset.Checked = false;
			}
			else if (AppSettings.GetSettings().AxisOffset != lastAxisOffset)
			{
				// A change in either offset resyncs both checkboxes, not only the one that
				// changed.
				checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
				checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
			}

			if (!workOffsetUsable)
			{
				checkOffsetActive.Checked = false;
			}
			else if (AppSettings.GetWorkOffset() != lastWorkOffset)
			{
				checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
				checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
			}

			if (!transformUsable)
			{
				transformCheckBox.Checked = false;
			}
			else if (AppSettings.GetSettings().Transformation_Valid && AppSettings.GetSettings().Transformation_Enabled != lastTransformEnabled)
			{
				transformCheckBox.Checked = AppSettings.GetSettings().Transformation_Enabled;
			}

			transformAllCheckBox.Enabled = axisOffsetUsable || workOffsetUsable || transformUsable;
			// Disabled checkboxes were forced unchecked above. With only the axis offset usable
			// and checked, the other two are false, so the summary box shows Indeterminate.
			if (!(axisOffsetUsable || workOffsetUsable || transformUsable))
				transformAllCheckBox.Checked = false;
			else if (checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked)
				transformAllCheckBox.CheckState = CheckState.Checked;
			else if (!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked)
				transformAllCheckBox.CheckState = CheckState.Unchecked;
			else
				transformAllCheckBox.CheckState = CheckState.Indeterminate;

			// The transformation is applied first and then each enabled offset is subtracted, all
			// in GetDisplayUnits() units.
			AxisMotion position = (!transformCheckBox.Checked) ? AppSettings.GetMachinePosition().WithUnits(AppSettings.GetDisplayUnits()) : AppSettings.InverseTransform(AppSettings.GetMachinePosition()).WithUnits(AppSettings.GetDisplayUnits());
			if (checkAxisOffset.Checked)
			{
				position -= AppSettings.GetSettings().AxisOffset;
			}

			if (checkOffsetActive.Checked)
			{
				position -= AppSettings.GetWorkOffset();
			}

			// The position passed here already has the transformation and the enabled offsets
			// applied.
			axisPanel.ApplyAxisState(position);
			double number = 0.0;
			// Feed is shown only while a program is unfinished or GetQueuedMoves() is nonzero, and it is 0
			// while GetHoldFlag() is set.
			if (AppSettings.GetBufferFree() != AppSettings.GetBufferSize() || AppSettings.GetQueuedMoves() > 0u)
			{
				if (!AppSettings.GetHoldFlag())
				{
					CncMachine.VALUE value = AppSettings.GetAxisSpeed();
					// The speed is converted to display units before its number is taken, matching
					// the position readout.
					number = value.ToVALUE(AppSettings.GetDisplayUnits()).Number;
				}
			}

			// InvariantCulture keeps the number formatting the same whatever the system locale is.
			navigationBar.Text = string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491442831), number);
			// The text is not rewritten while the box has focus, so a value the user is typing is
			// not replaced on the next call.
			if (!toolPanel.GetValueBox().Focused)
			{
				toolPanel.GetValueBox().Text = string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491442831), AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number);
			}

			// PopulateSummaryList() runs only when the test depth differs from the previous call,
			// and the snapshot is updated right after.
			if (lastTestDepth != AppSettings.GetTestDepth())
			{
				PopulateSummaryList();
			}

			lastTestDepth = AppSettings.GetTestDepth();
			// Same pattern for the checksum: UpdateMenuState() runs only when it changed since the
			// previous call.
			if (lastChecksum != AppSettings.GetChecksum())
			{
				UpdateMenuState();
			}

			lastChecksum = AppSettings.GetChecksum();
			if (AppSettings.GetToolNumber() > 0)
			{
				Tool tool = AppSettings.GetSettings().Tools.GetTool(AppSettings.GetToolNumber());
				// A tool whose table entry has Number 0 or less shows the StringTable fallback
				// label instead of number and name.
				string toolLabel = ((tool.Number <= 0) ? StringTable.Get(1491345202) : (tool.Number + StringTable.Get(1491420909) + tool.Name));
				menuSetTool.ShortcutKeyDisplayString = toolLabel;
				// The tool is appended after every other status item, including the spindle speed.
				statusFlagsLabel.Text = statusFlagsLabel.Text + (statusFlagsLabel.Text.Length > 0 ? StringTable.Get(1491351822) : string.Empty) + StringTable.Get(1491388125) + toolLabel;
			}
			else
			{
				menuSetTool.ShortcutKeyDisplayString = StringTable.Get(1491345202);
			}
		}
		catch (Exception)
		{
		}

		try
		{
			// hasChanges simply mirrors GetChangeCount() > 0.
			if (AppSettings.GetChangeCount() > 0)
			{
				if (!hasChanges)
					hasChanges = true;
			}
			else
			{
				hasChanges = false;
			}
		}
		catch (Exception ex7)
		{
			throw new Exception(StringTable.Get(1491388096), ex7);
		}

		try
		{
			// A zero progress value clears the status text before the estimate below may rebuild
			// it.
			if (progressBar.Value == 0)
			{
				statusLabel.Text = string.Empty;
			}

			double total;
			if (AppContext.GetProgram() != null)
			{
				CncMachine.VALUE totalLength = AppContext.GetProgram().GetLength();
				// Total length and the done estimate below are both converted to millimeters, so
				// they can be compared and divided.
				total = totalLength.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
			}
			else
			{
				total = 0.0;
			}

			double done;
			// An estimate is made only while a run is active, more than 10 buffer entries are in
			// use, and the current segment has a linear move with SegmentIndex above 0.
			if (redrawRequested && AppSettings.GetBufferFree() < AppSettings.GetBufferSize() - 10 && AppSettings.GetCurrentSegment().GetLinearMove() != null && AppSettings.GetCurrentSegment().SegmentIndex > 0)
			{
				double segmentStart = AppSettings.GetCurrentSegment().GetLinearMove().GetFeedRate();
				CncMachine.VALUE segmentLength = AppSettings.GetCurrentSegment().GetLinearMove().GetTravel();
				// The value from GetFeedRate() is added to half the move's travel. For example,
				// 120 plus a 40 mm move gives 140.
				done = segmentStart + segmentLength.ToVALUE(AxisMapper.UNITS.Millimeters).Number / 2.0;
			}
			else
			{
				done = 0.0;
			}

			// Clamping to total keeps the progress bar's Value within its Maximum and the fraction
			// at or below 1.
			if (done > total)
				done = total;

			if (done > 0.0 && total > 0.0)
			{
				progressShown = true;
				statusLabel.Text = string.Empty;
				if (segmentCount > 0 && pathCount > 1)
					statusLabel.Text = statusLabel.Text + segmentCount + StringTable.Get(1491433960) + pathCount + StringTable.Get(1491420909);

				// Maximum is set before Value. Both are truncated to int, and done ≤ total means
				// (int)done ≤ (int)total.
				progressBar.Maximum = (int)total;
				progressBar.Value = (int)done;
				double fraction = done / total;
				// Example: done 140 of total 500 gives a fraction of 0.28, shown as 28 percent.
				statusLabel.Text = statusLabel.Text + (100.0 * fraction).ToString(StringTable.Get(1491420925)) + StringTable.Get(1491422083);
				TimeSpan timeSpan;
				if (AppSettings.GetFeedTimeFlag() && AppSettings.GetTestDepth().Number > 0.0)
				{
					// When the feed-time flag is set and the test depth is positive, remaining
					// minutes come from the remaining share of the program length divided by the
					// test depth. Otherwise they come from the job minutes. Both are scaled by
					// TimeCalcFactor.
					timeSpan = TimeSpan.FromMinutes((double)(AppSettings.GetSettings().TimeCalcFactor * (1.0 - fraction) * AppContext.GetProgram().GetLength() / AppSettings.GetTestDepth().Number));
				}
				else
				{
					timeSpan = TimeSpan.FromMinutes(AppSettings.GetSettings().TimeCalcFactor * (1.0 - fraction) * AppContext.GetProgram().GetJobMinutes());
				}

				if (timeSpan.Ticks > 0)
					statusLabel.Text = statusLabel.Text + StringTable.Get(1491420728) + string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388138), (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
			}
			else if (progressShown)
			{
				// The bar and text are reset only once after progress was shown, guarded by
				// progressShown.
				statusLabel.Text = string.Empty;
				progressBar.Value = 0;
				progressBar.Maximum = 0;
				progressShown = false;
			}
		}
		catch (Exception ex8)
		{
			throw new Exception(StringTable.Get(1491387919), ex8);
		}

		try
		{
			// The segment redraw runs only when the segment, machine position, work offset or
			// transform flag changed since the previous call.
			if (AppSettings.GetCurrentSegment() != currentProgram || AppSettings.GetMachinePosition() != lastMachinePosition || AppSettings.GetWorkOffset() != lastWorkOffset || AppSettings.GetSettings().Transformation_Enabled != lastTransformEnabled)
			{
				Segment3 segment = AppSettings.GetCurrentSegment();
				// LineNumber is 1-based. The bounds check keeps LineNumber - 1 a valid list index.
				if (segment.LineNumber > 0 && segment.LineNumber <= fileList.Items.Count && AppSettings.GetCpuLoad() > 0 && segment.HasMotion() && segment.LineNumber > 0)
				{
					if (segment.LineNumber < skippedCount)
						hasWarnings = true;

					skippedCount = segment.LineNumber;
					if (hasWarnings)
					{
						// segmentCount is never raised past elementCount + 1.
						if (segmentCount <= elementCount)
							segmentCount++;

						hasWarnings = false;
					}

					List<Segment3> list = new List<Segment3>();
					list.Add(segment);
					ShowSegments(list);
					// Selection and scroll handlers are detached while the list is updated from
					// code, so they do not react to this change. MultiSelect is off while the item
					// is selected and restored afterwards.
					if (!fileList.Items[segment.LineNumber - 1].Selected)
					{
						fileList.VirtualItemsSelectionRangeChanged -= OnVirtualSelectionChanged;
						fileList.SelectedIndexChanged -= OnListSelectionChanged;
						fileList.MultiSelect = false;
						fileList.Items[segment.LineNumber - 1].Selected = true;
						fileList.Items[segment.LineNumber - 1].EnsureVisible();
						fileList.MultiSelect = true;
						fileList.VirtualItemsSelectionRangeChanged += OnVirtualSelectionChanged;
						fileList.SelectedIndexChanged += OnListSelectionChanged;
					}

					if (segment.GetLinearMove() != null)
					{
						scrollBar.Scroll -= OnScrollMoved;
						scrollBar.ValueChanged -= OnScrollValueChanged;
						// Value is written only inside Minimum..Maximum, because a ScrollBar
						// throws on out-of-range values.
						if (segment.GetLinearMove().GetFeedRate() >= (double)scrollBar.Minimum && segment.GetLinearMove().GetFeedRate() <= (double)scrollBar.Maximum)
							scrollBar.Value = (int)segment.GetLinearMove().GetFeedRate();

						scrollBar.Scroll += OnScrollMoved;
						scrollBar.ValueChanged += OnScrollValueChanged;
					}
				}

				// The renderer is moved to the axis offset of the segment's coordinate system
				// before the home markers and tool are redrawn.
				MachineView.Renderer.SetAxesPosition(GetAxisOffsetForIndex(AppSettings.GetCurrentSegment().CoordinateSystem));
				MachineView.Renderer.UpdateHomeMarkers();
				MachineView.Renderer.UpdateMachineTool(false, redrawRequested);
				if (AppSettings.GetSettings().DisplayViewFollowTool)
					MachineView.Renderer.CenterOnTool();

				PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
				// The snapshot is a clone, not the live segment object that is modified in place
				// when a run stops.
				currentProgram = segment.Clone();
			}
		}
		catch (Exception)
		{
		}

		if (menuUpdatePending)
		{
			// One-shot flag: it is cleared before the menu update, so a later request sets it
			// again.
			menuUpdatePending = false;
			UpdateMenuState();
		}

		try
		{
			if (pauseDialogUpdatePending)
			{
				pauseDialogUpdatePending = false;
				if (AppSettings.GetHoldFlag())
				{
					// The pause dialog is created once and reused. Its closing handler is attached
					// only on creation.
					if (pauseDialog == null)
					{
						pauseDialog = new ConfirmDialog();
						pauseDialog.FormClosing += OnPauseDialogClosing;
					}

					// It is shown only when enabled in settings and while the settings dialog is
					// hidden.
					if (AppSettings.GetSettings().PauseDialog && !settingsDialog.Visible)
						pauseDialog.ShowReport(this, AppContext.GetTitle(), AppSettings.GetCurrentSegment());
				}
				else if (pauseDialog != null && pauseDialog.Visible)
				{
					// Releasing the hold closes a visible pause dialog.
					pauseDialog.Close();
				}
			}
		}
		catch (Exception ex9)
		{
			throw new Exception(StringTable.Get(1491387991), ex9);
		}

		if (sensorModePending)
		{
			// Only sensor modes 6 and 8 act. Any other pending mode just clears the flag.
			switch (pendingSensorMode)
			{
			case (SensorMode)6:
			case (SensorMode)8:
				// Both offset checkboxes are resynced from settings before the reload, whatever
				// the user had set.
				checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
				checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
				Cursor = Cursors.WaitCursor;
				try
				{
					try
					{
						ReloadMachineState();
					}
					catch (OutOfMemoryException)
					{
						// An OutOfMemoryException during the reload is reported in a dialog. Other
						// exceptions propagate after the cursor is restored.
						MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
					}
				}
				finally
				{
					Cursor = Cursors.Default;
				}

				PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
				ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
				break;
			}

			sensorModePending = false;
		}

		if (reloadPending && Form.ActiveForm != null && reloadPath != null)
		{
			// The flag is cleared first and set again only by the IOException path, so a
			// successful check is not repeated.
			reloadPending = false;
			bool changed = false;
			byte[] array = null;
			// FileShare.None is used so the hash is taken while no other writer has the file open.
			// If the file is locked, the check is skipped on this tick and tried on the next.
			try
			{
			using (FileStream fileStream = new FileStream(reloadPath, FileMode.Open, FileAccess.Read, FileShare.None))
			{
				using (SHA1Managed sHA1Managed = new SHA1Managed())
				{
					array = sHA1Managed.ComputeHash(fileStream);
					// A change is detected only against an earlier hash of equal length. With
					// fileHash null nothing counts as changed.
					if (fileHash != null && array != null && fileHash.Length == array.Length)
					{
						for (int i = 0; i < fileHash.Length; i++)
						{
							if (fileHash[i] != array[i])
							{
								changed = true;
								break;
							}
						}
					}
				}

				fileStream.Close();
			}
			}
			catch (IOException)
			{
				changed = false;
				// If the file still exists the check stays pending for the next call. If it is
				// gone, checking stops.
				reloadPending = File.Exists(reloadPath);
			}

			if (changed)
			{
				// The new hash is stored only when the content changed, and it becomes the
				// baseline for the next comparison.
				fileHash = array;
				using (FileStream sourceStream = new FileStream(reloadPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (ConditionalCloseStream closeStream = new ConditionalCloseStream(sourceStream))
					{
						// Close-base is off while OpenFile reads from the wrapper and is switched
						// on before the wrapper's own Close. The load uses currentFilePath, not
						// reloadPath.
						closeStream.SetCloseBase(false);
						OpenFile(currentFilePath, closeStream, true, loadResult);
						closeStream.SetCloseBase(true);
						closeStream.Close();
					}

					sourceStream.Close();
				}
			}
		}

		// The debug status line is built only in debug mode, with isBusy2 set and the file list
		// not focused.
		if (isBusy2 && AppContext.IsDebug() && !fileList.Focused)
		{
			statusLabel2.Text = StringTable.Get(1491456360) + (int)AppSettings.GetElapsed() + StringTable.Get(1491421976) + StringTable.Get(1491443583) + (AppSettings.GetBufferSize() - AppSettings.GetBufferFree()) + StringTable.Get(1491433960) + AppSettings.GetBufferSize();
			if (AppSettings.GetHoldFlag())
				statusLabel2.Text = statusLabel2.Text + StringTable.Get(1491388021);

			if (AppSettings.GetBusyFlag())
				statusLabel2.Text = statusLabel2.Text + StringTable.Get(1491388028);

			if (AppSettings.GetProbeFlag())
				statusLabel2.Text = statusLabel2.Text + StringTable.Get(1491388003);

			if (AppSettings.GetLimitFlag())
				statusLabel2.Text = statusLabel2.Text + StringTable.Get(1491388010);

			statusLabel2.Text = statusLabel2.Text + StringTable.Get(1491443555) + AppSettings.GetRunCount() + StringTable.Get(1491442839) + AppSettings.GetRotationX() + StringTable.Get(1491433960) + AppSettings.GetRotationA() + StringTable.Get(1491442843) + string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491442831), AppSettings.GetCycleTime()) + StringTable.Get(1491442864) + AppSettings.GetDelayTicks() + StringTable.Get(1491442856) + AppSettings.GetSpindleHigh() + StringTable.Get(1491442908) + AppSettings.GetSpindleLow() + StringTable.Get(1491442880) + AppSettings.GetChecksum().ToString(StringTable.Get(1491442932)) + (AppSettings.GetChecksumFlag() ? StringTable.Get(1491442939) : string.Empty) + StringTable.Get(1491442915) + AppSettings.GetSpindleChecksum().ToString(StringTable.Get(1491442932)) + (AppSettings.GetSpindleChecksumFlag() ? StringTable.Get(1491442939) : string.Empty) + StringTable.Get(1491388305) + AppSettings.GetInputWord1().ToString(StringTable.Get(1491442715)) + StringTable.Get(1491388293) + AppSettings.GetInputWord2().ToString(StringTable.Get(1491442715)) + StringTable.Get(1491442711) + AppSettings.GetAuxMask().ToString(StringTable.Get(1491442715)) + StringTable.Get(1491447759) + AppSettings.xvc().ToString(StringTable.Get(1491447795)) + StringTable.Get(1491420728) + AppSettings.GetDeviceMode() + StringTable.Get(1491388298) + AppSettings.xve() + StringTable.Get(1491420728) + AppSettings.GetControlType() + StringTable.Get(1491388351) + AppContext.Controller.GetQueuedCount().ToString() + StringTable.Get(1491422083) + StringTable.Get(1491442690) + AppSettings.GetCpuLoad() + StringTable.Get(1491433926) + AppSettings.GetCpuLoadPeak() + StringTable.Get(1491388323);
		}

		// This block also runs while idle when xvc() is past DateTime.MinValue, the run menu item
		// is disabled and the busy flag is off, so it can repeat on every such call.
		if (wasRunActive != redrawRequested || (!redrawRequested && AppSettings.xvc() > DateTime.MinValue && !runMenuItem.Enabled && !AppSettings.GetBusyFlag()))
		{
			try
			{
				MachineView.Renderer.UpdateMachineTool(false, redrawRequested);
				if (AppSettings.GetSettings().DisplayViewFollowTool)
					MachineView.Renderer.CenterOnTool();
			}
			catch (Exception ex10)
			{
				throw new Exception(StringTable.Get(1491388329), ex10);
			}

			try
			{
				UpdateMenuState();
			}
			catch (Exception ex11)
			{
				throw new Exception(StringTable.Get(1491388404), ex11);
			}

			try
			{
				PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
			}
			catch (Exception ex12)
			{
				throw new Exception(StringTable.Get(1491388189), ex12);
			}
		}

		// On the tick a run stops, the on-stop script runs at most once. onStopScriptStartedRun is carried forward
		// only when that script starts a new run.
		if (wasRunActive && !redrawRequested)
		{
			bool started = false;
			// The script runs only when enabled, when onStopScriptStartedRun is true and when busy
			// is false.
			if (AppSettings.GetSettings().ScriptsMachineOnStopEnabled && onStopScriptStartedRun && !busy)
			{
				try
				{
					using (ScriptRunner runner = new ScriptRunner())
					{
						try
						{
							runner.Run(AppSettings.GetSettings().ScriptsMachineOnStop, null, null, AppSettings.GetBusyFlag(), runStopped);
							if (runner.GetState().StartExec)
							{
								// A run is started only when the script's state asks for it, and
								// started then marks it.
								RunProgram(AppContext.GetProgram(), default(MotionSequencer.RunMode), 1, 0, false, null, null);
								started = true;
							}
						}
						catch (ErrorDetailException ex)
						{
							// ErrorDetailException adds its Detail and Title when they are not
							// null. Any other exception, including one from disposing the runner,
							// reaches the outer catch and shows only the generic message.
							MessageDialog.Show(AppContext.GetMainForm(), StringTable.Get(1491409926) + (ex.Detail == null ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + (ex.Title == null ? string.Empty : StringTable.Get(1491409967) + ex.Title), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
						}
					}
				}
				catch
				{
					MessageDialog.Show(AppContext.GetMainForm(), StringTable.Get(1491409926), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
				}
			}

			// Run counters, CPU peak, segment and line indexes, and the pending job are cleared on
			// every stop, whether or not the script ran.
			runStopped = false;
			onStopScriptStartedRun = started;
			AppSettings.SetRunCount(0);
			AppSettings.SetCpuLoadPeak(0);
			AppSettings.GetCurrentSegment().SegmentIndex = 0;
			AppSettings.GetCurrentSegment().LineNumber = 0;
			AppSettings.SetPendingJob(0);
		}

		// These snapshots feed the change checks of the next call.
		lastMachinePosition = AppSettings.GetMachinePosition();
		lastAxisOffset = AppSettings.GetSettings().AxisOffset;
		lastWorkOffset = AppSettings.GetWorkOffset();
		lastTransformEnabled = AppSettings.GetSettings().Transformation_Enabled;
		// The machine view is refreshed once per call, after all state above has been applied.
		MachineView.Refresh();
		ShowSplash = true;
	}
}
