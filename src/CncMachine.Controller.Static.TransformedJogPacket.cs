/*
 * Builds the payload for the ReadTransformed command. Byte 5 flags whether the coordinate
 * transformation is on, and offsets 6 to 37 hold eight 32-bit step values for the A2 and B2 button
 * layers at three different distances. The flag is captured once in the constructor, while
 * distances and scale factors are read from AppSettings each time BuildPayload runs. When the flag
 * is set, each motion passes through AppSettings.Transform before it is scaled to steps.
 */
using System;

public sealed class TransformedJogPacket : Command
{
	Boolean _transformation;

	public TransformedJogPacket()
		: base(CncCommand.ReadTransformed)
	{
		this._transformation = AppSettings.GetSettings().Transformation_Enabled;
	}

	#region Public Overriden Methods

	/// <inheritdoc/>
	public override byte[] BuildPayload()
	{
		base.BuildPayload();

		Byte control = (Byte)(0);

		if (this._transformation == true)
			control |= 0x01;

		SetPayload_Byte(ref _payload, 5, control);

		CncMachine.VALUE jogDistance = AppSettings.GetSettings().JogDistance;

		AxisMapper.AxisMotion physicalValue;
		AxisMapper.AxisMotion hardwareValue;
		Int32 val;

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.A2, jogDistance).WithUnits(AxisMapper.UNITS.Step);

		// Subtracting the transform of a freshly constructed motion cancels any part of
		// Transform's output that does not depend on its input. What remains is the jog's
		// displacement after transformation. The same correction repeats for every value below.
		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 6, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.B2, jogDistance).WithUnits(AxisMapper.UNITS.Step);

		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 10, val);

		// Offsets 14 and 18 repeat the A2 and B2 pair, using 1000 times CtrlPendantDistance
		// instead of JogDistance.
		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.A2, (1000.0 * AppSettings.GetSettings().CtrlPendantDistance)).WithUnits(AxisMapper.UNITS.Step);

		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 14, val);

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.B2, (1000.0 * AppSettings.GetSettings().CtrlPendantDistance)).WithUnits(AxisMapper.UNITS.Step);

		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		val = (Int32)(Math.Round(hardwareValue.ReduceRowsMax()));
		SetPayload_Int32(ref _payload, 18, val);

		// The last two pairs use a fixed 1000-step motion and are not collapsed with
		// ReduceRowsMax. Instead, the rounded step counts for hardware axes A and B are written
		// separately: A2 to offsets 22 and 26, B2 to 30 and 34.
		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.A2, new CncMachine.VALUE(1000d, AxisMapper.UNITS.Step));

		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		SetPayload_Int32(ref _payload, 22, (Int32)(Math.Round((Double)(hardwareValue.HwAxisToValue(CncMachine.HWAxis.A)))));
		SetPayload_Int32(ref _payload, 26, (Int32)(Math.Round((Double)(hardwareValue.HwAxisToValue(CncMachine.HWAxis.B)))));

		physicalValue = AxisMapper.AxisMotion.FromButtons(LayerMask.B2, new CncMachine.VALUE(1000d, AxisMapper.UNITS.Step));

		if (this._transformation == true)
			physicalValue = AppSettings.Transform(physicalValue.WithUnits(AxisMapper.UNITS.Step)) - AppSettings.Transform(new AxisMapper.AxisMotion(AxisMapper.UNITS.Step));

		hardwareValue = (AxisMapper.AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * physicalValue)).WithUnits(AxisMapper.UNITS.Step);
		SetPayload_Int32(ref _payload, 30, (Int32)(Math.Round((Double)(hardwareValue.HwAxisToValue(CncMachine.HWAxis.A)))));
		SetPayload_Int32(ref _payload, 34, (Int32)(Math.Round((Double)(hardwareValue.HwAxisToValue(CncMachine.HWAxis.B)))));

		return _payload;
	}

	#endregion
}
