namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The languages of the ribbon's Language drop-down, in its order.
    /// </summary>
    public enum Enum_Language
    {
        English,
        German,
        French,
        Spanish,
        Portuguese,
        Korean,
        Japanese
    }
}
