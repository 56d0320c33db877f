/// <summary>
/// The localized kind name; kept apart because ResourceText (axy.cs) is not in the build yet.
/// </summary>
public partial class Material
{
    public static string KindToLocalizedString(MaterialKindEnum kind)
    {
        return ResourceText.LocalizeOrDefault(AppSettings.joy().LanguageIdx, "IDS_MATERIAL_" + kind.ToString().ToUpperInvariant(), kind.ToString());
    }
}
