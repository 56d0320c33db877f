/*
 * Fills the grouped list view infoList with a snapshot of one segment and the machine around it:
 * units, arc and spindle data, per-axis positions and offsets, tool details, job progress,
 * sequence number and comments. Rows are added through AddListRow and AddListRowNumeric, whose
 * last argument picks one of the five groups built here. When no segment is passed, the current
 * segment from AppSettings is shown instead, with two settings values in the arc rows. After the
 * rows are added, a closing pass blanks every item from clearStartIndex to the end and moves it
 * into the last group.
 */
using System;
using System.Windows.Forms;

public sealed partial class MainForm : System.Windows.Forms.Form {
	/// <summary>
	/// header becomes the title of group 0. useRelative chooses between relativeMotion and the
	/// machine position for the axis rows. progressOffset is added to the linear move's feed rate
	/// when job progress is worked out.
	/// </summary>
	private void PopulateInfo(string header, Segment3 segment, bool useRelative, AxisMapper.AxisMotion relativeMotion, double progressOffset) {
		// Set only when segment is null. It makes the radius and angle rows show settings values
		// instead of segment fields.
		bool useDefaults = false;
		bool keepSegmentTool = true;
		// The segment's own tool number is dropped in favour of the context tool when GetController reports
		// nothing positive. The setting comparison decides this, and only while the view is
		// neither frozen nor detailed. In the other cases keepSegmentTool stays true.
		if ((!this.isFrozen) && (!this.isDetailed) && ((AppContext.GetController() == null) || (AppContext.GetController().GetQueuedCount() <= 0))) {
			keepSegmentTool = AppSettings.GetBufferFree() < AppSettings.GetBufferSize();
		}
		if (segment == null) {
			useDefaults = true;
			segment = AppSettings.GetCurrentSegment();
		}
		// The closing loop blanks items from this index onward, so it is reset before any row is
		// added.
		this.clearStartIndex = 0;
		// Groups are rebuilt only when none exist or the first group has no items. Otherwise the
		// existing groups and items stay in place and only group 0's header is replaced.
		if ((this.infoList.Groups.Count == 0) || (this.infoList.Groups[0].Items.Count == 0)) {
			this.infoList.Groups.Clear();
			this.infoList.Items.Clear();
			// The order fixes the group indexes 0 to 4 passed to every AddListRow call, so
			// inserting a group here shifts every row. Indexes 2 and 3 both carry the "Tool"
			// header.
			this.infoList.Groups.Add(new System.Windows.Forms.ListViewGroup(string.Empty, System.Windows.Forms.HorizontalAlignment.Left));
			this.infoList.Groups.Add(new System.Windows.Forms.ListViewGroup(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ARC", "Arc"), System.Windows.Forms.HorizontalAlignment.Left));
			this.infoList.Groups.Add(new System.Windows.Forms.ListViewGroup(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TOOL", "Tool"), System.Windows.Forms.HorizontalAlignment.Left));
			this.infoList.Groups.Add(new System.Windows.Forms.ListViewGroup(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TOOL", "Tool"), System.Windows.Forms.HorizontalAlignment.Left));
			this.infoList.Groups.Add(new System.Windows.Forms.ListViewGroup(string.Empty, System.Windows.Forms.HorizontalAlignment.Left));
		}
		this.infoList.Groups[0].Header = header;
		// The enum name is the fallback text for any unit other than the two localized cases.
		string text = segment.Units.ToString();
		switch (segment.Units) {
		case AxisMapper.UNITS.Millimeters:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_MILLIMETERS", "Millimeters");
			break;
		case AxisMapper.UNITS.Inches:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_INCHES", "Inches");
			break;
		}
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_UNITS", "Units"), text, 0);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ARCDIRECTION", "Arc Direction"), segment.ArcDirection, 0);
		text = segment.PositionMode.ToString();
		switch (segment.PositionMode) {
		case AxisMapper.PositionMode.Incremental:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_INCREMENTAL", "Incremental");
			break;
		case AxisMapper.PositionMode.Absolute:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ABSOLUTE", "Absolute");
			break;
		}
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ACCUMULATION", "Accumulation"), text, 0);
		// "0.##########" gives up to ten decimals with trailing zeros dropped, and the invariant
		// culture always uses '.', so 12.50 shows as "12.5".
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_AXISSPEED", "Axis Speed"), AppSettings.GetAxisSpeed().ToVALUE(segment.Units).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture), 0);
		// The "mm" suffix is appended whenever GetFeedTimeFlag() is set, even when Units has converted the value
		// to inches.
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_CENTERX", "Center X"), segment.OriginU.ToVALUE(segment.Units).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture) + (AppSettings.GetFeedTimeFlag() ? "mm" : string.Empty), 0);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_CENTERY", "Center Y"), segment.OriginV.ToVALUE(segment.Units).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture) + (AppSettings.GetFeedTimeFlag() ? "mm" : string.Empty), 0);
		// The cast to object gives both branches of the conditional a common type, so either a
		// settings value or the segment field can be passed.
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ARCRADIUS", "Arc radius"), (useDefaults ? (object)AppSettings.GetOutputTwoState() : segment.Radius), 0);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ARCANGLE", "Arc Angle"), (useDefaults ? (object)AppSettings.GetOutputOneState() : segment.ArcAngle), 0);
		text = segment.SpindleDirection.ToString();
		switch (segment.SpindleDirection) {
		case AxisMapper.RotationDirection.Stopped:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_STOPPED", "Stopped");
			break;
		case AxisMapper.RotationDirection.CW:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SPINLEFTCW", "Spin left(CW)");
			break;
		case AxisMapper.RotationDirection.CCW:
			text = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SPINRIGHTCCW", "Spin right(CCW)");
			break;
		}
		// The bracketed speed appears only when SpindleSpeed is non-zero. It is rounded to one decimal, so
		// 1200.25 shows as "(1200.3)".
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SPINDIRECTION", "Spin Direction"), text + ((segment.SpindleSpeed != 0.0) ? "(" + segment.SpindleSpeed.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + ")" : string.Empty), 0);
		AxisMapper.AxisMotion motion;
		string suffix;
		// Relative motion is used as passed, without conversion to segment units, and its labels
		// get "(r)". The machine position branch converts to segment units and adds no suffix.
		if (useRelative) {
			motion = relativeMotion;
			suffix = "(r)";
		}
		else {
			AxisMapper.AxisMotion current = AppSettings.GetMachinePosition();
			motion = current.WithUnits(segment.Units);
			suffix = string.Empty;
		}
		// NumberOfAxes limits how many axis rows appear, in order A to I. For example, 3 gives
		// rows A, B and C. Zero or less gives none, and anything above 8 gives all nine.
		if (AppSettings.GetSettings().NumberOfAxes > 0) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.A), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 1) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.B), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 2) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.C), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 3) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.D), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 4) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.E), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 5) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.F), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 6) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.G), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 7) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.H), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 8) {
			this.AddListRowNumeric(AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I) + suffix, motion.HwAxisToValue(CncMachine.HWAxis.I), 1);
		}
		string offsetLabel = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_INCREMENTALOFFSET", "Incremental offset");
		// The offset rows use the same axis gating as the position rows, with the stored
		// AxisOffset converted to segment units first.
		AxisMapper.AxisMotion axisOffset = AppSettings.GetSettings().AxisOffset;
		AxisMapper.AxisMotion offset = axisOffset.WithUnits(segment.Units);
		if (AppSettings.GetSettings().NumberOfAxes > 0) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A), offset.HwAxisToValue(CncMachine.HWAxis.A), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 1) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B), offset.HwAxisToValue(CncMachine.HWAxis.B), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 2) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C), offset.HwAxisToValue(CncMachine.HWAxis.C), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 3) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D), offset.HwAxisToValue(CncMachine.HWAxis.D), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 4) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E), offset.HwAxisToValue(CncMachine.HWAxis.E), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 5) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F), offset.HwAxisToValue(CncMachine.HWAxis.F), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 6) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G), offset.HwAxisToValue(CncMachine.HWAxis.G), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 7) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H), offset.HwAxisToValue(CncMachine.HWAxis.H), 1);
		}
		if (AppSettings.GetSettings().NumberOfAxes > 8) {
			this.AddListRowNumeric(offsetLabel + "(" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I), offset.HwAxisToValue(CncMachine.HWAxis.I), 1);
		}
		// Only the Z component of the work offset is shown, converted to segment units, in group
		// 1.
		this.AddListRowNumeric(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_RANGECONSTRAINT", "Range constraint"), AppSettings.GetWorkOffset().WithUnits(segment.Units).GetZ(), 1);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_ABSOLUTE", "Absolute"), segment.UseOffset.ToString(), 1);
		// The tool number starts as the segment's CoordinateSystem. When a machine setup exists
		// and either keepSegmentTool is false or the value is 0, it takes the setup's tool number.
		// For example, CoordinateSystem 0 with a setup present shows the setup's tool. Without a
		// setup the segment value always stays.
		int toolNumber = segment.CoordinateSystem;
		if (AppContext.GetMachineSetup() != null) {
			if ((!keepSegmentTool) || (toolNumber == 0)) {
				toolNumber = AppContext.GetMachineSetup().GetToolNumber();
			}
		}
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TOOLNO", "Tool No."), toolNumber.ToString(), 2);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TOOLRADIUSCOMPENSATION", "Tool radius compensation"), segment.ToolRadiusCompensation.ToString(), 2);
		// Shows the active tool followed by the selected tool in brackets, for example "3(5)".
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TOOL", "Tool"), segment.ActiveTool.ToString() + "(" + segment.SelectedTool.ToString() + ")", 3);
		// The tool table is looked up by ActiveTool, not SelectedTool, so the name, shape and
		// diameter rows describe the active tool.
		CncMachine.Tool tool = AppSettings.GetSettings().Tools.GetTool(segment.ActiveTool);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_NAME", "Name"), tool.Name, 3);
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SHAPE", "Shape"), tool.Shape, 3);
		// Diameter is converted with GetDisplayUnits rather than the segment units, so it may show in
		// different units from the surrounding rows.
		this.AddListRowNumeric(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_DIAMETER", "Diameter"), tool.Diameter.ToVALUE(AppSettings.GetDisplayUnits()).Number, 3);
		// The "-D" and "-H" rows show the segment's tool radius and tool length, both converted to
		// segment units.
		this.AddListRowNumeric(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_RANGECONSTRAINT", "Range constraint") + "-D", segment.ToolRadius.ToVALUE(segment.Units).Number, 3);
		this.AddListRowNumeric(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_RANGECONSTRAINT", "Range constraint") + "-H", segment.ToolLength.ToVALUE(segment.Units).Number, 3);
		// There are three cases. With a linear move and a program, a percentage is shown. With
		// only a program, its total length is shown. With no program, an empty row is shown. In
		// every case exactly one job-progress row goes into group 4.
		if ((segment.GetLinearMove() != null) && (AppContext.GetProgram() != null)) {
			// The done length is built as a millimetre value before conversion, so GetFeedRate plus
			// progressOffset is treated as millimetres. With 50 mm done out of a 200 mm total, the
			// row reads "25%(50/200".
			CncMachine.VALUE doneValue = new CncMachine.VALUE(segment.GetLinearMove().GetFeedRate() + progressOffset, AxisMapper.UNITS.Millimeters);
			double done = doneValue.ToVALUE(segment.Units).Number;
			CncMachine.VALUE totalValue = AppContext.GetProgram().GetLength();
			// When total is 0, the double division gives Infinity or NaN, and that text is what
			// the percentage shows.
			double total = totalValue.ToVALUE(segment.Units).Number;
			string label = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_JOBPROGRESS", "Job progress");
			this.AddListRow(label, (100d * (done / total)).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture) + "%(" + done.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture) + "/" + total.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture), 4);
		}
		else if (AppContext.GetProgram() != null) {
			string msg = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_JOBPROGRESS", "Job progress");
			CncMachine.VALUE jobLength = AppContext.GetProgram().GetLength();
			// Without a linear move there is nothing done to measure against, so only the program
			// length is shown, in segment units.
			double length = jobLength.ToVALUE(segment.Units).Number;
			this.AddListRow(msg, length.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture), 4);
		}
		else {
			this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_JOBPROGRESS", "Job progress"), string.Empty, 4);
		}
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SEQ", "SEQ"), segment.LineNumber.ToString(), 4);
		// A null comment shows as empty. Otherwise leading and trailing whitespace is trimmed.
		this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_COMMENTS", "Comments"), (segment.Comment == null ? string.Empty : segment.Comment.Trim()), 4);
		// The blank row added in the else branch keeps the row count the same whether or not a
		// subprogram is set.
		if (!string.IsNullOrEmpty(segment.Subprogram)) {
			this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_SUBPROGRAM", "Subprogram"), segment.Subprogram, 4);
		}
		else {
			this.AddListRow(string.Empty, string.Empty, 4);
		}
		// Only in debug does an extra row labelled "Time" appear, holding the segment's command
		// text.
		if (AppContext.IsDebug()) {
			this.AddListRow(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_TIME", "Time"), segment.GetCommand(), 4);
		}
		// Runs from the last item down to clearStartIndex, emptying both subitem texts and moving
		// each item into the last group. Items before clearStartIndex are left untouched. Because
		// this method only resets clearStartIndex to 0, how many rows survive depends on what the
		// row-adding calls do to it.
		for (int index = this.infoList.Items.Count - 1; index >= this.clearStartIndex; index--) {
			this.infoList.Items[index].Group = this.infoList.Groups[this.infoList.Groups.Count - 1];
			this.infoList.Items[index].SubItems[0].Text = string.Empty;
			this.infoList.Items[index].SubItems[1].Text = string.Empty;
		}
	}
}
