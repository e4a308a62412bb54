/*
 * Mounts the character through MountTask.Mount whenever it is in game, not under an attack it
 * cannot ignore, outside any battleground and not already mounted, so the state keeps asking to
 * run for as long as the character stays unmounted.
 */
using robotManager.FiniteStateMachine;
using wManager.Wow.Bot.Tasks;

namespace wManager.Wow.Bot.States
{
    public class MountingState : State
    {
        public override string DisplayName => "Mounting : Main State";

        public override bool NeedToRun
        {
            get
            {
                if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    return false;

                if (Wow.Helpers.Battleground.IsInBattleground())
                    return false;

                return !ObjectManager.ObjectManager.Me.IsMounted;
            }
        }

        public override void Run()
        {
            MountTask.Mount();
        }
    }
}
