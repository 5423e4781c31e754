/// <summary>
/// Keys of the object pools. PoolManager files each pool under GetPoolName, and a PoolRegister
/// fills the pools named in its inspector rows.
/// </summary>
public static class PoolDefinitions
{
    /// <summary>
    /// Serialized fields store this enum as its integer, so add keys only at the end. None, the
    /// default of an unset field, names no pool.
    /// </summary>
    public enum PoolKey
    {
        None,
        FxItem_Coins,
        FxItem_Diamond,
        FxExplose_Firework,
        FxRaiseGold,
        FxStarExp,
        FxSunshine,
        Mission_Layout,
        Reward_Layout,
        MatrixFinished,
        Trash,
        TrashBlocker,
        ResetButton,
        ChangeBreadMachine,
        UnVisible
    }

    /// <summary>
    /// The key's own name, so each pool has one fixed name.
    /// </summary>
    public static string GetPoolName(PoolKey key)
    {
        return key.ToString();
    }
}
