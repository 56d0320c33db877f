using System;

/// <summary>
/// A name DirectoryWalker reports; a handler clears ContinueRunning to stop the walk.
/// </summary>
public class PathEventArgs : EventArgs
{
    public string Name;
    public bool ContinueRunning = true;

    public PathEventArgs(string name)
    {
        Name = name;
    }

    public bool ShouldContinue()
    {
        return ContinueRunning;
    }
}

public sealed class DirectoryEventArgs : PathEventArgs
{
    public bool HasMatchingFiles;

    public DirectoryEventArgs(string name, bool hasMatchingFiles) : base(name)
    {
        HasMatchingFiles = hasMatchingFiles;
    }
}

/// <summary>
/// A file or directory DirectoryWalker could not read, with the exception; ContinueRunning as in PathEventArgs.
/// </summary>
public sealed class ErrorEventArgs : EventArgs
{
    public string Name;
    public Exception Exception;
    public bool ContinueRunning = true;

    public ErrorEventArgs(string name, Exception e)
    {
        Name = name;
        Exception = e;
    }

    public bool ShouldContinue()
    {
        return ContinueRunning;
    }
}

public delegate void DirectoryFoundHandler(object sender, DirectoryEventArgs e);

public delegate void FileFoundHandler(object sender, PathEventArgs e);

public delegate void FileProcessedHandler(object sender, PathEventArgs e);

public delegate void DirectoryErrorHandler(object sender, ErrorEventArgs e);

public delegate void FileErrorHandler(object sender, ErrorEventArgs e);
