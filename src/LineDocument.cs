/*
 * Keeps a text file as an ordered list of numbered LineEntry items, read and written in code page
 * 1250. Load empties the list and feeds each line to AddLine, and Save writes each entry's GetText
 * result as one line.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

public sealed class LineDocument : List<LineEntry>
{
    public void Load(string nazwa)
    {
        // FileShare.ReadWrite allows opening a file that another process still has open for
        // writing.
        using (FileStream streams = new FileStream(nazwa, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            Load(streams);
            streams.Close();
        }
    }

    public void Load(Stream str)
    {
        StreamReader reader = null;

        // Clearing first restarts numbering at 1 instead of appending to old lines.
        this.Clear();

        using (ConditionalCloseStream stream = new ConditionalCloseStream(str))
        {
            // Rewinding here and in the finally block reads the whole stream and leaves it ready
            // to be read again.
            if (stream.CanSeek) { stream.Position = 0; }

            reader = new StreamReader(stream, Encoding.GetEncoding(1250));
            using (reader)
            {
                try
                {
                    string linia = null;

                    while ((linia = reader.ReadLine()) != null)
                    {
                        this.AddLine(linia);
                    }
                }
                finally { reader.Close(); if (stream.CanSeek) { stream.Position = 0; } }
            }
        }
    }

    public void Save(string nazwa)
    {
        // FileMode.Create truncates an existing file.
        using (FileStream streams = new FileStream(nazwa, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
        {
            Save(streams);
            streams.Close();
        }
    }

    public void Save(Stream str)
    {
        // Saves in code page 1250, the same encoding Load reads with.
        using (StreamWriter stream = new StreamWriter(str, Encoding.GetEncoding(1250)))
        {
            try
            {
                foreach (LineEntry bl in this)
                {
                    stream.WriteLine(bl.GetText());
                }
            }
            finally { stream.Close(); }
        }
    }

    public LineEntry AddLine(string gg)
    {
        // Numbers are 1-based positions, so the fourth line added gets 4.
        LineEntry g = new LineEntry(this.Count + 1, gg);
        Add(g);
        return g;
    }
}
