using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Spends the unspent talent points: in each tier of talents that has none chosen, the first
    /// talent the game makes available.
    /// </summary>
    public class Talents : State
    {
        public override string DisplayName => "Talents";

        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && !ObjectManager.ObjectManager.Me.InCombat &&
                                          Lua.LuaDoString<int>("return GetNumUnspentTalents()") > 0;

        public override void Run()
        {
            robotManager.Helpful.Logging.Write("Learn talents");
            Lua.LuaDoString("for tier = 0, 5 do local chosen, first = false, nil for column = 1, 3 do local _, _, _, _, selected, available = GetTalentInfo(tier * 3 + column) " +
                            "chosen = chosen or selected if available and not first then first = tier * 3 + column end end " +
                            "if not chosen and first and GetNumUnspentTalents() > 0 then LearnTalent(first) end end");
        }
    }
}
