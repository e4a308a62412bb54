using System;

namespace wManager.Wow.Helpers.FightClassCreator
{
    /// <summary>
    /// A condition of a spell rule, saved with it; nothing reads one yet.
    /// </summary>
    [Serializable]
    public class FightClassCondition
    {
    }
}
