// Stand-in for the program's hidden string table. The real table is an encoded resource that is not
// part of this source; this class decodes nothing and returns each key's number as text, so that
// distinct keys stay distinct.
using System.Globalization;

internal static class StringTable
{
    public static string Get(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int key) { return Get(key); }

    public static string Decode(int key) { return Get(key); }
}
