using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CncMachine
{
    /// <summary>
    /// The settings record: machine, axes, I/O, display, tool sensor, import and window settings.
    /// Lengths and speeds are VALUEs kept in millimetres. The record is written to and read from a
    /// plain XML file (XmlSerializer over the public read/write properties); the per-axis AxisMotion
    /// views below are built from the stored per-axis values and are not written themselves.
    /// </summary>
    public partial class Setting
    {
        public AxisEnum Axis1 { get; set; } = AxisEnum.X;
        public VALUE Axis1Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis1Func { get; set; }
        public int Axis1HomeDir { get; set; } = -1;
        public VALUE Axis1HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis1HomeSeq { get; set; } = 0;
        public VALUE Axis1HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis1Invert { get; set; }
        public VALUE Axis1Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis1LimitSwitch1 { get; set; }
        public bool Axis1LimitSwitch2 { get; set; }
        public VALUE Axis1MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis1Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis1Reverse { get; set; }
        public bool Axis1SoftLimit { get; set; }
        public VALUE Axis1StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis2 { get; set; } = AxisEnum.Y;
        public VALUE Axis2Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis2Func { get; set; }
        public int Axis2HomeDir { get; set; } = -1;
        public VALUE Axis2HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis2HomeSeq { get; set; } = 0;
        public VALUE Axis2HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis2Invert { get; set; }
        public VALUE Axis2Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis2LimitSwitch1 { get; set; }
        public bool Axis2LimitSwitch2 { get; set; }
        public VALUE Axis2MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis2Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis2Reverse { get; set; }
        public bool Axis2SoftLimit { get; set; }
        public VALUE Axis2StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis3 { get; set; } = AxisEnum.Z;
        public VALUE Axis3Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis3Func { get; set; }
        public int Axis3HomeDir { get; set; } = -1;
        public VALUE Axis3HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis3HomeSeq { get; set; } = 0;
        public VALUE Axis3HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis3Invert { get; set; }
        public VALUE Axis3Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis3LimitSwitch1 { get; set; }
        public bool Axis3LimitSwitch2 { get; set; }
        public VALUE Axis3MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis3Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis3Reverse { get; set; }
        public bool Axis3SoftLimit { get; set; }
        public VALUE Axis3StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis4 { get; set; } = AxisEnum.None;
        public VALUE Axis4Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis4Func { get; set; }
        public int Axis4HomeDir { get; set; } = -1;
        public VALUE Axis4HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis4HomeSeq { get; set; } = 0;
        public VALUE Axis4HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis4Invert { get; set; }
        public VALUE Axis4Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis4LimitSwitch1 { get; set; }
        public bool Axis4LimitSwitch2 { get; set; }
        public VALUE Axis4MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis4Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis4Reverse { get; set; }
        public bool Axis4SoftLimit { get; set; }
        public VALUE Axis4StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis5 { get; set; } = AxisEnum.None;
        public VALUE Axis5Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis5Func { get; set; }
        public int Axis5HomeDir { get; set; } = -1;
        public VALUE Axis5HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis5HomeSeq { get; set; } = 0;
        public VALUE Axis5HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis5Invert { get; set; }
        public VALUE Axis5Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis5LimitSwitch1 { get; set; }
        public bool Axis5LimitSwitch2 { get; set; }
        public VALUE Axis5MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis5Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis5Reverse { get; set; }
        public bool Axis5SoftLimit { get; set; }
        public VALUE Axis5StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis6 { get; set; } = AxisEnum.None;
        public VALUE Axis6Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis6Func { get; set; }
        public int Axis6HomeDir { get; set; } = -1;
        public VALUE Axis6HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis6HomeSeq { get; set; } = 0;
        public VALUE Axis6HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis6Invert { get; set; }
        public VALUE Axis6Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis6LimitSwitch1 { get; set; }
        public bool Axis6LimitSwitch2 { get; set; }
        public VALUE Axis6MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis6Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis6Reverse { get; set; }
        public bool Axis6SoftLimit { get; set; }
        public VALUE Axis6StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis7 { get; set; } = AxisEnum.None;
        public VALUE Axis7Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis7Func { get; set; }
        public int Axis7HomeDir { get; set; } = -1;
        public VALUE Axis7HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis7HomeSeq { get; set; } = 0;
        public VALUE Axis7HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis7Invert { get; set; }
        public VALUE Axis7Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis7LimitSwitch1 { get; set; }
        public bool Axis7LimitSwitch2 { get; set; }
        public VALUE Axis7MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis7Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis7Reverse { get; set; }
        public bool Axis7SoftLimit { get; set; }
        public VALUE Axis7StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis8 { get; set; } = AxisEnum.None;
        public VALUE Axis8Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis8Func { get; set; }
        public int Axis8HomeDir { get; set; } = -1;
        public VALUE Axis8HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis8HomeSeq { get; set; } = 0;
        public VALUE Axis8HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis8Invert { get; set; }
        public VALUE Axis8Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis8LimitSwitch1 { get; set; }
        public bool Axis8LimitSwitch2 { get; set; }
        public VALUE Axis8MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis8Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis8Reverse { get; set; }
        public bool Axis8SoftLimit { get; set; }
        public VALUE Axis8StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public AxisEnum Axis9 { get; set; } = AxisEnum.None;
        public VALUE Axis9Acceleration { get; set; } = new VALUE(500, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9Backlash { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public AxisFuncEnum Axis9Func { get; set; }
        public int Axis9HomeDir { get; set; } = -1;
        public VALUE Axis9HomeGoTo { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int Axis9HomeSeq { get; set; } = 0;
        public VALUE Axis9HomeSetPosition { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9HomeSpeed { get; set; } = new VALUE(600, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9InitSpeed { get; set; } = new VALUE(60, AxisMapper.UNITS.Millimeters);
        public bool Axis9Invert { get; set; }
        public VALUE Axis9Limit1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9Limit2 { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool Axis9LimitSwitch1 { get; set; }
        public bool Axis9LimitSwitch2 { get; set; }
        public VALUE Axis9MaxSpeed { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9Offset { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9Park1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE Axis9Park2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Axis9Reverse { get; set; }
        public bool Axis9SoftLimit { get; set; }
        public VALUE Axis9StepsPerUnit { get; set; } = new VALUE(200, AxisMapper.UNITS.Millimeters);
        public VALUE AxisHomeReturnDistance { get; set; } = new VALUE(1, AxisMapper.UNITS.Millimeters);
        public bool AxisHomeSeqEnabled { get; set; }
        public bool CheckBoundaries { get; set; } = true;
        public bool CheckCRC { get; set; }
        public int ColorDisplayAxes { get; set; } = System.Drawing.Color.White.ToArgb();
        public int ColorDisplayAxesDef { get; set; } = System.Drawing.Color.White.ToArgb();
        public int ColorDisplayBackground { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorDisplayBackgroundDef { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorDisplayExtents { get; set; } = System.Drawing.Color.Yellow.ToArgb();
        public int ColorDisplayExtentsDef { get; set; } = System.Drawing.Color.Yellow.ToArgb();
        public int ColorDisplayExtentsFeed { get; set; } = System.Drawing.Color.Orange.ToArgb();
        public int ColorDisplayExtentsFeedDef { get; set; } = System.Drawing.Color.Orange.ToArgb();
        public int ColorDisplayGauges { get; set; } = System.Drawing.Color.LightGray.ToArgb();
        public int ColorDisplayGaugesDef { get; set; } = System.Drawing.Color.LightGray.ToArgb();
        public int ColorDisplayGrid { get; set; } = System.Drawing.Color.DimGray.ToArgb();
        public int ColorDisplayGridDef { get; set; } = System.Drawing.Color.DimGray.ToArgb();
        public int ColorDisplayLimits { get; set; } = System.Drawing.Color.Red.ToArgb();
        public int ColorDisplayLimitsDef { get; set; } = System.Drawing.Color.Red.ToArgb();
        public int ColorDisplayMaterial { get; set; } = System.Drawing.Color.SaddleBrown.ToArgb();
        public int ColorDisplayMaterialDef { get; set; } = System.Drawing.Color.SaddleBrown.ToArgb();
        public int ColorDisplayPositionG28 { get; set; } = System.Drawing.Color.Magenta.ToArgb();
        public int ColorDisplayPositionG28Def { get; set; } = System.Drawing.Color.Magenta.ToArgb();
        public int ColorDisplayPositionG30 { get; set; } = System.Drawing.Color.Violet.ToArgb();
        public int ColorDisplayPositionG30Def { get; set; } = System.Drawing.Color.Violet.ToArgb();
        public int ColorDisplayPositionPark1 { get; set; } = System.Drawing.Color.Orchid.ToArgb();
        public int ColorDisplayPositionPark1Def { get; set; } = System.Drawing.Color.Orchid.ToArgb();
        public int ColorDisplayPositionPark2 { get; set; } = System.Drawing.Color.Plum.ToArgb();
        public int ColorDisplayPositionPark2Def { get; set; } = System.Drawing.Color.Plum.ToArgb();
        public int ColorDisplayPositionSimulation { get; set; } = System.Drawing.Color.Lime.ToArgb();
        public int ColorDisplayPositionSimulationDef { get; set; } = System.Drawing.Color.Lime.ToArgb();
        public int ColorDisplayPositionStoredPos { get; set; } = System.Drawing.Color.Gold.ToArgb();
        public int ColorDisplayPositionStoredPosDef { get; set; } = System.Drawing.Color.Gold.ToArgb();
        public int ColorDisplayPositionTool { get; set; } = System.Drawing.Color.Silver.ToArgb();
        public int ColorDisplayPositionToolChange { get; set; } = System.Drawing.Color.Khaki.ToArgb();
        public int ColorDisplayPositionToolChangeDef { get; set; } = System.Drawing.Color.Khaki.ToArgb();
        public int ColorDisplayPositionToolDef { get; set; } = System.Drawing.Color.Silver.ToArgb();
        public int ColorDisplayPositionToolLength { get; set; } = System.Drawing.Color.SkyBlue.ToArgb();
        public int ColorDisplayPositionToolLengthDef { get; set; } = System.Drawing.Color.SkyBlue.ToArgb();
        public int ColorDisplayPositionWire { get; set; } = System.Drawing.Color.LightCoral.ToArgb();
        public int ColorDisplayPositionWireDef { get; set; } = System.Drawing.Color.LightCoral.ToArgb();
        public int ColorDisplayPositionWireSkin { get; set; } = System.Drawing.Color.MistyRose.ToArgb();
        public int ColorDisplayPositionWireSkinDef { get; set; } = System.Drawing.Color.MistyRose.ToArgb();
        public int ColorDisplayToolpathCompleted { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorDisplayToolpathCompletedDef { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorDisplayToolpathDirection { get; set; } = System.Drawing.Color.Yellow.ToArgb();
        public int ColorDisplayToolpathDirectionDef { get; set; } = System.Drawing.Color.Yellow.ToArgb();
        public int ColorDisplayToolpathFeed { get; set; } = System.Drawing.Color.DeepSkyBlue.ToArgb();
        public int ColorDisplayToolpathFeedDef { get; set; } = System.Drawing.Color.DeepSkyBlue.ToArgb();
        public int ColorDisplayToolpathHoover { get; set; } = System.Drawing.Color.White.ToArgb();
        public int ColorDisplayToolpathHooverDef { get; set; } = System.Drawing.Color.White.ToArgb();
        public int ColorDisplayToolpathSelected { get; set; } = System.Drawing.Color.Red.ToArgb();
        public int ColorDisplayToolpathSelectedDef { get; set; } = System.Drawing.Color.Red.ToArgb();
        public int ColorDisplayToolpathTraverse { get; set; } = System.Drawing.Color.LimeGreen.ToArgb();
        public int ColorDisplayToolpathTraverseDef { get; set; } = System.Drawing.Color.LimeGreen.ToArgb();
        public int ColorGCodeAxisWords { get; set; } = System.Drawing.Color.Blue.ToArgb();
        public int ColorGCodeAxisWordsDef1 { get; set; } = System.Drawing.Color.Blue.ToArgb();
        public int ColorGCodeAxisWordsDef2 { get; set; } = System.Drawing.Color.CornflowerBlue.ToArgb();
        public int ColorGCodeComment { get; set; } = System.Drawing.Color.Green.ToArgb();
        public int ColorGCodeCommentDef1 { get; set; } = System.Drawing.Color.Green.ToArgb();
        public int ColorGCodeCommentDef2 { get; set; } = System.Drawing.Color.LightGreen.ToArgb();
        public bool ColorGCodeEnabled { get; set; } = true;
        public int ColorGCodeFWord { get; set; } = System.Drawing.Color.DarkOrange.ToArgb();
        public int ColorGCodeFWordDef1 { get; set; } = System.Drawing.Color.DarkOrange.ToArgb();
        public int ColorGCodeFWordDef2 { get; set; } = System.Drawing.Color.DarkOrange.ToArgb();
        public int ColorGCodeGWord { get; set; } = System.Drawing.Color.DarkBlue.ToArgb();
        public int ColorGCodeGWordDef1 { get; set; } = System.Drawing.Color.DarkBlue.ToArgb();
        public int ColorGCodeGWordDef2 { get; set; } = System.Drawing.Color.LightSkyBlue.ToArgb();
        public int ColorGCodeIJKRWord { get; set; } = System.Drawing.Color.Teal.ToArgb();
        public int ColorGCodeIJKRWordDef1 { get; set; } = System.Drawing.Color.Teal.ToArgb();
        public int ColorGCodeIJKRWordDef2 { get; set; } = System.Drawing.Color.Teal.ToArgb();
        public int ColorGCodeLineNo { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeLineNoDef1 { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeLineNoDef2 { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeMWord { get; set; } = System.Drawing.Color.DarkRed.ToArgb();
        public int ColorGCodeMWordDef1 { get; set; } = System.Drawing.Color.DarkRed.ToArgb();
        public int ColorGCodeMWordDef2 { get; set; } = System.Drawing.Color.Salmon.ToArgb();
        public int ColorGCodeNWord { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeNWordDef1 { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeNWordDef2 { get; set; } = System.Drawing.Color.Gray.ToArgb();
        public int ColorGCodeNumbers { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorGCodeNumbersDef1 { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorGCodeNumbersDef2 { get; set; } = System.Drawing.Color.White.ToArgb();
        public bool ColorGCodeNumbersEnabled { get; set; } = true;
        public int ColorGCodeOWord { get; set; } = System.Drawing.Color.Purple.ToArgb();
        public int ColorGCodeOWordDef1 { get; set; } = System.Drawing.Color.Purple.ToArgb();
        public int ColorGCodeOWordDef2 { get; set; } = System.Drawing.Color.Purple.ToArgb();
        public int ColorGCodeOther { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorGCodeOtherDef1 { get; set; } = System.Drawing.Color.Black.ToArgb();
        public int ColorGCodeOtherDef2 { get; set; } = System.Drawing.Color.White.ToArgb();
        public int ColorGCodeSWord { get; set; } = System.Drawing.Color.Brown.ToArgb();
        public int ColorGCodeSWordDef1 { get; set; } = System.Drawing.Color.Brown.ToArgb();
        public int ColorGCodeSWordDef2 { get; set; } = System.Drawing.Color.Brown.ToArgb();
        public int ColorGCodeTWord { get; set; } = System.Drawing.Color.DarkMagenta.ToArgb();
        public int ColorGCodeTWordDef1 { get; set; } = System.Drawing.Color.DarkMagenta.ToArgb();
        public int ColorGCodeTWordDef2 { get; set; } = System.Drawing.Color.DarkMagenta.ToArgb();
        public int ColorMain { get; set; } = System.Drawing.Color.SteelBlue.ToArgb();
        public int CoolantM7_OutputPin { get; set; }
        public int CoolantM8_OutputPin { get; set; }
        public bool Coolant_I2C { get; set; }
        public byte Coolant_I2CAddress { get; set; }
        public bool Coolant_I2CLowSpeed { get; set; }
        public byte Coolant_I2CRegister { get; set; }
        public int CtrlKeysInvert { get; set; }
        public VALUE CtrlPendantDistance { get; set; } = new VALUE(0.01, AxisMapper.UNITS.Millimeters);
        public VALUE CtrlPendantMaxSpeed { get; set; } = new VALUE(1000, AxisMapper.UNITS.Millimeters);
        public bool CtrlPendantUseAxis { get; set; }
        public bool CtrlPendantUseButton { get; set; }
        public bool CtrlPendantUseDistance { get; set; }
        public bool CtrlPendantUseEStop { get; set; }
        public bool CtrlPendantUseEncoder { get; set; }
        public string Description { get; set; } = string.Empty;
        public int DirStepDelay { get; set; }
        public bool DisplayFastUpdate { get; set; }
        public int DisplayLimit { get; set; } = 1000000;
        public int DisplayMaterial { get; set; }
        public bool DisplayMaterialSolid { get; set; }
        public System.Windows.Forms.Orientation DisplayOrientation { get; set; } = System.Windows.Forms.Orientation.Vertical;
        public int DisplayPosHeight { get; set; } = 768;
        public int DisplayPosLeft { get; set; } = 50;
        public int DisplayPosState { get; set; }
        public int DisplayPosTop { get; set; } = 50;
        public int DisplayPosWidth { get; set; } = 1024;
        public float DisplayPosX { get; set; }
        public float DisplayPosY { get; set; }
        public float DisplayPosZ { get; set; }
        public int DisplayProjection { get; set; }
        public VALUE DisplayResolution { get; set; } = new VALUE(0.1, AxisMapper.UNITS.Millimeters);
        public float DisplayRotX { get; set; }
        public float DisplayRotY { get; set; }
        public float DisplayRotZ { get; set; }
        public int DisplaySegments { get; set; } = 100000;
        public bool DisplayToolbarLarge { get; set; }
        public bool DisplayTransformMirrorX { get; set; }
        public bool DisplayTransformMirrorY { get; set; }
        public double DisplayTransformRotation { get; set; }
        public bool DisplayViewArrows { get; set; }
        public bool DisplayViewAxes { get; set; } = true;
        public bool DisplayViewBox { get; set; }
        public bool DisplayViewCompleted { get; set; } = true;
        public bool DisplayViewDirection { get; set; } = true;
        public bool DisplayViewExtents { get; set; } = true;
        public bool DisplayViewExtentsFeed { get; set; }
        public bool DisplayViewFollowTool { get; set; }
        public bool DisplayViewGaugeA { get; set; }
        public bool DisplayViewGaugeB { get; set; }
        public bool DisplayViewGaugeC { get; set; }
        public bool DisplayViewGaugeU { get; set; }
        public bool DisplayViewGaugeV { get; set; }
        public bool DisplayViewGaugeW { get; set; }
        public bool DisplayViewGaugeX { get; set; } = true;
        public bool DisplayViewGaugeY { get; set; } = true;
        public bool DisplayViewGaugeZ { get; set; } = true;
        public bool DisplayViewGrid { get; set; } = true;
        public bool DisplayViewHome { get; set; }
        public bool DisplayViewHover { get; set; } = true;
        public bool DisplayViewLabels { get; set; } = true;
        public bool DisplayViewPark { get; set; }
        public bool DisplayViewStoredPos { get; set; }
        public bool DisplayViewTool { get; set; } = true;
        public bool DisplayViewToolChange { get; set; }
        public bool DisplayViewToolHandle { get; set; }
        public bool DisplayViewToolLength { get; set; }
        public bool DisplayViewToolRadius { get; set; }
        public int DisplayViewToolSize { get; set; } = 1;
        public bool DisplayWindowJogVisible { get; set; }
        public int DisplayWindowJogX { get; set; } = 100;
        public int DisplayWindowJogY { get; set; } = 100;
        public float DisplayZoom { get; set; } = 1f;
        public bool DoCheckDriver { get; set; }
        public bool DoCheckUpdate { get; set; }
        public bool DoReadWritePosition { get; set; }
        public bool DxfImport_CopyXYZUVW { get; set; }
        public bool ExtPinEnabled { get; set; }
        public bool ExtPinInvert { get; set; }
        public bool ExtPinIsEStop { get; set; }
        public bool ExtPinIsPause { get; set; }
        public bool ExtPinTriggerOnly { get; set; }
        public VALUE Feed { get; set; } = new VALUE(1000, AxisMapper.UNITS.Millimeters);
        [XmlIgnore] public string Filename { get; set; } = string.Empty;
        public string GCodeEditor { get; set; } = string.Empty;
        public VALUE GerberImport_Depth { get; set; } = new VALUE(0.1, AxisMapper.UNITS.Millimeters);
        public bool GerberImport_DrillPads { get; set; }
        public VALUE GerberImport_DrillPadsDepth { get; set; } = new VALUE(1.6, AxisMapper.UNITS.Millimeters);
        public bool GerberImport_DrillPadsPause { get; set; }
        public VALUE GerberImport_FeedSpeed { get; set; } = new VALUE(300, AxisMapper.UNITS.Millimeters);
        public bool GerberImport_MarkPads { get; set; }
        public bool GerberImport_MarkPadsPause { get; set; }
        public bool GerberImport_Mirror { get; set; }
        public VALUE GerberImport_PlungeSpeed { get; set; } = new VALUE(100, AxisMapper.UNITS.Millimeters);
        public RoutingModeEnum GerberImport_RoutingMode { get; set; }
        public VALUE GerberImport_SafeHeight { get; set; } = new VALUE(2, AxisMapper.UNITS.Millimeters);
        public bool GerberImport_Sort { get; set; }
        public bool GerberImport_UsePads { get; set; } = true;
        public bool GerberImport_UsePolygons { get; set; } = true;
        public bool GerberImport_UseTracks { get; set; } = true;
        public VALUE GerberImport_ZeroHeight { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool GoToPositionUseHomingSequence { get; set; }
        public bool HelixEnabled { get; set; } = true;
        public int InputKeysInvert { get; set; }
        public bool InputUseEStop { get; set; }
        public bool InputUsePause { get; set; }
        public bool InputUseStart { get; set; }
        public bool InputUseStop { get; set; }
        public bool InputUseToolSensor { get; set; }
        public VALUE InterpolationResolution { get; set; } = new VALUE(0.1, AxisMapper.UNITS.Millimeters);
        public bool JogDecelerate { get; set; } = true;
        public bool JogDisable { get; set; }
        public VALUE JogDistance { get; set; } = new VALUE(1, AxisMapper.UNITS.Millimeters);
        public int JogKeysInvert { get; set; }
        public bool JogKeysInvertShift { get; set; }
        public VALUE JogMaxSpeed { get; set; } = new VALUE(1000, AxisMapper.UNITS.Millimeters);
        public bool JogReverse12 { get; set; }
        public bool JogReverse34 { get; set; }
        public bool JogShiftIsStep { get; set; }
        public int JogShuttleAxis { get; set; }
        public JogStyleEnum JogStyle { get; set; }
        public bool JogSwap { get; set; }
        public string Language { get; set; } = string.Empty;
        /// <summary>The position of Language among the loaded language tables; -1 when it is none of them.</summary>
        public int LanguageIdx { get { return AppContext.Languages().FindCodeIndex(Language); } }
        public DateTime LastApplicatonStart { get; set; } = DateTime.MinValue;
        public DateTime LastCheckUpdate { get; set; } = DateTime.MinValue;
        public string LastFileOpen { get; set; } = string.Empty;
        public string LastFileOtherOpen { get; set; } = string.Empty;
        public string LastFileSettingsOpen { get; set; } = string.Empty;
        public int LimitKeysInvert { get; set; }
        public bool LimitKeysInvertShift { get; set; }
        public bool LimitKeysLockOtherAxes { get; set; }
        public bool LimitKeysSingleInput { get; set; }
        public bool LimitKeysSingleInputShift { get; set; }
        public bool ListMoveEnabled { get; set; } = true;
        public int LookaheadAngle { get; set; } = 30;
        public bool LookaheadDominantEnabled { get; set; } = true;
        public VALUE LookaheadRadius { get; set; } = new VALUE(0.1, AxisMapper.UNITS.Millimeters);
        public bool MDIFocus { get; set; }
        public MachineTypeEnum MachineType { get; set; }
        public bool MeasureSpeed { get; set; }
        public string Notes { get; set; } = string.Empty;
        public int NumberOfAxes { get; set; } = 3;
        public VALUE OptimizationThreshold { get; set; } = new VALUE(0.01, AxisMapper.UNITS.Millimeters);
        public bool Out1Invert { get; set; }
        public bool Out2Invert { get; set; }
        public bool Out3Invert { get; set; }
        public bool Out4Invert { get; set; }
        public bool Out5Invert { get; set; }
        public bool Out6Invert { get; set; }
        public bool Out7Invert { get; set; }
        public byte OutCurrentPosition_AxesCount { get; set; } = 3;
        public bool OutCurrentPosition_I2C { get; set; }
        public byte OutCurrentPosition_I2CAddress { get; set; }
        public bool OutCurrentPosition_I2CLowSpeed { get; set; }
        public bool OutCurrentPosition_UART { get; set; }
        public uint OutCurrentPosition_UART_BAUD { get; set; } = 9600;
        public bool OutM62M63_I2C { get; set; }
        public byte OutM62M63_I2CAddress { get; set; }
        public bool OutM62M63_I2CLowSpeed { get; set; }
        public byte OutM62M63_I2CRegister { get; set; }
        public bool OutM62M63_Output { get; set; }
        public bool OutM64M65_I2C { get; set; }
        public byte OutM64M65_I2CAddress { get; set; }
        public bool OutM64M65_I2CLowSpeed { get; set; }
        public byte OutM64M65_I2CRegister { get; set; }
        public bool OutM64M65_Output { get; set; }
        public bool OutMotorEnableInvert { get; set; }
        public bool OutMotorEnable_OnExit { get; set; }
        public bool OutMotorEnable_Output { get; set; }
        public bool OutputsOffOnStop { get; set; } = true;
        public bool PauseDecelerate { get; set; } = true;
        public bool PauseDialog { get; set; }
        public int Pause_OutputPin { get; set; }
        public uint RPMMulti { get; set; } = 1;
        [XmlIgnore] public bool ReadOnlyInt { get; set; }
        public List<string> RecentFiles { get; set; } = new List<string>();
        public bool ReloadChanges { get; set; }
        public string ScriptsGCodeOnCommand { get; set; } = string.Empty;
        public bool ScriptsGCodeOnCommandEnabled { get; set; }
        public string ScriptsGeneralOnAppStart { get; set; } = string.Empty;
        public bool ScriptsGeneralOnAppStartEnabled { get; set; }
        public string ScriptsGeneralOnOpen { get; set; } = string.Empty;
        public bool ScriptsGeneralOnOpenEnabled { get; set; }
        public string ScriptsMachineOnEnd { get; set; } = string.Empty;
        public bool ScriptsMachineOnEndEnabled { get; set; }
        public string ScriptsMachineOnStart { get; set; } = string.Empty;
        public bool ScriptsMachineOnStartEnabled { get; set; }
        public string ScriptsMachineOnStartLoop { get; set; } = string.Empty;
        public bool ScriptsMachineOnStartLoopEnabled { get; set; }
        public string ScriptsMachineOnStop { get; set; } = string.Empty;
        public bool ScriptsMachineOnStopEnabled { get; set; }
        public int Serial { get; set; }
        public int SerialBak { get; set; }
        public bool SetOffset { get; set; }
        public bool SetPositionEnable { get; set; }
        public string SkinName { get; set; } = string.Empty;
        public bool SoftLimitsDecelerate { get; set; } = true;
        public bool SoftLimitsEnable { get; set; }
        public bool SoftLimitsStrict { get; set; }
        public SpeedCalcAxesEnum SpeedCalcAxes { get; set; }
        public bool SpeedOverride { get; set; }
        public bool SpeedOverrideFeedOnly { get; set; }
        public double SpeedTolerance { get; set; }
        public double Spindle_DelayCCWOff { get; set; }
        public double Spindle_DelayCCWOn { get; set; }
        public double Spindle_DelayCWOff { get; set; }
        public double Spindle_DelayCWOn { get; set; }
        public int Spindle_DirectionOutputPin { get; set; }
        public bool Spindle_I2C { get; set; }
        public byte Spindle_I2CAddress { get; set; }
        public uint Spindle_I2CBaseFreq { get; set; }
        public bool Spindle_I2CLowSpeed { get; set; }
        public byte Spindle_I2CRegister { get; set; }
        public uint Spindle_I2CSpeedMax { get; set; } = 24000;
        public uint Spindle_I2CSpeedMin { get; set; }
        public int Spindle_OutputPin { get; set; }
        public bool Spindle_Pause { get; set; }
        public bool Spindle_RCController { get; set; }
        public int Spindle_RCControllerHi { get; set; }
        public int Spindle_RCControllerLo { get; set; }
        public double Spindle_SpeedMax { get; set; } = 24000;
        public double Spindle_SpeedMin { get; set; }
        public int Spindle_SpeedOutputPin { get; set; }
        public bool SplitArcs { get; set; }
        public bool StopDecelerate { get; set; } = true;
        public bool StrictSpeedLimits { get; set; }
        public double TimeCalcFactor { get; set; } = 1.0;
        public bool ToolChange_AutoCompensate { get; set; }
        public bool ToolChange_AutoReturn { get; set; }
        public double ToolChange_BlowDelay { get; set; }
        public int ToolChange_BlowOutputPin { get; set; }
        public bool ToolChange_Enable { get; set; }
        public bool ToolChange_LeaveSpindleOn { get; set; }
        public double ToolChange_LockDelay { get; set; }
        public int ToolChange_LockOutputPin { get; set; }
        public VALUE ToolChange_MoveLoadedX { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveLoadedX2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveLoadedY { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveLoadedY2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveLoadedZ { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveLoadedZ2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedX { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedX2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedY { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedY2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedZ { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolChange_MoveUnloadedZ2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool ToolChange_Pause { get; set; }
        public bool ToolChange_PauseSpindle { get; set; }
        public bool ToolChange_PauseSpindle2 { get; set; }
        public ToolChangePosEnum ToolChange_Pos { get; set; }
        public VALUE ToolChange_SafeHeight { get; set; } = new VALUE(10, AxisMapper.UNITS.Millimeters);
        public bool ToolChange_SkipAlreadyActive { get; set; }
        public VALUE ToolChange_Speed { get; set; } = new VALUE(1000, AxisMapper.UNITS.Millimeters);
        public bool ToolChange_ToolLength { get; set; }
        public bool ToolChange_UseDefaultTool { get; set; }
        public bool ToolChange_ZAxisFirst { get; set; }
        public bool ToolChange_ZAxisOnly { get; set; }
        public VALUE ToolSensor_Center_Outside { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Center_Radius { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Center_ReturnDistance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Center_Size { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Center_Thickness { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Corner_Length { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Corner_Outside { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Corner_ReturnDistance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Corner_Size { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Corner_Thickness { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public double ToolSensor_Digitize3D_Angle { get; set; }
        public VALUE ToolSensor_Digitize3D_Depth { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_Distance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_Limit { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_Raster { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_Tip { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_X { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Digitize3D_Y { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public int ToolSensor_Dir { get; set; } = -1;
        public int ToolSensor_Edge_Count { get; set; } = 3;
        public VALUE ToolSensor_Edge_Length { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Edge_Retract { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Edge_ReturnDistance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Edge_Size { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool ToolSensor_Enabled { get; set; }
        public VALUE ToolSensor_Grid_Height { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Grid_Length { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Grid_Retract { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Grid_ReturnDistance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Grid_X { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Grid_Y { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_LocationX { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_LocationY { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Movable_Height { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Movable_Retract { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Movable_ReturnDistance { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Movable_Size { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_MoveX { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_MoveY { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Offset_X { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Offset_Y { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Offset_Z { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_PositionZ { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool ToolSensor_Return { get; set; }
        public VALUE ToolSensor_ReturnDistance { get; set; } = new VALUE(2, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_SafeHeight { get; set; } = new VALUE(10, AxisMapper.UNITS.Millimeters);
        public VALUE ToolSensor_Speed { get; set; } = new VALUE(100, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointX1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointX2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointX3 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointY1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointY2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransFromPointY3 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointX1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointX2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointX3 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointY1 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointY2 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public VALUE TransToPointY3 { get; set; } = new VALUE(0, AxisMapper.UNITS.Millimeters);
        public bool Transformation_Enabled { get; set; }
        public double Transformation_ParamA0 { get; set; }
        public double Transformation_ParamA1 { get; set; }
        public double Transformation_ParamB0 { get; set; }
        public double Transformation_ParamB1 { get; set; }
        public double Transformation_ParamC0 { get; set; }
        public double Transformation_ParamC1 { get; set; }
        public bool Transformation_Valid { get; set; }
        public VALUE Traverse { get; set; } = new VALUE(3000, AxisMapper.UNITS.Millimeters);
        public UnitsEnum Units { get; set; } = UnitsEnum.Millimeters;
        /// <summary>
        /// The length unit lengths are shown and entered in: Units (millimetres or inches).
        /// </summary>
        [XmlIgnore]
        public AxisMapper.UNITS UnitsCNC
        {
            get { return Units == UnitsEnum.Inches ? AxisMapper.UNITS.Inches : AxisMapper.UNITS.Millimeters; }
        }
        [XmlIgnore] public bool Valid { get; set; }
        public string VersionHW { get; set; } = string.Empty;
        public string VersionNET { get; set; } = string.Empty;
        public string VersionOpenGL { get; set; } = string.Empty;
        public string VersionSW { get; set; } = string.Empty;
        public VALUE XYUVDistance { get; set; } = new VALUE(100, AxisMapper.UNITS.Millimeters);

        // Stored positions 1..9, each nine coordinates X Y Z A B C U V W in millimetres.
        public double[][] StoredPositions { get; set; } = NewStoredPositions();

        // Surface distance and its stored coordinates in millimetres.
        public double SurfaceDistanceX { get; set; }
        public double SurfaceDistanceY { get; set; }
        public double SurfaceDistanceZ { get; set; }

        private AxisMapper.AxisFlags[] axisNames;

        private static double[][] NewStoredPositions()
        {
            double[][] positions = new double[9][];
            for (int i = 0; i < 9; i++)
                positions[i] = new double[9];
            return positions;
        }

        private AxisEnum[] Axes()
        {
            return new AxisEnum[] { Axis1, Axis2, Axis3, Axis4, Axis5, Axis6, Axis7, Axis8, Axis9 };
        }

        /// <summary>
        /// Builds the table of logical axis names, one per hardware slot A..I, from Axis1..Axis9.
        /// </summary>
        public void SetAxisNames()
        {
            AxisEnum[] axes = Axes();
            AxisMapper.AxisFlags[] names = new AxisMapper.AxisFlags[9];
            for (int i = 0; i < 9; i++)
                names[i] = ToAxisFlags(axes[i]);
            axisNames = names;
        }

        // AxisEnum and AxisFlags share their bits.
        private static AxisMapper.AxisFlags ToAxisFlags(AxisEnum axis)
        {
            return (AxisMapper.AxisFlags)axis;
        }

        private static readonly AxisMapper.AxisFlags[] LogicalAxes = new AxisMapper.AxisFlags[] { AxisMapper.AxisFlags.X, AxisMapper.AxisFlags.Y, AxisMapper.AxisFlags.Z, AxisMapper.AxisFlags.A, AxisMapper.AxisFlags.B, AxisMapper.AxisFlags.C, AxisMapper.AxisFlags.U, AxisMapper.AxisFlags.V, AxisMapper.AxisFlags.W };

        [XmlIgnore]
        public AxisMapper.AxisFlags[] AxisNames
        {
            get
            {
                if (axisNames == null)
                    SetAxisNames();
                return axisNames;
            }
        }

        /// <summary>Logical name of hardware slot axisNum (1..9).</summary>
        public AxisMapper.AxisFlags GetAxisName(int axisNum)
        {
            return AxisNames[axisNum - 1];
        }

        [XmlIgnore] public AxisMapper.AxisFlags Axis1Name { get { return GetAxisName(1); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis2Name { get { return GetAxisName(2); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis3Name { get { return GetAxisName(3); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis4Name { get { return GetAxisName(4); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis5Name { get { return GetAxisName(5); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis6Name { get { return GetAxisName(6); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis7Name { get { return GetAxisName(7); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis8Name { get { return GetAxisName(8); } }
        [XmlIgnore] public AxisMapper.AxisFlags Axis9Name { get { return GetAxisName(9); } }

        /// <summary>
        /// Puts the nine per-slot values (hardware axes A..I) on the logical axes their slots are
        /// named for, in millimetres.
        /// </summary>
        private AxisMapper.AxisMotion BySlot(VALUE a1, VALUE a2, VALUE a3, VALUE a4, VALUE a5, VALUE a6, VALUE a7, VALUE a8, VALUE a9)
        {
            VALUE[] values = new VALUE[] { a1, a2, a3, a4, a5, a6, a7, a8, a9 };
            double[] v = new double[9];
            for (int slot = 0; slot < 9; slot++)
            {
                int axis = Array.IndexOf(LogicalAxes, AxisNames[slot]);
                if (axis >= 0)
                    v[axis] = values[slot].ToVALUE(AxisMapper.UNITS.Millimeters).Number;
            }
            return new AxisMapper.AxisMotion(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], AxisMapper.UNITS.Millimeters);
        }

        private AxisMapper.AxisMotion BySlot(bool a1, bool a2, bool a3, bool a4, bool a5, bool a6, bool a7, bool a8, bool a9)
        {
            return BySlot(Flag(a1), Flag(a2), Flag(a3), Flag(a4), Flag(a5), Flag(a6), Flag(a7), Flag(a8), Flag(a9));
        }

        private static VALUE Flag(bool on)
        {
            return new VALUE(on ? 1d : 0d, AxisMapper.UNITS.Millimeters);
        }

        /// <summary>Value of a motion on the logical axis hardware slot (0..8) is named for.</summary>
        private VALUE SlotValue(AxisMapper.AxisMotion motion, int slot)
        {
            int axis = Array.IndexOf(LogicalAxes, AxisNames[slot]);
            return Mm(axis >= 0 ? ToArray(motion)[axis] : 0d);
        }

        [XmlIgnore] public AxisMapper.AxisMotion AxisStepsPerUnit { get { return BySlot(Axis1StepsPerUnit, Axis2StepsPerUnit, Axis3StepsPerUnit, Axis4StepsPerUnit, Axis5StepsPerUnit, Axis6StepsPerUnit, Axis7StepsPerUnit, Axis8StepsPerUnit, Axis9StepsPerUnit); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisAcceleration { get { return BySlot(Axis1Acceleration, Axis2Acceleration, Axis3Acceleration, Axis4Acceleration, Axis5Acceleration, Axis6Acceleration, Axis7Acceleration, Axis8Acceleration, Axis9Acceleration); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisInitSpeed { get { return BySlot(Axis1InitSpeed, Axis2InitSpeed, Axis3InitSpeed, Axis4InitSpeed, Axis5InitSpeed, Axis6InitSpeed, Axis7InitSpeed, Axis8InitSpeed, Axis9InitSpeed); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisMaxSpeed { get { return BySlot(Axis1MaxSpeed, Axis2MaxSpeed, Axis3MaxSpeed, Axis4MaxSpeed, Axis5MaxSpeed, Axis6MaxSpeed, Axis7MaxSpeed, Axis8MaxSpeed, Axis9MaxSpeed); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisLimit1 { get { return BySlot(Axis1Limit1, Axis2Limit1, Axis3Limit1, Axis4Limit1, Axis5Limit1, Axis6Limit1, Axis7Limit1, Axis8Limit1, Axis9Limit1); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisLimit2 { get { return BySlot(Axis1Limit2, Axis2Limit2, Axis3Limit2, Axis4Limit2, Axis5Limit2, Axis6Limit2, Axis7Limit2, Axis8Limit2, Axis9Limit2); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisBacklash { get { return BySlot(Axis1Backlash, Axis2Backlash, Axis3Backlash, Axis4Backlash, Axis5Backlash, Axis6Backlash, Axis7Backlash, Axis8Backlash, Axis9Backlash); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisPark1 { get { return BySlot(Axis1Park1, Axis2Park1, Axis3Park1, Axis4Park1, Axis5Park1, Axis6Park1, Axis7Park1, Axis8Park1, Axis9Park1); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisPark2 { get { return BySlot(Axis1Park2, Axis2Park2, Axis3Park2, Axis4Park2, Axis5Park2, Axis6Park2, Axis7Park2, Axis8Park2, Axis9Park2); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisReverse { get { return BySlot(Axis1Reverse, Axis2Reverse, Axis3Reverse, Axis4Reverse, Axis5Reverse, Axis6Reverse, Axis7Reverse, Axis8Reverse, Axis9Reverse); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisInvert { get { return BySlot(Axis1Invert, Axis2Invert, Axis3Invert, Axis4Invert, Axis5Invert, Axis6Invert, Axis7Invert, Axis8Invert, Axis9Invert); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisLimitSwitch1 { get { return BySlot(Axis1LimitSwitch1, Axis2LimitSwitch1, Axis3LimitSwitch1, Axis4LimitSwitch1, Axis5LimitSwitch1, Axis6LimitSwitch1, Axis7LimitSwitch1, Axis8LimitSwitch1, Axis9LimitSwitch1); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisLimitSwitch2 { get { return BySlot(Axis1LimitSwitch2, Axis2LimitSwitch2, Axis3LimitSwitch2, Axis4LimitSwitch2, Axis5LimitSwitch2, Axis6LimitSwitch2, Axis7LimitSwitch2, Axis8LimitSwitch2, Axis9LimitSwitch2); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisSoftLimit { get { return BySlot(Axis1SoftLimit, Axis2SoftLimit, Axis3SoftLimit, Axis4SoftLimit, Axis5SoftLimit, Axis6SoftLimit, Axis7SoftLimit, Axis8SoftLimit, Axis9SoftLimit); } }

        /// <summary>Work offset; Axis1Offset..Axis9Offset hold X Y Z A B C U V W.</summary>
        [XmlIgnore]
        public AxisMapper.AxisMotion AxisOffset
        {
            get { return new AxisMapper.AxisMotion((double)Axis1Offset, (double)Axis2Offset, (double)Axis3Offset, (double)Axis4Offset, (double)Axis5Offset, (double)Axis6Offset, (double)Axis7Offset, (double)Axis8Offset, (double)Axis9Offset, AxisMapper.UNITS.Millimeters); }
        }

        public void SetAxisOffset(AxisMapper.AxisMotion offset)
        {
            double[] v = ToArray(offset);
            Axis1Offset = Mm(v[0]); Axis2Offset = Mm(v[1]); Axis3Offset = Mm(v[2]);
            Axis4Offset = Mm(v[3]); Axis5Offset = Mm(v[4]); Axis6Offset = Mm(v[5]);
            Axis7Offset = Mm(v[6]); Axis8Offset = Mm(v[7]); Axis9Offset = Mm(v[8]);
        }

        /// <summary>Park position 1 or 2 from a machine position, per hardware slot.</summary>
        public void SetAxisPark(int index, AxisMapper.AxisMotion position)
        {
            if (index == 1)
            {
                Axis1Park1 = SlotValue(position, 0); Axis2Park1 = SlotValue(position, 1); Axis3Park1 = SlotValue(position, 2);
                Axis4Park1 = SlotValue(position, 3); Axis5Park1 = SlotValue(position, 4); Axis6Park1 = SlotValue(position, 5);
                Axis7Park1 = SlotValue(position, 6); Axis8Park1 = SlotValue(position, 7); Axis9Park1 = SlotValue(position, 8);
            }
            else if (index == 2)
            {
                Axis1Park2 = SlotValue(position, 0); Axis2Park2 = SlotValue(position, 1); Axis3Park2 = SlotValue(position, 2);
                Axis4Park2 = SlotValue(position, 3); Axis5Park2 = SlotValue(position, 4); Axis6Park2 = SlotValue(position, 5);
                Axis7Park2 = SlotValue(position, 6); Axis8Park2 = SlotValue(position, 7); Axis9Park2 = SlotValue(position, 8);
            }
        }

        /// <summary>Stored position 1..9.</summary>
        public AxisMapper.AxisMotion GetAxisStoredPos(int index)
        {
            double[] v = StoredPositions[index - 1];
            return new AxisMapper.AxisMotion(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], AxisMapper.UNITS.Millimeters);
        }

        public void SetAxisStoredPos(int index, AxisMapper.AxisMotion position)
        {
            StoredPositions[index - 1] = ToArray(position);
        }

        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos1 { get { return GetAxisStoredPos(1); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos2 { get { return GetAxisStoredPos(2); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos3 { get { return GetAxisStoredPos(3); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos4 { get { return GetAxisStoredPos(4); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos5 { get { return GetAxisStoredPos(5); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos6 { get { return GetAxisStoredPos(6); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos7 { get { return GetAxisStoredPos(7); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos8 { get { return GetAxisStoredPos(8); } }
        [XmlIgnore] public AxisMapper.AxisMotion AxisStoredPos9 { get { return GetAxisStoredPos(9); } }

        private static double[] ToArray(AxisMapper.AxisMotion m)
        {
            AxisMapper.UNITS mm = AxisMapper.UNITS.Millimeters;
            return new double[] { m.GetX(mm), m.GetY(mm), m.GetZ(mm), m.GetA(mm), m.GetB(mm), m.GetC(mm), m.GetU(mm), m.GetV(mm), m.GetW(mm) };
        }

        private static VALUE Mm(double d)
        {
            return new VALUE(d, AxisMapper.UNITS.Millimeters);
        }

        /// <summary>Tool sensor offset (ToolSensor_Offset_X/Y/Z) as a point and as a motion.</summary>
        [XmlIgnore]
        public AxisMapper.AxisScalar ToolSensor_Offset
        {
            get { return new AxisMapper.AxisScalar(ToolSensor_Offset_X.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ToolSensor_Offset_Y.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ToolSensor_Offset_Z.ToVALUE(AxisMapper.UNITS.Millimeters).Number, AxisMapper.UNITS.Millimeters); }
        }

        [XmlIgnore]
        public AxisMapper.AxisMotion ToolSensor_OffsetPos
        {
            get { return new AxisMapper.AxisMotion(ToolSensor_Offset_X.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ToolSensor_Offset_Y.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ToolSensor_Offset_Z.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 0, 0, 0, 0, 0, 0, AxisMapper.UNITS.Millimeters); }
        }

        [XmlIgnore]
        public AxisMapper.AxisScalar SurfaceDistance
        {
            get { return new AxisMapper.AxisScalar(SurfaceDistanceX, SurfaceDistanceY, SurfaceDistanceZ, AxisMapper.UNITS.Millimeters); }
        }

        public void SetSurfaceDistance(AxisMapper.AxisScalar distance)
        {
            SurfaceDistanceX = distance.GetX(AxisMapper.UNITS.Millimeters);
            SurfaceDistanceY = distance.GetY(AxisMapper.UNITS.Millimeters);
            SurfaceDistanceZ = distance.GetZ(AxisMapper.UNITS.Millimeters);
        }

        /// <summary>
        /// The highest speed any used axis may reach, in mm/min: the largest MaxSpeed among the
        /// NumberOfAxes first slots.
        /// </summary>
        public double CalcMaxSpeedMM_Max()
        {
            VALUE[] speeds = new VALUE[] { Axis1MaxSpeed, Axis2MaxSpeed, Axis3MaxSpeed, Axis4MaxSpeed, Axis5MaxSpeed, Axis6MaxSpeed, Axis7MaxSpeed, Axis8MaxSpeed, Axis9MaxSpeed };
            double max = 0d;
            for (int i = 0; i < Math.Min(Math.Max(NumberOfAxes, 1), 9); i++)
                max = Math.Max(max, speeds[i].ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            return max;
        }

        // Lists held in the partial files of the types they need (Setting.Tools.cs, Setting.Materials.cs).
        partial void CopyToolsFrom(Setting source);
        partial void CopyMaterialsFrom(Setting source);

        public Setting Clone()
        {
            Setting setting = new Setting();
            setting.CopyFrom(this);
            return setting;
        }

        /// <summary>
        /// Takes every value of source; the lists and stored positions are copied, not shared.
        /// </summary>
        public void CopyFrom(Setting source)
        {
            foreach (System.Reflection.PropertyInfo property in typeof(Setting).GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(source, null), null);
            }
            CopyToolsFrom(source);
            CopyMaterialsFrom(source);
            RecentFiles = new List<string>(source.RecentFiles);
            StoredPositions = new double[9][];
            for (int i = 0; i < 9; i++)
                StoredPositions[i] = (double[])source.StoredPositions[i].Clone();
            axisNames = null;
        }

        /// <summary>
        /// Reads a settings file. A missing or damaged file gives a record with the default values
        /// and Valid false; a file read in full gives Valid true.
        /// </summary>
        public static Setting Load(string path)
        {
            Setting setting;
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    setting = (Setting)new XmlSerializer(typeof(Setting)).Deserialize(stream);
                }
                if (setting.StoredPositions == null || setting.StoredPositions.Length != 9)
                    setting.StoredPositions = NewStoredPositions();
                setting.Valid = true;
            }
            catch (Exception)
            {
                setting = new Setting();
            }
            setting.SetAxisNames();
            return setting;
        }

        /// <summary>Writes the record to path as XML.</summary>
        public void Save(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                new XmlSerializer(typeof(Setting)).Serialize(stream, this);
            }
        }

        /// <summary>
        /// Writes the record to its own file (Filename). A record marked read-only (opened from a
        /// settings file) or without a file name is not written.
        /// </summary>
        public void Save()
        {
            if (ReadOnlyInt || string.IsNullOrEmpty(Filename))
                return;
            Save(Filename);
        }
    }
}
