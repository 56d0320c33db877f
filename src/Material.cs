using System;
using System.Drawing;
using CncMachine;

/// <summary>Kind of a material block; chooses its default colour in the 3D view.</summary>
public enum MaterialKindEnum
{
    Unknown = -1,
    Wood,
    Plastic,
    Foam,
    Aluminium,
    Steel,
    Stone,
    Other
}

/// <summary>
/// A material block from the settings (Materials menu): number, name, kind, size and position.
/// Position and Size give the corner and the extent as one value each.
/// </summary>
public class Material
{
    public int Number;
    public string Name;
    public string Description;
    public MaterialKindEnum Kind = MaterialKindEnum.Wood;
    public VALUE XSize = new VALUE(100.0, AxisMapper.UNITS.Millimeters);
    public VALUE YSize = new VALUE(100.0, AxisMapper.UNITS.Millimeters);
    public VALUE ZSize = new VALUE(10.0, AxisMapper.UNITS.Millimeters);
    public VALUE XPosition = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE YPosition = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE ZPosition = new VALUE(-10.0, AxisMapper.UNITS.Millimeters);

    /// <summary>Corner of the block in millimetres.</summary>
    public AxisMapper.AxisScalar Position
    {
        get { return new AxisMapper.AxisScalar(XPosition.ToVALUE(AxisMapper.UNITS.Millimeters).Number, YPosition.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ZPosition.ToVALUE(AxisMapper.UNITS.Millimeters).Number, AxisMapper.UNITS.Millimeters); }
    }

    /// <summary>Extent of the block in millimetres.</summary>
    public AxisMapper.AxisScalar Size
    {
        get { return new AxisMapper.AxisScalar(XSize.ToVALUE(AxisMapper.UNITS.Millimeters).Number, YSize.ToVALUE(AxisMapper.UNITS.Millimeters).Number, ZSize.ToVALUE(AxisMapper.UNITS.Millimeters).Number, AxisMapper.UNITS.Millimeters); }
    }

    public static string KindToLocalizedString(MaterialKindEnum kind)
    {
        return ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "IDS_MATERIAL_" + kind.ToString().ToUpperInvariant(), kind.ToString());
    }

    public static Color GetDefaultColor(MaterialKindEnum kind)
    {
        switch (kind)
        {
            case MaterialKindEnum.Wood: return Color.BurlyWood;
            case MaterialKindEnum.Plastic: return Color.WhiteSmoke;
            case MaterialKindEnum.Foam: return Color.LightYellow;
            case MaterialKindEnum.Aluminium: return Color.Silver;
            case MaterialKindEnum.Steel: return Color.SlateGray;
            case MaterialKindEnum.Stone: return Color.DarkGray;
            default: return Color.SaddleBrown;
        }
    }

    /// <summary>No texture files come with the program, so every kind is drawn in its colour only.</summary>
    public static string GetDefaultTexture(MaterialKindEnum kind)
    {
        return null;
    }
}
