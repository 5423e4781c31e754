/// <summary>
/// One row of L_ItemName_&lt;language&gt;: its ItemID and ItemName elements.
/// </summary>
public class ItemNameEntry
{
    public int ItemId;
    public string ItemName;
}
