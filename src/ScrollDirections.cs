/// <summary>
/// Which way a list was last dragged.
/// </summary>
public static class ScrollDirections
{
    public enum ScrollDirection
    {
        None,
        Up,
        Down
    }
}
