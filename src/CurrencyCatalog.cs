/// <summary>
/// The ways a shop offer is paid for.
/// </summary>
public static class CurrencyCatalog
{
    /// <summary>
    /// Disable is the greyed-out price of an offer that cannot be bought now; Lock is the price
    /// icon of an offer still locked.
    /// </summary>
    public enum CurrencyKind
    {
        Cash,
        Diamonds,
        Coca,
        Ads,
        Disable,
        Lock
    }
}
