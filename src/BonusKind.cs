namespace BonusKinds
{
    /// <summary>
    /// The rewards of the bonus car. None (0) means no bonus has been rolled yet. BonusData
    /// assets store the value, so add kinds only at the end.
    /// </summary>
    public enum BonusKind
    {
        None,
        FreeDiamonds,
        RandomBox,
        X5RewardCoins
    }
}
