namespace wManager.Wow.Enums
{
    /// <summary>A Death Knight rune's type, as the game's GetRuneType gives it.</summary>
    public enum RuneTypes
    {
        Blood = 1,
        Unholy = 2,
        Frost = 3,
        Death = 4,
    }
}
