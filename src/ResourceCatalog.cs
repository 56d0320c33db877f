using System.Collections.Generic;

public sealed partial class ResourceCatalog
{
    /// <summary>
    /// Catalog entries by key.
    /// </summary>
    private sealed class EntryTable : Dictionary<string, CatalogEntry>
    {
    }

    public string Get(int index, string name, string defval) { return Translate(index, name, defval); }
    public string Get(int index, string name, string defval, bool useBlodEngStr) { return TranslateWithOptions(index, name, defval, useBlodEngStr); }
    public void Get(int index) { ApplyLanguage(index); }
    public string GetText(int index, string name, string defval, bool useBlodEngStr) { return TranslateWithOptions(index, name, defval, useBlodEngStr); }

    public sealed partial class CatalogEntry
    {
        /// <summary>
        /// The text for a language index, or the entry's own text where that language has none.
        /// </summary>
        public string _Get(int index)
        {
            if (Values != null && index >= 0 && index < Values.Length && Values[index] != null)
                return Values[index];
            return Value;
        }
    }
}
