using robotManager.Helpful;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Pet battle state. Its NeedToRun also does periodic out-of-combat pet upkeep, so that work
    /// happens whenever the state is evaluated.
    /// </summary>
    public class BattlePetState : State
    {
        private Timer _timerRepopPetsOOC = new Timer(-1);

        public override string DisplayName => "Battle Pet";

        public override bool NeedToRun
        {
            get
            {
                if (!Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Conditions.IsAttackedAndCannotIgnore)
                    return false;

                if (_timerRepopPetsOOC.IsReady)
                {
                    FightBattlePet.FightClassPet?.PulseOutOfCombat();
                    // The upkeep runs from NeedToRun even when no battle is active, at most once
                    // per 200 ms timer.
                    _timerRepopPetsOOC = new Timer(200);
                }

                return ObjectManager.ObjectManager.Me.IsInPetBattle;
            }
        }

        public override void Run()
        {
            // Rechecked because the battle may have ended between NeedToRun and Run.
            if (ObjectManager.ObjectManager.Me.IsInPetBattle)
                FightBattlePet.StartFight();
        }
    }
}
