using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Hands imported files to the program loader: each format's importer is registered by file
/// extension in ProgramLoader.Importers and returns the G-code lines it writes.
/// </summary>
internal static partial class ImportFormats
{
    public static bool Register()
    {
        foreach (string extension in new string[] { ".gbr", ".ger", ".gtl", ".gbl" })
        {
            ProgramLoader.Importers[extension] = ImportGerber;
        }
        RegisterImages();
        return true;
    }

    /// <summary>Registers the traced images (ImportFormats.Images.cs, with BitmapImportForm).</summary>
    static partial void RegisterImages();

    /// <summary>A Gerber file becomes the isolation or engrave program GerberImporter writes.</summary>
    private static bool ImportGerber(ProgramLoader loader, string path, Stream stream, ref EncodingMode mode, List<string> lines)
    {
        StringWriter output = new StringWriter();
        new GerberImporter().ExportGcode(output, path, null);
        StringReader reader = new StringReader(output.ToString());
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            lines.Add(line);
        }
        mode = EncodingMode.NC;
        return true;
    }
}
