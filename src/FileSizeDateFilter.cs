/*
 * Narrows the name-based FileFilter by file size and last write time. Accepts first asks the base
 * filter. Only for names it accepts does it read the file's length and LastWriteTime, requiring
 * both to fall within inclusive bounds. Unset bounds keep the widest range, so a constructor that
 * sets only sizes or only dates leaves the other test always passing.
 */
using System;

public sealed class FileSizeDateFilter : FileFilter
{
    private long minSize;
    private long maxSize = long.MaxValue;
    private DateTime minDate = DateTime.MinValue;
    private DateTime maxDate = DateTime.MaxValue;

    public FileSizeDateFilter(string fileFilter, long minSize, long maxSize) : base(fileFilter)
    {
        // Min is set before max because each setter checks against the current opposite bound.
        // With 10 and 5, SetMinSize(10) passes against long.MaxValue and then SetMaxSize(5)
        // throws.
        SetMinSize(minSize);
        SetMaxSize(maxSize);
    }

    public FileSizeDateFilter(string fileFilter, DateTime minDate, DateTime maxDate) : base(fileFilter)
    {
        SetMinDate(minDate);
        SetMaxDate(maxDate);
    }

    public FileSizeDateFilter(string fileFilter, long minSize, long maxSize, DateTime minDate, DateTime maxDate) : base(fileFilter)
    {
        SetMinSize(minSize);
        SetMaxSize(maxSize);
        SetMinDate(minDate);
        SetMaxDate(maxDate);
    }

    public override bool Accepts(string name)
    {
        bool result = base.Accepts(name);
        if (result)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(name);
            // Both ranges include their ends, and the date test is skipped once a size test fails.
            // LastWriteTime is local time, so date bounds should be given in local time.
            result = MinSize() <= fileInfo.Length && (MaxSize() >= fileInfo.Length && MinDate() <= fileInfo.LastWriteTime) && MaxDate() >= fileInfo.LastWriteTime;
        }
        return result;
    }

    public long MinSize()
    {
        return minSize;
    }

    public void SetMinSize(long value)
    {
        // To move a range upward past its current max, set the max first. For example, from 0..100
        // to 200..300, SetMinSize(200) throws until SetMaxSize(300) has run.
        if (value < 0L || maxSize < value)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(1491427924));
        }
        minSize = value;
    }

    public long MaxSize()
    {
        return maxSize;
    }

    public void SetMaxSize(long value)
    {
        if (value < 0L || minSize > value)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(1491427924));
        }
        maxSize = value;
    }

    public DateTime MinDate()
    {
        return minDate;
    }

    public void SetMinDate(DateTime value)
    {
        // Dates have no limit of their own, only the order check against the other bound; an equal
        // min and max admits a single instant.
        if (value > maxDate)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(1491427924), StringTable.Get(1491427928));
        }
        minDate = value;
    }

    public DateTime MaxDate()
    {
        return maxDate;
    }

    public void SetMaxDate(DateTime value)
    {
        if (minDate > value)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(1491427924), StringTable.Get(1491427954));
        }
        maxDate = value;
    }
}
