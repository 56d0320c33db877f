/*
 * Walks a directory tree depth first. It reports each directory it lists, and each file whose path
 * passes the file filter, through delegate fields supplied by the caller. It descends only into
 * subdirectories that the optional directory filter accepts. Scan resets a shared alive flag and
 * starts the recursive ScanDirectory. Every raised event sets alive from its argument's
 * ShouldContinue, and the walk checks that flag after each event to stop early. Exceptions go to
 * the error handlers when one is attached and are otherwise rethrown.
 */
using System;

public sealed class DirectoryWalker
{
    public DirectoryFoundHandler DirectoryFound;
    public FileFoundHandler FileFound;
    public FileProcessedHandler FileProcessed;
    public DirectoryErrorHandler DirectoryError;
    public FileErrorHandler FileError;

    private IFileFilter fileFilter;
    private IFileFilter directoryFilter;
    /// <summary>
    /// Once a handler's args turn this false, no later file, directory or subdirectory in the
    /// current scan is visited, because every loop and the recursion test check it.
    /// </summary>
    private bool alive;

    /// <summary>
    /// With only a file filter, directoryFilter stays null and every subdirectory is entered during
    /// a recursive scan.
    /// </summary>
    public DirectoryWalker(string fileFilter)
    {
        this.fileFilter = new FileFilter(fileFilter);
    }

    public DirectoryWalker(string fileFilter, string directoryFilter)
    {
        this.fileFilter = new FileFilter(fileFilter);
        this.directoryFilter = new FileFilter(directoryFilter);
    }

    public DirectoryWalker(IFileFilter fileFilter)
    {
        this.fileFilter = fileFilter;
    }

    public DirectoryWalker(IFileFilter fileFilter, IFileFilter directoryFilter)
    {
        this.fileFilter = fileFilter;
        this.directoryFilter = directoryFilter;
    }

    /// <summary>
    /// With no handler attached the caller rethrows. With a handler, the walk continues only if ShouldContinue
    /// returns true.
    /// </summary>
    private bool OnDirectoryError(string directory, Exception e)
    {
        // Reading the field once into a local means the null check and the invocation use the same
        // delegate even if the field is reassigned in between.
        DirectoryErrorHandler handler = DirectoryError;
        bool handled = handler != null;
        if (handled)
        {
            ErrorEventArgs args = new ErrorEventArgs(directory, e);
            handler(this, args);
            alive = args.ShouldContinue();
        }
        return handled;
    }

    /// <summary>
    /// Same contract as OnDirectoryError: false means no handler is attached and the caller must
    /// rethrow; otherwise alive takes the handler's ShouldContinue answer.
    /// </summary>
    private bool OnFileError(string file, Exception e)
    {
        FileErrorHandler handler = FileError;
        bool handled = handler != null;
        if (handled)
        {
            ErrorEventArgs args = new ErrorEventArgs(file, e);
            handler(this, args);
            alive = args.ShouldContinue();
        }
        return handled;
    }

    private void OnFileFound(string file)
    {
        FileFoundHandler handler = FileFound;
        if (handler != null)
        {
            PathEventArgs args = new PathEventArgs(file);
            handler(this, args);
            alive = args.ShouldContinue();
        }
    }

    /// <summary>
    /// Raised for every directory whose file list was read, even when hasMatchingFiles is false, so
    /// a handler can stop the walk before any file in it is reported.
    /// </summary>
    private void OnDirectoryFound(string directory, bool hasMatchingFiles)
    {
        DirectoryFoundHandler handler = DirectoryFound;
        if (handler != null)
        {
            DirectoryEventArgs args = new DirectoryEventArgs(directory, hasMatchingFiles);
            handler(this, args);
            alive = args.ShouldContinue();
        }
    }

    public void Scan(string directory, bool recurse)
    {
        // Resetting here lets the same walker run again after an earlier scan was stopped.
        alive = true;
        ScanDirectory(directory, recurse);
    }

    private void ScanDirectory(string directory, bool recurse)
    {
        try
        {
            string[] names = System.IO.Directory.GetFiles(directory);
            bool hasMatch = false;
            for (int i = 0; i < names.Length; i++)
            {
                // Rejected names are overwritten with null in place, so the later loop reuses the
                // array and skips them; an exception thrown by the filter lands in the outer catch
                // as a directory error.
                if (!fileFilter.Accepts(names[i]))
                {
                    names[i] = null;
                }
                else
                {
                    hasMatch = true;
                }
            }

            OnDirectoryFound(directory, hasMatch);

            // A false hasMatch skips the loop entirely, since every entry would be null.
            if (alive && hasMatch)
            {
                foreach (string fileName in names)
                {
                    try
                    {
                        if (fileName != null)
                        {
                            OnFileFound(fileName);
                            if (!alive)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Without a file handler, the rethrow leaves this loop and reaches the
                        // outer catch. The failure is then offered to DirectoryError for this
                        // directory before it can escape Scan.
                        if (!OnFileError(fileName, e))
                        {
                            throw;
                        }
                        if (!alive)
                        {
                            break;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            // When handled, execution falls through to the subdirectory step, so a directory whose
            // files could not be listed can still have its children walked if alive is true.
            if (!OnDirectoryError(directory, e))
            {
                throw;
            }
        }

        if (alive && recurse)
        {
            try
            {
                string[] subDirectories = System.IO.Directory.GetDirectories(directory);
                foreach (string subDirectory in subDirectories)
                {
                    if (directoryFilter == null || directoryFilter.Accepts(subDirectory))
                    {
                        // Depth first: each accepted subdirectory and all of its children are
                        // walked before the next sibling.
                        ScanDirectory(subDirectory, true);
                        if (!alive)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures from GetDirectories, and failures rethrown by nested calls, are
                // reported against this parent directory.
                if (!OnDirectoryError(directory, e))
                {
                    throw;
                }
            }
        }
    }
}
