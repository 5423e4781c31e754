// Stand-in for EasyMobile's JSON helpers (EasyMobile plugin, not in the source): dictionaries and lists to and from JSON text, through Newtonsoft.Json.
using Newtonsoft.Json;

public static class DictionaryFormatter
{
    /// <summary>JSON text to Dictionary / List / primitives; null for malformed text.</summary>
    public static object Deserialize(string json)
    {
        return JsonDecoder.Deserialize(json);
    }

    /// <summary>A dictionary, list or primitive as compact JSON text.</summary>
    public static string Serialize(object obj)
    {
        return JsonConvert.SerializeObject(obj, Formatting.None);
    }

    /// <summary>Joins already serialized JSON elements into one JSON array, in order.</summary>
    public static string FormatArray(string[] jsonElements)
    {
        return "[" + string.Join(",", jsonElements) + "]";
    }

    /// <summary>Readable text of a dictionary for logs.</summary>
    public static string Format(object obj)
    {
        return obj == null ? "null" : Serialize(obj);
    }
}
