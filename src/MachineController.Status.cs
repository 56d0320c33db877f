using static AxisMapper;
using CncMachine;

internal sealed partial class MachineController
{
    private static readonly DeviceMode[] ReportedModes = { DeviceMode.MK1, DeviceMode.MK2, DeviceMode.MK2_boot };

    /// <summary>
    /// Stores a status report in the AppSettings device state: identity and activation stamp,
    /// buffer room, run flags, the report's checksum, spindle, coolant and outputs, and the machine
    /// position from the step counts.
    /// </summary>
    private void ApplyStatus(DeviceStatus report)
    {
        AppSettings.SetDeviceMode(report.Mode < ReportedModes.Length ? ReportedModes[report.Mode] : DeviceMode.Unknown);
        AppSettings.SetControlType((ControlType)report.ControlType);
        AppSettings.SetDeviceSerial(report.Serial);
        AppSettings.SetLicenseDate(report.Stamp);
        AppSettings.SetBufferFree(report.FreeBuffer);
        AppSettings.SetBufferSize(report.BufferSize);
        AppSettings.SetBusyFlag(report.IsBusy());
        AppSettings.SetChecksum(report.Checksum);
        AppSettings.SetJobPaused(report.IsPaused());
        if ((report.Flags & DeviceStatus.FlagSpindle) == 0)
            AppSettings.SetSpindleRotation(RotationDirection.Stopped);
        else
            AppSettings.SetSpindleRotation((report.Flags & DeviceStatus.FlagSpindleCcw) != 0 ? RotationDirection.CCW : RotationDirection.CW);
        // Output one is M7 (mist), output two M8 (flood), as the M7/M8 handlers send them.
        AppSettings.SetOutputOneState((report.Flags & DeviceStatus.FlagMist) != 0 ? SwitchState.On : SwitchState.Off);
        AppSettings.SetOutputTwoState((report.Flags & DeviceStatus.FlagFlood) != 0 ? SwitchState.On : SwitchState.Off);
        AppSettings.SetAuxMask((int)report.Outputs);
        AppSettings.SetCurrentLine(report.SyncLine);
        AppSettings.SetProgramRunning(report.IsBusy() || GetQueuedCount() > 0);
        AppSettings.SetConnectionState(true);
        AppSettings.SetDisconnected(false);
        AppSettings.SetMachinePosition(StepsToPosition(report.Steps));
    }

    /// <summary>Machine position in millimetres from the nine hardware axis step counts.</summary>
    public static AxisMotion StepsToPosition(int[] steps)
    {
        AxisMotion stepsPerUnit = AppSettings.Current().AxisStepsPerUnit.WithUnits(UNITS.Millimeters);
        AxisMotion position = new AxisMotion(UNITS.Millimeters);
        for (int i = 0; i < 9; i++)
        {
            HWAxis axis = (HWAxis)(1 << i);
            double scale = (double)stepsPerUnit.HwAxisToValue(axis);
            if (scale != 0d)
                position.AddHardwareAxis(new VALUE(steps[i] / scale, UNITS.Millimeters), axis);
        }
        return position;
    }
}
