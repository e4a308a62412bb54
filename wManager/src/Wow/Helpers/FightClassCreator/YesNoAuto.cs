namespace wManager.Wow.Helpers.FightClassCreator
{
    /// <summary>
    /// A choice of a spell rule that can also be left to the bot.
    /// </summary>
    public enum YesNoAuto
    {
        Yes,
        No,
        Auto,
    }
}
