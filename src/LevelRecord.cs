/// <summary>
/// One row of L_MarketLevel, as MarketLvConfigData parses it: the tier's first level, its cost
/// ratio, seller count and capacity ratios.
/// </summary>
public class LevelRecord
{
    public int m_nLv;
    public float m_fCrashMult;
    public int m_nCount;
    public float m_fCapacityMult;
    public float m_fCapacityRevise;
}
