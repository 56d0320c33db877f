/*
 * Tool holds one cutting tool's number, shape, geometry and tool-change position as public fields.
 * Its length values are VALUE structs that carry their own units, while the angles and orientation
 * are plain numbers. ToolChangePos turns the three tool-change coordinates into a millimetre
 * AxisMotion each time it is read. CopyFrom copies every field from another tool, and Clone builds
 * a new Tool and fills it through CopyFrom. ShapeToLocalizedString turns a shape value into
 * display text for the configured language.
 */
using System;
using System.Xml.Serialization;

namespace CncMachine
{
    public class Tool
    {
        /// <summary>
        /// A new Tool, including the fallback that Tools.GetDefaultTool creates, starts with this
        /// StringTable text as its name, while Description starts null.
        /// </summary>
        public String Name = StringTable.Get(1491562733);
        public int Number;
        public String Description;
        public ToolShapeEnum Shape;
        public VALUE Diameter;
        public VALUE XOffset;
        public VALUE ZOffset;
        public double FrontAngle;
        public double BackAngle;
        public int Orientation;
        /// <summary>
        /// The tool-change coordinates may be stored in any units, because ToolChangePos converts
        /// each one when it is read.
        /// </summary>
        public VALUE ToolChangeX;
        public VALUE ToolChangeY;
        public VALUE ToolChangeZ;

        public AxisMapper.AxisMotion ToolChangePos
        {
            // Each read builds a fresh AxisMotion, so changing the result does not change these
            // fields. For example, a ToolChangeX of 2 inches becomes 50.8 mm, and a coordinate
            // with units None is relabelled as millimetres without scaling. The remaining numeric
            // arguments are passed as zero.
            get { return new AxisMapper.AxisMotion(ToolChangeX.ToVALUE(AxisMapper.UNITS.Millimeters), ToolChangeY.ToVALUE(AxisMapper.UNITS.Millimeters), ToolChangeZ.ToVALUE(AxisMapper.UNITS.Millimeters), 0, 0, 0, 0, 0, 0, AxisMapper.UNITS.Millimeters); }
        }

        public static String ShapeToLocalizedString(ToolShapeEnum shape)
        {
            // Each listed shape looks up its text for the current language index and passes the
            // enum name as the default text.
            switch (shape)
            {
                case ToolShapeEnum.Unknown: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562527), shape.ToString());
                case ToolShapeEnum.EndMill: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562504), shape.ToString());
                case ToolShapeEnum.BallNose: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562529), shape.ToString());
                case ToolShapeEnum.VBit: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562585), shape.ToString());
                case ToolShapeEnum.Conical: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562613), shape.ToString());
                case ToolShapeEnum.Ogee: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562606), shape.ToString());
                case ToolShapeEnum.Drill: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562906), shape.ToString());
                case ToolShapeEnum.Other: return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491562933), shape.ToString());
            }

            // Reached only by values that match none of the listed cases, which get their raw enum
            // name without localisation.
            return shape.ToString();
        }

        #region copy, equal methods

        /// <summary>
        /// The VALUE fields are structs, so the target gets independent copies, and the strings it
        /// shares are immutable. A null source throws NullReferenceException on the first read.
        /// </summary>
        public void CopyFrom(Tool source)
        {
            this.Number = source.Number;
            this.Name = source.Name;
            this.Description = source.Description;
            this.Shape = source.Shape;
            this.Diameter = source.Diameter;
            this.XOffset = source.XOffset;
            this.ZOffset = source.ZOffset;
            this.FrontAngle = source.FrontAngle;
            this.BackAngle = source.BackAngle;
            this.Orientation = source.Orientation;
            this.ToolChangeX = source.ToolChangeX;
            this.ToolChangeY = source.ToolChangeY;
            this.ToolChangeZ = source.ToolChangeZ;
        }

        public Tool Clone()
        {
            Tool tool = new Tool();
            tool.CopyFrom(this);
            return tool;
        }

        #endregion copy, equal methods
    }
}
