using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal static partial class ImportFormats
{
    static partial void RegisterImages()
    {
        foreach (string extension in new string[] { ".bmp", ".tif", ".tiff", ".jpg", ".jpeg", ".png" })
        {
            ProgramLoader.Importers[extension] = ImportImage;
        }
    }

    /// <summary>
    /// An image is traced with the options chosen in BitmapImportForm; the traced paths become the
    /// program, and stay for the entity list. A cancelled dialog loads nothing.
    /// </summary>
    private static bool ImportImage(ProgramLoader loader, string path, Stream stream, ref EncodingMode mode, List<string> lines)
    {
        using (BitmapImportForm form = new BitmapImportForm())
        {
            if (form.ShowImportDialog(null, path, null) != DialogResult.OK)
            {
                return false;
            }
            Document drawing = form.CreateTraceDocument();
            StringWriter output = new StringWriter();
            drawing.WriteProgram(output);
            lines.AddRange(output.ToString().Split(new string[] { output.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            loader.SetEntities(drawing.Entities);
            mode = EncodingMode.DXF;
            return true;
        }
    }
}
