using System.Collections.Generic;

/// <summary>
/// A text given by its key in the language's table; a key the table lacks shows as itself.
/// </summary>
public class LocalizableString
{
    public static readonly Dictionary<string, string> Table = new Dictionary<string, string>();

    public string Key = "";

    public string Content
    {
        get
        {
            string content;
            return Table.TryGetValue(Key, out content) ? content : Key;
        }
    }
}
