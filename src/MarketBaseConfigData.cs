/*
 * Parses the children of a loaded config element into one cached ConfigEntry and hands it out;
 * LoadItemDataXml must run before GetItemDataXmlData, and GetTransportBaseData returns null until
 * GetItemDataXmlData has run.
 */
using UnityEngine;
using System.Xml.Linq;

public class MarketBaseConfigData : MonoBehaviour
{
    private static readonly string ConfigName = "L_MarketBaseData";
    private static XElement rootElement;
    private static ConfigEntry cachedData;

    public static void LoadItemDataXml()
    {
        rootElement = EncryptedXmlStore.LoadConfigElement(ConfigName);
    }

    private static ConfigEntry ParseBaseData(XElement element)
    {
        float baseCrash = 0f;
        float baseSpeed = 0f;
        float speedAddition = 0f;
        float baseCapacity = 0f;
        // A value that fails to parse leaves its field at 0.
        float.TryParse(element.Element("BaseCrash").Value, out baseCrash);
        float.TryParse(element.Element("BaseSpeed").Value, out baseSpeed);
        float.TryParse(element.Element("SpeedAddition").Value, out speedAddition);
        float.TryParse(element.Element("BaseCapacity").Value, out baseCapacity);
        return new ConfigEntry()
        {
            BaseCrash = baseCrash,
            BaseSpeed = baseSpeed,
            SpeedAddition = speedAddition,
            BaseCapacity = baseCapacity
        };
    }

    public static ConfigEntry GetItemDataXmlData()
    {
        if (rootElement.IsEmpty == false)
        {
            var elements = rootElement.Elements();
            // Each child overwrites cachedData, so with three children only the last one's values
            // are returned.
            foreach (var rootItem in elements)
            {
                cachedData = ParseBaseData(rootItem);
            }
        }
        return cachedData;
    }

    /// <summary>
    /// Returns the cached entry without parsing again.
    /// </summary>
    public static ConfigEntry GetTransportBaseData()
    {
        return cachedData;
    }
}
