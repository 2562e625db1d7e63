namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Highlight criteria that FrmLoops pairs with the Highlight action. The cell criteria list
    /// (Enum_Criteria_Item_Cell, whose ordinals are the criteria indexes) has no such entries, so
    /// these values lie outside it and no criteria index equals them.
    /// </summary>
    public enum Enum_Criteria_Cell
    {
        IsHighlighted = 100,
        IsNotHighlighted = 101
    }
}
