/// <summary>
/// One row of L_TransportLevel, as TransportLvConfigData parses it: the tier's first level, its
/// cost ratio, transporter count and capacity ratios.
/// </summary>
public class TransportLevelData
{
    public int Level;
    public float CrashMult;
    public int TransportCount;
    public float CapacityMult;
    public float CapacityRevise;
}
