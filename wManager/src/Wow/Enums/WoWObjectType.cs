namespace wManager.Wow.Enums
{
    /// <summary>
    /// The object type as the game stores it; None means not read yet.
    /// </summary>
    public enum WoWObjectType
    {
        None = -1,
        Object = 0,
        Item = 1,
        Container = 2,
        Unit = 3,
        Player = 4,
        GameObject = 5,
        DynamicObject = 6,
        Corpse = 7,
    }
}
