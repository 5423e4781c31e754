/// <summary>
/// One row of L_MarketBaseData, as MarketBaseConfigData parses it: the market's base level-up cash,
/// walking speed, speed step and capacity.
/// </summary>
public class ConfigEntry
{
    public float BaseCrash;
    public float BaseSpeed;
    public float SpeedAddition;
    public float BaseCapacity;
}
