/*
 * Holds a market-level table read from XML in static state and answers level-based questions from
 * it: tier lookups, transporter count, speed and capacity, upgrade cost and how many upgrades
 * current cash buys. LoadItemDataXml must run before GetItemDataXmlData, which rebuilds m_dic;
 * every other lookup reads m_dic, so it sees nothing until that rebuild. Most lookups pick the
 * last entry whose level key is at or below the asked level, so they assume m_dic enumerates keys
 * in ascending order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;

public class MarketLvConfigData : MonoBehaviour
{
    private static readonly string m_strXmlPath = "L_MarketLevel";
    /// <summary>
    /// Shared between LoadItemDataXml and GetItemDataXmlData; it is null until LoadItemDataXml
    /// runs, so calling GetItemDataXmlData first throws.
    /// </summary>
    private static XElement m_xmlData;
    private static Dictionary<int, LevelRecord> m_dic = new Dictionary<int, LevelRecord>();

    public static void LoadItemDataXml()
    {
        m_xmlData = EncryptedXmlStore.LoadConfigElement(m_strXmlPath);
    }

    /// <summary>
    /// A missing child element throws because Element returns null; a present but unparsable value
    /// leaves that field at 0.
    /// </summary>
    static LevelRecord ParseData(XElement node)
    {
        int level = 0;
        int.TryParse(node.Element("Level").Value, out level);

        float crashMult = 0f;
        float.TryParse(node.Element("CrashMult").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out crashMult);

        int count = 0;
        int.TryParse(node.Element("Count").Value, out count);

        float capacityMult = 0f;
        float.TryParse(node.Element("CapacityMult").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out capacityMult);

        float capacityRevise = 0f;
        float.TryParse(node.Element("CapacityRevise").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out capacityRevise);

        return new LevelRecord
        {
            m_nLv = level,
            m_fCrashMult = crashMult,
            m_nCount = count,
            m_fCapacityMult = capacityMult,
            m_fCapacityRevise = capacityRevise
        };
    }
    public static Dictionary<int, LevelRecord> GetItemDataXmlData()
    {
        // Each rebuild clears the table first; a repeated Level value makes Add throw, leaving the
        // table partly filled.
        if (!m_xmlData.IsEmpty)
        {
            m_dic.Clear();
            var nodes = m_xmlData.Elements();
            foreach (var node in nodes)
            {
                LevelRecord sc = ParseData(node);
                m_dic.Add(sc.m_nLv, sc);
            }
        }
        return m_dic;
    }
    /// <summary>
    /// Returns the last key at or below curLeve, or 1 if none; with keys 1, 10, 25 and curLeve 17
    /// it returns 10.
    /// </summary>
    public static int GetSatisfyLeve(int curLeve)
    {
        int needLeve = 1;
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (curLeve >= curItemConfig.Key)
            {
                needLeve = curItemConfig.Key;
            }
        }
        return needLeve;
    }
    /// <summary>
    /// Returns the first key above curLeve, and 1 when none is above it, which GetLvUpCrashEx
    /// treats as the last tier.
    /// </summary>
    public static int GetNextLeve(int curLeve)
    {
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (curLeve < curItemConfig.Key)
            {
                return curItemConfig.Key;
            }
        }
        return 1;
    }
    public static BigNumber GetCapacitySpeed(int level)
    {
        BigNumber temp = GetTransportCapacity(level);
        // Halves the transport capacity and renormalizes the mantissa and exponent.
        temp.SetValueExponentNormalized(temp.Mantissa / 2d, temp.Exponent);
        return temp;
    }
    public static BigNumber GetLvUpToLevelCash(int nowLevel, int targetLV)
    {
        BigNumber temp = new BigNumber();
        // Sums the cost of each step from nowLevel up to targetLV - 1; if targetLV is at or below
        // nowLevel, nothing is added.
        for (int lv = nowLevel; lv < targetLV; lv++)
        {
            temp.AddBigNumberSmall(GetLvUpCrashEx(lv));
        }
        return temp;
    }
    public static float GetTransporterWalkSpeed(int level)
    {
        ConfigEntry sc = MarketBaseConfigData.GetTransportBaseData();
        // The speed bonus grows once per two levels: level 5 floors 2.5 to 2 additions.
        return sc.BaseSpeed + sc.SpeedAddition * Mathf.FloorToInt((level / 2f) * 1f);
    }
    public static int GetCanLevel()
    {
        // Works on a copy so spending in the loop leaves PlayerData.Cash untouched.
        BigNumber cur = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
        BigNumber upgradeCost = GetLvUpCrashEx(PlayerData.MarketLevel);
        // 플레이어 돈이 업그레이드 가격보다 높으면 업그레이드 가능
        if (cur.IsGreaterOrEqualApprox(upgradeCost))
        {
            int count = 0;
            int nowLv = PlayerData.MarketLevel;
            while (cur.IsGreaterOrEqualApprox(upgradeCost))
            {
                count++;
                nowLv++;
                cur.SpendClampZero(upgradeCost);
                upgradeCost = GetLvUpCrashEx(nowLv);

                if (count >= 50)
                {
                    // 외부 버그로 무한루프 도는것 방지
                    break;
                }
            }
            return count;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Returns 0 when no key is at or below lv.
    /// </summary>
    public static float GetCapacityMult(int lv)
    {
        float temp = 0f;
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (lv >= curItemConfig.Key)
            {
                temp = curItemConfig.Value.m_fCapacityMult;
            }
        }
        return temp;
    }
    /// <summary>
    /// Multiplies the revise factor of every tier reached, not just the last; keys 1, 10, 25 with
    /// factors 1, 1.5, 2 give 3 at level 30, and 1 when none applies.
    /// </summary>
    public static float GetCapacityMultRevise(int lv)
    {
        float temp = 1f;
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (lv >= curItemConfig.Key)
            {
                temp *= curItemConfig.Value.m_fCapacityRevise;
            }
        }
        return temp;
    }
    public static float GetCrashMult(int lv)
    {
        float temp = 0f;
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (lv >= curItemConfig.Key)
            {
                temp = curItemConfig.Value.m_fCrashMult;
            }
        }
        return temp;
    }
    /// <summary>
    /// Defaults to one transporter when no tier applies.
    /// </summary>
    public static int GetTransporterCount(int lv)
    {
        int temp = 1;
        foreach (KeyValuePair<int, LevelRecord> curItemConfig in m_dic)
        {
            if (lv >= curItemConfig.Key)
            {
                temp = curItemConfig.Value.m_nCount;
            }
        }
        return temp;
    }
    public static BigNumber GetTransportCapacity(int level)
    {
        ConfigEntry sc = MarketBaseConfigData.GetTransportBaseData();
        float data = GetCapacityMultRevise(level);
        int offiCount = 0;
        BigNumber temp = new BigNumber((double)(sc.BaseCapacity * data), offiCount);
        // Level 1 keeps the base value; each later level multiplies by its own tier's
        // CapacityMult, renormalizing every step so the mantissa stays bounded.
        for (int i = 2; i <= level; i++)
        {
            float splitData = GetCapacityMult(i);
            temp.Mantissa = temp.Mantissa * splitData;
            temp.NormalizeAt1000();
        }
        return temp;
    }
    public static BigNumber GetMaxResources(int level)
    {
        BigNumber capacity = GetTransportCapacity(level);
        int count = GetTransporterCount(level);
        float speed = GetTransporterWalkSpeed(level);

        float mulRevise = 2f * PlayerData.WorkMaxLayer;
        // With WorkMaxLayer 3 and speed 3 the divisor is 6 / 3 * 2 + 4 = 8, so the result is
        // capacity * 7.5 * count.
        return new BigNumber(capacity.Mantissa * 60d / (mulRevise / speed * 2f + 4f) * count, capacity.Exponent);
    }
    /// <summary>
    /// Compounds BaseCrash piecewise, each tier using its own CrashMult. With keys 1 (1.1) and 10
    /// (1.2): level 5 costs base * 1.1^4; level 12 takes 1.1^7 for the first tier, then moves to
    /// startLv 10, baseLv 8, and nextLv 1 ends the loop with 1.2^4. Levels below 2 keep the base
    /// cost.
    /// </summary>
    public static BigNumber GetLvUpCrashEx(int level)
    {
        ConfigEntry sc = MarketBaseConfigData.GetTransportBaseData();
        float cost = sc.BaseCrash;
        int startLv = 3;
        int nextLv = GetNextLeve(startLv);
        int baseLv = 1;
        float mult = GetCrashMult(startLv);
        while (level >= startLv - 1)
        {
            if (level < nextLv - 1 || nextLv <= startLv)
            {
                cost *= Mathf.Pow(mult, (float)(level - baseLv));
                break;
            }
            cost *= Mathf.Pow(mult, (float)(nextLv - startLv));
            baseLv = nextLv - 2;
            startLv = nextLv;
            nextLv = GetNextLeve(startLv);
            mult = GetCrashMult(startLv);
        }
        // The cast to long drops any fraction.
        return new BigNumber((long)cost);
    }
    public static LevelRecord GetTransportLvUpData(int keyValue)
    {
        LevelRecord data = new LevelRecord();
        // On a missing key TryGetValue overwrites data with LevelRecord's default, so the record
        // built above is not what comes back.
        m_dic.TryGetValue(keyValue, out data);
        return data;
    }
}
