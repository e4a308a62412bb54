namespace wManager.Wow.Enums
{
    /// <summary>
    /// Ordered from the most hostile to the most friendly.
    /// </summary>
    public enum WoWUnitReaction
    {
        Unknown = -1,
        Hated = 0,
        Hostile = 1,
        Unfriendly = 2,
        Neutral = 3,
        Friendly = 4,
        Honored = 5,
        Revered = 6,
        Exalted = 7,
    }
}
