using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

/// <summary>
/// Buforowany StreamReader z możliwością cofania linii. Po każdym przeczytaniu kolejnej linii,
/// istnieje możliwość cofnięcia tej linii i jednorazowego odczytania poprzedniej linii.
/// </summary>
public sealed class RewindableLineReader : StreamReader
{
    #region Pola
    private int index;
    private List<String> lines;
    private int currentLineIndex;
    private int lineShift;

    public int PendingCount;
    public bool HasPending;
    public int ReadCount;
    public bool IsMarked;
    public int ErrorCount;
    public bool IsOpen;
    #endregion
    #region Konstruktorzy
    public RewindableLineReader(String path) : base(path, Encoding.GetEncoding(1250), true, 1) {
        lines = new List<string>();
        this.index = 0;
        this.currentLineIndex = 0;          
    }

    public RewindableLineReader(Stream input) : base(input, Encoding.GetEncoding(1250), true, 1) {
        // It feels better to manually reset the stream position,
        // since the StreamReader can only possible do this if
        // CanSeek is true, which is not guaranteed.
        if (input.CanSeek)
            input.Position = 0;                        
        lines = new List<string>();
        this.index = 0;
        this.currentLineIndex = 0;
    }
    #endregion
    /// <summary>
    /// Returns index of current line
    /// </summary>
    /// <returns>index of current line</returns>
    public int GetPosition() {
        return this.currentLineIndex;
    }
    /// <summary>
    /// Overrided original C# method with some additions
    /// </summary>
    /// <returns>String</returns>
    public override String ReadLine()
    {
        String line = null;
        
        if (currentLineIndex < lines.Count)
            line = lines[currentLineIndex];              

        // After a rewind, stored lines are served from the list and the stream is read only past
        // the furthest line already read.
        while (line == null)
        {
            String tempLine = base.ReadLine();

            if (tempLine == null)
                return null;
            
            // The list grows to 2*(n+1) null slots, e.g. 0 to 2 to 6, so the next index always
            // fits; null marks a line not read yet.
            while (index >= lines.Count)
            {
                int currentCount = lines.Count;
                int newCount = 2 * (lines.Count + 1);
                for (int i = currentCount; i < newCount; i++)                 
                    lines.Add(null);
            }

            lines[index++] = tempLine;                

            if (currentLineIndex < lines.Count)
                line = lines[currentLineIndex];                
        }
        // currentLineIndex counts lines handed out, so GetPosition after a read is the index of
        // the next line.
        currentLineIndex++;

        return line;
    }
    /// <summary>
    /// SetPosition - set actual position for file
    /// </summary>
    /// <param name="index">index (Int)</param>
    public void SetPosition(int index) {
        // Takes an index with no range check; a value past the stored lines makes ReadLine pull
        // more from the stream until that index is filled.
        this.currentLineIndex = index;
    }
            
    public override Stream BaseStream
    {
        get
        {                
            return base.BaseStream;
        }
    }
    /// <summary>
    /// Saves current index position.
    /// </summary>
    public void SavePosition() {
        // Only one position is kept; a new SavePosition overwrites the last one.
        this.lineShift = GetPosition();
    }
    /// <summary>
    /// Set index by previously saved position
    /// </summary>
    public void RestorePosition() {
        this.SetPosition(this.lineShift);
    }
    /// <summary>
    /// Returns signed INT to index
    /// </summary>
    /// <param name="p_toParse">Searched string</param>
    /// <param name="index">returned by reference value</param>
    /// <returns>Index of p to position </returns>
    public static int ParseLeadingInt(string p_toParse, out int index)
    {
        int i = 0;
        bool found_sign = true;

        for (int j = 0; j < p_toParse.Length; j++)
        {
            // A leading + or - is taken only as the first counted character; other characters
            // before the first digit or sign are also counted.
            if (Char.IsDigit(p_toParse[j]) || (found_sign && ((p_toParse[j] == '+') || (found_sign && p_toParse[j] == '-'))))
            {
                found_sign = false;
                i++;
                continue;
            }
            else if (!found_sign)
            {
                // Stops at the first non-number character after the number has started.
                break;
            }
            // A skipped lead character is still counted, so the returned length covers it.
            i++;                
        }

        // The counted prefix, including any skipped lead characters, goes to TryParse with
        // NumberStyles.Any; on failure 0 is returned and index is 0.
        if ((Int32.TryParse(p_toParse.Substring(0, i), NumberStyles.Any, CultureInfo.InvariantCulture, out index)))
            return i;

        return 0;
    }
    /// <summary>
    /// Searches double value to end of string from index position
    /// </summary>
    /// <param name="p_toParse">Searched string</param>
    /// <param name="index">returned by reference value</param>
    /// <returns>Index of p to position </returns>
    public static int ParseLeadingDouble(string p_toParse, out double index)
    {
        int i = 0;
        bool found_sign = true;

        for (int j = 0, m = p_toParse.Length; j < m; j++)
        {
            // Any number of dots is accepted while scanning; a prefix with two dots fails
            // TryParse, which returns 0.
            if (((p_toParse[j] >= '0') && (p_toParse[j] <= '9')) || (p_toParse[j] == '.') ||
                (found_sign && ((p_toParse[j] == '+') || (found_sign && p_toParse[j] == '-'))))
            {
                found_sign = false;
                i++;
                continue;
            }
            else if (!found_sign)
            {
                //End of floating point based number
                break;
            }
            i++;
        }

        if ((Double.TryParse(p_toParse.Substring(0, i), NumberStyles.Any, CultureInfo.InvariantCulture, out index)))
            return i;

        return 0;
    }
}
