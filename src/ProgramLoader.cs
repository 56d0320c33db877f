using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Opens a program for MainForm.OpenFile: reads its text from the file or the given stream,
/// lists every line in the line document and parses the lines into the motion plan, keeping one
/// error entry per faulty line. Files whose extension has an importer registered in Importers
/// (DXF, HPGL, Gerber, images ...) are handed to it; the importer returns G-code lines, which are
/// then read like a file, and may leave its entities through SetEntities.
/// </summary>
public sealed class ProgramLoader
{
    /// <summary>
    /// Turns a file of another format into G-code lines. It may set mode to the format it read
    /// (e.g. EncodingMode.DXF) and returns false when the file could not be read.
    /// </summary>
    public delegate bool FormatImporter(ProgramLoader loader, string path, Stream stream, ref EncodingMode mode, List<string> lines);

    /// <summary>Importers by lower-case file extension with its dot, e.g. ".dxf".</summary>
    public static readonly Dictionary<string, FormatImporter> Importers = new Dictionary<string, FormatImporter>();

    private readonly ProgramParser parser;
    private readonly ParseErrorList errors = new ParseErrorList();
    private IList entities;
    private string fullPath;

    public ProgramLoader(ProgramParser parser)
    {
        this.parser = parser;
    }

    /// <summary>
    /// Loads path (or stream, named by path) into lines and program, replacing them unless append
    /// is set. mode chooses the text encoding on the way in (Default reads code page 1250 unless
    /// the text starts with a byte-order mark) and tells on the way out what was read: NC, or the
    /// Unicode kind found, or what an importer set. extraLines are read after the file's own
    /// lines. Returns false when the file could not be read at all.
    /// </summary>
    public bool Load(string path, Stream stream, LineDocument lines, MotionPlan program, bool append, ref EncodingMode mode, List<string> extraLines)
    {
        errors.Clear();
        entities = null;
        fullPath = path;
        if (!append)
        {
            lines.Clear();
            program.Reset();
        }
        // The parser starts afresh on an append too: OpenFile (the reload) empties the document first.
        parser.Begin(path);
        List<string> text = new List<string>();
        string extension = string.IsNullOrEmpty(path) ? string.Empty : Path.GetExtension(path).ToLowerInvariant();
        FormatImporter importer;
        try
        {
            if (Importers.TryGetValue(extension, out importer))
            {
                if (!importer(this, path, stream, ref mode, text))
                {
                    return false;
                }
            }
            else
            {
                mode = ReadText(path, stream, mode, text);
            }
        }
        catch (Exception exception)
        {
            errors.Add(new ParseError(0, path ?? string.Empty, exception.Message));
            return false;
        }
        if (extraLines != null)
        {
            text.AddRange(extraLines);
        }
        foreach (string line in text)
        {
            parser.ParseLine(lines.AddLine(line), program, errors);
        }
        program.Recalculate();
        return true;
    }

    /// <summary>Reads all lines of the program text and returns the mode it was read in.</summary>
    private static EncodingMode ReadText(string path, Stream stream, EncodingMode mode, List<string> text)
    {
        Encoding encoding;
        switch (mode)
        {
            case EncodingMode.Utf8:
                encoding = new UTF8Encoding(false);
                break;
            case EncodingMode.Unicode:
                encoding = Encoding.Unicode;
                break;
            case EncodingMode.BigEndianUnicode:
                encoding = Encoding.BigEndianUnicode;
                break;
            default:
                encoding = Encoding.GetEncoding(1250);
                break;
        }
        if (stream == null)
        {
            stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }
        using (StreamReader reader = new StreamReader(stream, encoding, true))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                text.Add(line);
            }
            if (reader.CurrentEncoding is UTF8Encoding)
            {
                return EncodingMode.Utf8;
            }
            if (reader.CurrentEncoding.CodePage == Encoding.Unicode.CodePage)
            {
                return EncodingMode.Unicode;
            }
            if (reader.CurrentEncoding.CodePage == Encoding.BigEndianUnicode.CodePage)
            {
                return EncodingMode.BigEndianUnicode;
            }
        }
        return EncodingMode.NC;
    }

    public ParseErrorList GetErrors()
    {
        return errors;
    }

    /// <summary>Drawing entities an importer left (e.g. the DXF entities for the layer panel), or null.</summary>
    public IList GetEntities()
    {
        return entities;
    }

    public void SetEntities(IList value)
    {
        entities = value;
    }

    public string GetFullPath()
    {
        return fullPath;
    }

    /// <summary>Forgets the last load: its errors, entities and path.</summary>
    public void Clear()
    {
        errors.Clear();
        entities = null;
        fullPath = null;
    }

    /// <summary>Takes changed settings: the next program starts from the new defaults.</summary>
    public void Configure()
    {
        parser.Begin(null);
    }
}
