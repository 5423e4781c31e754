namespace BoxKinds
{
    /// <summary>
    /// Box kinds keyed to icons by BoxData. The kinds themselves are the numbers stored in the
    /// asset's rows; None (0) is the default of an unset row.
    /// </summary>
    public enum BoxKind
    {
        None
    }
}
