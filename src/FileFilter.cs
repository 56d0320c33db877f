using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Tells whether DirectoryWalker takes a file or directory name.
/// </summary>
public interface IFileFilter
{
    bool Accepts(string name);
}

/// <summary>
/// Name filter: a ';'-separated list of regular expressions (case ignored); an entry starting with '-' excludes,
/// one starting with '+' or with no sign includes. With no including entry every name not excluded is taken.
/// </summary>
public class FileFilter : IFileFilter
{
    private List<Regex> included = new List<Regex>();
    private List<Regex> excluded = new List<Regex>();

    public FileFilter(string filter)
    {
        if (filter == null)
        {
            return;
        }
        foreach (string entry in filter.Split(';'))
        {
            if (entry.Length == 0)
            {
                continue;
            }
            if (entry[0] == '-')
            {
                excluded.Add(new Regex(entry.Substring(1), RegexOptions.IgnoreCase | RegexOptions.Singleline));
            }
            else
            {
                included.Add(new Regex(entry[0] == '+' ? entry.Substring(1) : entry, RegexOptions.IgnoreCase | RegexOptions.Singleline));
            }
        }
    }

    public virtual bool Accepts(string name)
    {
        bool result = included.Count == 0;
        foreach (Regex regex in included)
        {
            if (regex.IsMatch(name))
            {
                result = true;
                break;
            }
        }
        foreach (Regex regex in excluded)
        {
            if (regex.IsMatch(name))
            {
                return false;
            }
        }
        return result;
    }
}
