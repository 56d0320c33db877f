/*
 * Builds a catalog of translatable UI text keyed by name, with one value per loaded language.
 * RegisterControls walks a form's controls, tool strips and menu items and records each named item
 * that has text and a null Tag. LoadCultures reads language files, either plain streams or
 * archives, sorts them and fills each entry's Values array by language position. ApplyLanguage
 * then pushes one language's text to the recorded components, and Translate and ExportText read
 * values by the same index. RegisterControls must run before LoadCultures, because a key first
 * added by LoadCultures has no component and later registration skips existing keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;

public sealed partial class ResourceCatalog
{
    /// <summary>
    /// Entries keyed by control, item or file key name; the first entry added for a name is kept
    /// unless SetEntry replaces it.
    /// </summary>
    private EntryTable _strDic = new EntryTable();
    /// <summary>
    /// Language display names, parallel to _cult4Combo: position i in both lists is the language
    /// index passed to ApplyLanguage, Translate and ExportText.
    /// </summary>
    private List<string> _id4Combo = new List<string>();
    private List<string> _cult4Combo = new List<string>();

    public ResourceCatalog()
    {
    }
    public List<string> GetDisplayNames()
    {
        return _id4Combo;
    }
    public List<string> GetCodes()
    {
        return _cult4Combo;
    }

    /// <summary>
    /// Returns -1 for a null or empty name or when no code matches exactly (case-sensitive);
    /// otherwise the language index for that code.
    /// </summary>
    public int FindCodeIndex(string name)
    {
        if (string.IsNullOrEmpty(name))
            return -1;
        return _cult4Combo.FindIndex(delegate(string item) { return item == name; });
    }
    public void RegisterControls(Control control)
    {
        if (control == null)
            return;

        if (!string.IsNullOrEmpty(control.Name))
            RegControl(control);
        // A control whose Tag equals this StringTable string is not descended into, and RegControl
        // has already skipped it because its Tag is not null.
        if (control.Tag as string != StringTable.Get(1491420720))
        {
            IEnumerator ie = control.Controls.GetEnumerator();
            Control tmpCtrl;
            while (ie.MoveNext())
            {
                tmpCtrl = (Control)ie.Current;
                RegisterControls(tmpCtrl);
            }
        }
        // ToolStrip items are not in Controls, so they are walked separately; for any other
        // control the cast yields null and DoChange returns at once.
        DoChange(control as ToolStrip);
    }
    private void DoChange(ToolStrip control)
    {
        if (control == null)
            return;

        IEnumerator ie = control.Items.GetEnumerator();
        ToolStripItem tmpItem;
        while (ie.MoveNext())
        {
            tmpItem = (ToolStripItem)ie.Current;
            DoChange(tmpItem);
        }
    }
    private void RegControl(Control control)
    {
        Control ctrl = control;
        // Controls with empty text, any Tag, or a name already in the table are ignored, so the
        // first control registered under a name wins.
        if (!string.IsNullOrEmpty(ctrl.Text) && ctrl.Tag == null && !_strDic.ContainsKey(control.Name))
            _strDic.Add(control.Name, new CatalogEntry(control.Name, control.Text, control));
    }

    private void DoChange(ToolStripItem control)
    {
        if (!string.IsNullOrEmpty(control.Text) && control.Tag == null && !_strDic.ContainsKey(control.Name))
            _strDic.Add(control.Name, new CatalogEntry(control.Name, control.Text, control));

        // Only menu items are recursed into, through their DropDownItems, so nested menus are
        // registered at any depth.
        ToolStripMenuItem tControl = control as ToolStripMenuItem;
        if (tControl != null)
        {
            foreach (ToolStripItem tmpItem in tControl.DropDownItems)
                DoChange(tmpItem);
        }
    }

    /// <summary>
    /// The default stream is queued first, then only paths ending with the StringTable suffix are
    /// opened; filePaths must not be null.
    /// </summary>
    public void LoadCultures(Stream defStream, List<string> filePaths)
    {
        List<Stream> fs = new List<Stream>();
        if (defStream != null)
            InitStreams(defStream, fs);
        for (int i = 0; i < filePaths.Count; i++)
        {
            string item = filePaths[i];
            if (item.EndsWith(StringTable.Get(1491444096), StringComparison.InvariantCultureIgnoreCase))
            {
                FileStream stream = new FileStream(item, FileMode.Open, FileAccess.Read, FileShare.Read);
                InitStreams(stream, fs);
            }
        }

        List<CatalogFile> lst = new List<CatalogFile>();
        foreach (Stream tmpS in fs)
        {
            CatalogFile item = LoadCatalogFile(tmpS);
            // Files with no Name, or with a Name already taken by an earlier stream, are dropped;
            // LoadCatalogFile has already closed their streams.
            if (!string.IsNullOrEmpty(item.Name) && lst.Find(delegate(CatalogFile ite) { return ite.Name == item.Name; }) == null)
                lst.Add(item);
        }
        // Orders by Index ascending, with Index 0 (missing or unparsable) placed last; for example
        // Indexes 3, 0, 1 sort to 1, 3, 0.
        lst.Sort(delegate(CatalogFile val, CatalogFile val2)
        {
            if (val == val2)
                return 0;
            if (val.Index == val2.Index)
                return 0;
            if (val2.Index == 0)
                return -1;
            if (val.Index == 0)
                return 1;
            return val.Index - val2.Index;
        });
        for (int i = 0; i < lst.Count; i++)
        {
            CatalogFile item = lst[i];
            _id4Combo.Add(item.Name);
            _cult4Combo.Add(item.Code);
            foreach (KeyValuePair<string, string> kv in item)
            {
                // Entries created here have no component, so a control registered afterwards under
                // the same name will not receive text.
                if (!_strDic.ContainsKey(kv.Key))
                    _strDic.Add(kv.Key, new CatalogEntry(kv.Key, kv.Value, null));
                // The array holds one slot per loaded language; a key absent from some file leaves
                // null in that language's slot.
                if (_strDic[kv.Key].Values == null)
                    _strDic[kv.Key].Values = new string[lst.Count];
                _strDic[kv.Key].Values[i] = kv.Value;
            }
        }
    }
    /// <summary>
    /// An archive is opened with a StringTable argument, and each entry ending with the catalog
    /// suffix becomes a MemoryStream before the archive stream is closed. Any other stream is
    /// queued as is and closed later by LoadCatalogFile.
    /// </summary>
    private void InitStreams(Stream stream, List<Stream> streams)
    {
        if (ArchiveReader.IsArchive(stream))
        {
            ArchiveReader arch = new ArchiveReader(stream, ArchiveReader.ArchiveMode.Read, StringTable.Get(1491444149));
            try
            {
                Dictionary<string, byte[]> fs = arch.Read();
                foreach (KeyValuePair<string, byte[]> kv in fs)
                    if (kv.Key.EndsWith(StringTable.Get(1491444096), StringComparison.InvariantCultureIgnoreCase))
                        streams.Add(new MemoryStream(kv.Value));
            }
            finally
            {
                arch.Dispose();
            }
            stream.Close();
            stream.Dispose();
        }
        else
            streams.Add(stream);
    }

    /// <summary>
    /// Reads trimmed lines as key=value, skipping blank lines and lines that start with a
    /// StringTable prefix. Splitting stops at the first '=', so "a=b=c" gives key "a" and value
    /// "b=c". A line without '=' stores a null value, and the first occurrence of a key wins.
    /// </summary>
    private CatalogFile LoadCatalogFile(Stream stream)
    {
        CatalogFile item = new CatalogFile();
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        try
        {
            string rawLine;
            string line;
            while ((rawLine = reader.ReadLine()) != null)
            {
                line = rawLine.Trim();
                if (line.Length == 0)
                    continue;
                if (!line.StartsWith(StringTable.Get(1491433926)))
                {
                    string[] nameNCont = line.Split(new char[] { ('=') }, 2);
                    string namekey = null;
                    if (nameNCont.Length >= 1)
                        namekey = nameNCont[0];
                    string cont = null;
                    if (nameNCont.Length >= 2)
                        cont = nameNCont[1];
                    if (!string.IsNullOrEmpty(namekey) && !item.ContainsKey(namekey))
                        item.Add(namekey, cont);
                }
            }
            reader.Close();
        }
        finally
        {
            reader.Dispose();
        }
        // The stream is consumed and closed here, so each stream can be loaded only once.
        stream.Close();
        stream.Dispose();

        // The Name, Code and Index header keys also stay in the dictionary, so they are copied
        // into the catalog like any other key. Index remains 0 when absent or not an integer.
        if (item.ContainsKey(StringTable.Get(1491444155)))
            item.Name = item[StringTable.Get(1491444155)];
        if (item.ContainsKey(StringTable.Get(1491444140)))
            item.Code = item[StringTable.Get(1491444140)];
        if (item.ContainsKey(StringTable.Get(1491444185)))
            int.TryParse(item[StringTable.Get(1491444185)], out item.Index);
        return item;
    }
    /// <summary>
    /// Replacing an entry drops its component and any loaded Values.
    /// </summary>
    public void SetEntry(string name, string chnValue)
    {
        if (!_strDic.ContainsKey(name))
            _strDic.Add(name, new CatalogEntry(name, chnValue, null));
        else
            _strDic[name] = new CatalogEntry(name, chnValue, null);
    }
    /// <summary>
    /// Each entry's text for this index comes from _Get; entries without a Control or ToolStripItem
    /// component are read but change nothing.
    /// </summary>
    public void ApplyLanguage(int index)
    {
        foreach (KeyValuePair<string, CatalogEntry> pair in _strDic)
        {
            Control ctrl = pair.Value.Component as Control;
            string text = pair.Value._Get(index);
            if (ctrl != null)
                ctrl.Text = text;
            ToolStripItem item = pair.Value.Component as ToolStripItem;
            if (item != null)
                item.Text = text;
        }
    }
    /// <summary>
    /// defval is returned only when the key is not in the catalog.
    /// </summary>
    public string Translate(int index, string name, string defval)
    {
        return TranslateWithOptions(index, name, defval, false);
    }
    public string TranslateWithOptions(int index, string name, string defval, bool useBlodEngStr)
    {
        if (_strDic.ContainsKey(name))
        {
            string val = _strDic[name]._Get(index);
            // Unless the flag is set, every occurrence of one StringTable string is replaced with
            // another.
            if (!useBlodEngStr)
                val = val.Replace(StringTable.Get(1491444173), StringTable.Get(1491444213));
            return val;
        }
        return defval;
    }
    /// <summary>
    /// Writes key=value lines in dictionary enumeration order, the same layout LoadCatalogFile
    /// parses.
    /// </summary>
    public string ExportText(int index)
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, CatalogEntry> pair in _strDic)
        {
            sb.Append(pair.Key);
            sb.Append('=');
            sb.Append(pair.Value._Get(index));
            sb.AppendLine();
        }
        return sb.ToString();
    }
    public sealed partial class CatalogEntry
    {
        public string Key;
        public string Value;
        public string[] Values;
        public Component Component;

        public CatalogEntry(string cmd, string text, Component component)
        {
            Key = cmd;
            Value = text;
            Component = component;
        }
    }
    /// <summary>
    /// Key/value pairs from one language file plus its Name, Code and sort Index header values.
    /// </summary>
    public sealed class CatalogFile : Dictionary<string, string>
    {
        public string Name;
        public string Code;
        public int Index;
    }
}
internal sealed class ResourceText
{
    public static string LocalizeOrDefault(int index, string staticKey, string defVal)
    {
        return Localize(index, staticKey, defVal, null);
    }
    /// <summary>
    /// Falls back in order: catalog translation for the index, defVal, a public static field on
    /// ResourceText named by a StringTable prefix plus staticKey, then staticKey itself. With null
    /// objs no formatting happens; any exception, including a format error, returns staticKey.
    /// </summary>
    public static string Localize(int index, string staticKey, string defVal, params object[] objs)
    {
        string val = null;
        try
        {
            val = AppContext.GetResourceCatalog().Translate(index, staticKey, null);
            if (val == null)
                val = defVal;
            if (val == null)
            {
                FieldInfo field = typeof(ResourceText).GetField(StringTable.Get(1491444173) + staticKey);
                if (field != null)
                    val = field.GetValue(null) as string;
            }
            if (val == null)
                val = staticKey;
            if (objs == null)
                return val;
            else
                return string.Format(val, objs);
        }
        catch
        {
            return staticKey;
        }
    }

    public static List<ResourceCatalog.CatalogEntry> GetConstantEntries(Type type)
    {
        List<ResourceCatalog.CatalogEntry> strs = new List<ResourceCatalog.CatalogEntry>();
        // FlattenHierarchy adds public constants declared on base types.
        FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
        foreach (FieldInfo fieldInfo in fields)
        {       // Check for literal.
            if (fieldInfo.IsLiteral &&
                !fieldInfo.IsInitOnly)
            {
                object v = fieldInfo.GetValue(null);
                // Leading underscores are trimmed from the field name to form the key, and
                // non-string constants give a null value.
                strs.Add(new ResourceCatalog.CatalogEntry(fieldInfo.Name.TrimStart('_'), v as string, null));
            }
        }
        return strs;
    }
}
