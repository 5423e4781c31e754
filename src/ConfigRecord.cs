/// <summary>
/// One row of L_TranstransBaseData, as TransportBaseConfigData parses it: the transporters' base
/// level-up cash, walking speed, speed step and capacity.
/// </summary>
public class ConfigRecord
{
    public float BaseCrash;
    public float BaseSpeed;
    public float SpeedAddition;
    public float BaseCapacity;
}
