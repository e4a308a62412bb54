namespace wManager.Wow.Helpers.FightClassCreator
{
    /// <summary>
    /// The unit a spell rule is cast on, by its Lua unit id; none leaves the target to the spell.
    /// </summary>
    public enum UnitIdLua
    {
        none,
        player,
        target,
        focus,
        pet,
    }
}
