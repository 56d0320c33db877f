/*
 * Adds an inclusive file size range to the base FileFilter's name test, reading the length only
 * for names the base filter accepts.
 */
using System;

public sealed class FileSizeFilter : FileFilter
{
    private long minSize;
    private long maxSize = long.MaxValue;

    public FileSizeFilter(string fileFilter, long minSize, long maxSize) : base(fileFilter)
    {
        SetMinSize(minSize);
        SetMaxSize(maxSize);
    }

    public override bool Accepts(string name)
    {
        bool result = base.Accepts(name);
        if (result)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(name);
            long length = fileInfo.Length;
            // !(MaxSize() < length) means length <= MaxSize(), so a file exactly at either bound
            // is accepted.
            result = MinSize() <= length && !(MaxSize() < length);
        }
        return result;
    }

    public long MinSize()
    {
        return minSize;
    }

    public void SetMinSize(long value)
    {
        // Negative values are rejected, and each bound must stay on its side of the other. The
        // constructor sets min first, while max is still long.MaxValue.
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
}
