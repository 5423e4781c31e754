// Stand-in for EasyMobile's MiniJSON decoder (EasyMobile plugin, not in the source): JSON text to Dictionary<string, object> / List<object> / string / long / double / bool, through Newtonsoft.Json.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class JsonDecoder
{
    /// <summary>
    /// Returns null for null, empty or malformed text, as MiniJSON does.
    /// </summary>
    public static object Deserialize(string json)
    {
        if (string.IsNullOrEmpty(json))
            return null;
        try
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                JToken token = JToken.ReadFrom(reader);
                return ToPlain(token);
            }
        }
        catch (JsonException)
        {
            return null;
        }
    }

    private static object ToPlain(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                var dict = new Dictionary<string, object>();
                foreach (JProperty property in ((JObject)token).Properties())
                    dict[property.Name] = ToPlain(property.Value);
                return dict;
            case JTokenType.Array:
                var list = new List<object>();
                foreach (JToken item in (JArray)token)
                    list.Add(ToPlain(item));
                return list;
            case JTokenType.Integer:
                return token.Value<long>();
            case JTokenType.Float:
                return token.Value<double>();
            case JTokenType.Boolean:
                return token.Value<bool>();
            case JTokenType.Null:
            case JTokenType.Undefined:
                return null;
            default:
                object value = ((JValue)token).Value;
                return value == null ? null : value.ToString();
        }
    }
}
