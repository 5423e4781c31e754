/*
 * Reads plain XML config files from Resources/config into string dictionaries. LoadDocument parses
 * an XmlDocument, caches it by name and sets currentDocument. The two Read methods call it first
 * and then walk that document, and the Get helpers convert one dictionary entry to a number with a
 * fallback.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public static class XmlConfigLoader
{
    /// <summary>
    /// Shared by LoadDocument and the readers. When the named resource is missing, it keeps the
    /// previously loaded document.
    /// </summary>
    private static XmlDocument currentDocument = new XmlDocument();

    public static Dictionary<string, XmlDocument> DocumentCache = new Dictionary<string, XmlDocument>();

    public static void LoadDocument(string configName)
    {
        string text = "config/" + configName;
        TextAsset textAsset = Resources.Load<TextAsset>(text);
        if (textAsset != null)
        {
            if (!DocumentCache.ContainsKey(configName))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(textAsset.text);
                DocumentCache.Add(configName, xmlDocument);
                currentDocument = xmlDocument;
            }
            else
            {
                currentDocument = DocumentCache[configName];
            }
        }
    }

    /// <summary>
    /// Expects a root element named configName whose element children are records. For example,
    /// &lt;items&gt;&lt;item&gt;&lt;id&gt;3&lt;/id&gt;&lt;/item&gt;&lt;/items&gt; gives one
    /// dictionary {id: "3"}. Comments and other non-element nodes are skipped, and a repeated field
    /// name in one record throws from Dictionary.Add.
    /// </summary>
    public static List<Dictionary<string, string>> ReadRecordList(string configName)
    {
        LoadDocument(configName);
        List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
        XmlNodeList childNodes = currentDocument.SelectSingleNode(configName).ChildNodes;
        foreach (XmlElement item in childNodes.OfType<XmlElement>())
        {
            XmlNodeList childNodes2 = item.ChildNodes;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (XmlElement item2 in childNodes2.OfType<XmlElement>())
            {
                dictionary.Add(item2.Name, item2.InnerText);
            }
            list.Add(dictionary);
        }
        return list;
    }

    /// <summary>
    /// Takes only the first child named recordName. If it is absent, SelectSingleNode returns null
    /// and reading ChildNodes throws.
    /// </summary>
    public static Dictionary<string, string> ReadRecord(string configName, string recordName)
    {
        LoadDocument(configName);
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        XmlNode xmlNode = currentDocument.SelectSingleNode(configName);
        XmlNodeList childNodes = xmlNode.SelectSingleNode(recordName).ChildNodes;
        foreach (XmlElement item in childNodes.OfType<XmlElement>())
        {
            dictionary.Add(item.Name, item.InnerText);
        }
        return dictionary;
    }

    /// <summary>
    /// A missing key throws KeyNotFoundException instead of using defaultValue, while text like
    /// "abc" returns defaultValue. Parsing uses the current culture.
    /// </summary>
    public static int GetInt(Dictionary<string, string> record, string key, int defaultValue = 0)
    {
        int result = 0;
        result = ((!int.TryParse(record[key], out result)) ? defaultValue : result);
        return result;
    }

    public static float GetFloat(Dictionary<string, string> record, string key, int defaultValue = 0)
    {
        float result = 0f;
        // Invariant culture means "1.5" parses as 1.5 on every locale. The int defaultValue is
        // widened to float.
        result = ((!float.TryParse(record[key], NumberStyles.Float, CultureInfo.InvariantCulture, out result)) ? defaultValue : result);
        return result;
    }

    public static double GetDouble(Dictionary<string, string> record, string key, int defaultValue = 0)
    {
        double result = 0.0;
        result = ((!double.TryParse(record[key], NumberStyles.Float, CultureInfo.InvariantCulture, out result)) ? defaultValue : result);
        return result;
    }
}
