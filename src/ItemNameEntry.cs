/// <summary>
/// One row of L_ItemName_&lt;language&gt;: FDCNHCGFELD is the ItemID, HFNOOLJPNHJ the ItemName.
/// </summary>
public class ItemNameEntry
{
    public int FDCNHCGFELD;
    public string HFNOOLJPNHJ;
}
