/*
 * Builds the jog status payload from the current settings and returns the _payload buffer. Byte 5
 * holds control flags. Bytes 6 to 41 hold nine 32-bit step counts, one for each button layer A2 to
 * I2. Bytes 42 to 50 copy the nine axis function settings, and byte 51 holds DirStepDelay. Every
 * setting is read through AppSettings.GetSettings() inside BuildPayload, so the payload reflects
 * the settings at the moment it is built.
 */
using System;

public sealed class JogStatusPacket : Command
{
	#region Public Overriden Methods

	/// <inheritdoc/>
	public override byte[] BuildPayload()
	{
		// Runs before any field is written, so every SetPayload_ call below writes on top of what
		// the base call leaves in _payload. Its return value is discarded.
		base.BuildPayload();

		// Becomes true if any of the nine axis function settings contains every bit of
		// NegativeDirectionMask. A partial match does not count, because each test compares the
		// masked value against the whole mask.
		Boolean needSetNegativeDirectionMasks = false;

		if ((AppSettings.GetSettings().Axis1Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis2Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis3Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis4Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis5Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis6Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis7Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis8Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		if ((AppSettings.GetSettings().Axis9Func & CncMachine.AxisFuncEnum.NegativeDirectionMask) == CncMachine.AxisFuncEnum.NegativeDirectionMask)
			needSetNegativeDirectionMasks = true;

		// Bit 0 means some axis has the negative-direction mask, bit 1 means decelerating soft
		// limits, and bit 2 means strict soft limits. Example: if only Axis3Func has the mask and
		// only SoftLimitsStrict is true, control = 0x01 | 0x04 = 0x05.
		Byte control = (Byte)(0);

		if (needSetNegativeDirectionMasks == true)
			control |= 0x01;

		if (AppSettings.GetSettings().SoftLimitsDecelerate == true)
			control |= 0x02;

		if (AppSettings.GetSettings().SoftLimitsStrict == true)
			control |= 0x04;

		SetPayload_Byte(ref _payload, 5, control);

		// Read once and reused for all nine button layers, so every step count below comes from
		// the same jog distance.
		CncMachine.VALUE jogDistance = AppSettings.GetSettings().JogDistance;

		AxisMapper.AxisMotion physicalValue;
		AxisMapper.AxisMotion hardwareValue;
		Int32 val;

		// Each layer goes through the same steps: build the motion at the jog distance, tag it as
		// steps, scale it by AxisStepsPerUnit, round each component, collapse it to one number
		// with ReduceRowsMax, then round and convert to Int32. Results go to offsets 6 + 4k for k
		// = 0 to 8 (6, 10, … 38), so the last fills bytes 38 to 41 and the axis bytes start at 42.
		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.A2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 6, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.B2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 10, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.C2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 14, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.D2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 18, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.E2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 22, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.F2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 26, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.G2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 30, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.H2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 34, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.I2, jogDistance).WithUnits(AxisMapper.UNITS.Step);
		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 38, val);

		// Each enum value is cast straight to Byte, so in the default unchecked context only its
		// low 8 bits reach the packet. Offsets 42 to 50 hold Axis1Func to Axis9Func in order.
		SetPayload_Byte(ref _payload, 42, (Byte)(AppSettings.GetSettings().Axis1Func));
		SetPayload_Byte(ref _payload, 43, (Byte)(AppSettings.GetSettings().Axis2Func));
		SetPayload_Byte(ref _payload, 44, (Byte)(AppSettings.GetSettings().Axis3Func));
		SetPayload_Byte(ref _payload, 45, (Byte)(AppSettings.GetSettings().Axis4Func));
		SetPayload_Byte(ref _payload, 46, (Byte)(AppSettings.GetSettings().Axis5Func));
		SetPayload_Byte(ref _payload, 47, (Byte)(AppSettings.GetSettings().Axis6Func));
		SetPayload_Byte(ref _payload, 48, (Byte)(AppSettings.GetSettings().Axis7Func));
		SetPayload_Byte(ref _payload, 49, (Byte)(AppSettings.GetSettings().Axis8Func));
		SetPayload_Byte(ref _payload, 50, (Byte)(AppSettings.GetSettings().Axis9Func));

		// Narrowed to one byte the same way, at the last offset this method writes.
		SetPayload_Byte(ref _payload, 51, (Byte)(AppSettings.GetSettings().DirStepDelay));

		return _payload;
	}

	#endregion
}
