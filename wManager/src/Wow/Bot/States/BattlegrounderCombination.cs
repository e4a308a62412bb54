using System.Threading;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    public class BattlegrounderCombination : State
    {
        public override string DisplayName => "Battlegrounder Combination";

        public override bool NeedToRun
        {
            get { return Conditions.ProductIsStartedNotInPause && Battleground.IsInBattleground(); }
        }

        public override void Run()
        {
            // Only idles. NeedToRun is evaluated again after each 5 second pause.
            Thread.Sleep(5000);
        }
    }
}
