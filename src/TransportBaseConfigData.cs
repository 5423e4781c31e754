/*
 * Holds one transport configuration record in static state. LoadItemDataXml fetches the XML
 * element by name, GetItemDataXmlData parses its children into a ConfigRecord, and
 * GetTransportBaseData returns the cached record without parsing. Loading must come first, because
 * configElement starts as null.
 */
using System.Globalization;
using System.Timers;
using System.Xml.Linq;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
public class TransportBaseConfigData : MonoBehaviour
{
  private static readonly string ConfigName = "L_TranstransBaseData";
  private static XElement configElement;
  private static ConfigRecord currentRecord;

  public static ConfigRecord GetItemDataXmlData()
  {
    if (TransportBaseConfigData.configElement.IsEmpty == false)
    {
      // Each child overwrites currentRecord, so only the last child's values survive. An element
      // with no children leaves the earlier record, or null, in place.
      foreach (XElement element in TransportBaseConfigData.configElement.Elements())
        TransportBaseConfigData.currentRecord = TransportBaseConfigData.ParseRecord(element);
    }
    return TransportBaseConfigData.currentRecord;
  }

  public static ConfigRecord GetTransportBaseData()
  {
    return TransportBaseConfigData.currentRecord;
  }

  public static void LoadItemDataXml()
  {
    TransportBaseConfigData.configElement = EncryptedXmlStore.LoadConfigElement(TransportBaseConfigData.ConfigName);
  }

  private static ConfigRecord ParseRecord(XElement element)
  {
    float baseCrash = 0.0f;
    float baseSpeed = 0.0f;
    float speedAddition = 0.0f;
    float baseCapacity = 0.0f;
    // Each child must contain all four tags, since a missing one makes Element return null and
    // .Value throw. Unparseable text leaves the field at 0, and the invariant culture reads "2.5"
    // as 2.5 under any locale.
    float.TryParse(element.Element("BaseCrash").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out baseCrash);
    float.TryParse(element.Element("BaseSpeed").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out baseSpeed);
    float.TryParse(element.Element("SpeedAddition").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out speedAddition);
    float.TryParse(element.Element("BaseCapacity").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out baseCapacity);
    ConfigRecord record = new ConfigRecord();
    record.BaseCrash = baseCrash;
    record.BaseSpeed = baseSpeed;
    record.SpeedAddition = speedAddition;
    record.BaseCapacity = baseCapacity;
    return record;
  }
}
