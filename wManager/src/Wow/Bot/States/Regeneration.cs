/*
 * A state that rests an out-of-combat player below 50% health: it stops moving, then sleeps in 200
 * ms steps until health reaches 100%, the player is attacked, a game condition fails or 60 seconds
 * pass.
 */
using System.Threading;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Out of combat with less than half its health, the player rests until its health is back.
    /// </summary>
    public class Regeneration : State
    {
        public override string DisplayName => "Regeneration";

        /// <summary>
        /// Entering needs health below 50% but the wait in Run lasts until 100%, so once started
        /// the player rests to full rather than stopping at the threshold.
        /// </summary>
        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                                          !ObjectManager.ObjectManager.Me.InCombat && ObjectManager.ObjectManager.Me.HealthPercent < 50;

        public override void Run()
        {
            robotManager.Helpful.Logging.Write("Regeneration");
            MovementManager.StopMove();
            var timeout = new Timer(60000);
            while (Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && !Conditions.IsAttackedAndCannotIgnore &&
                   ObjectManager.ObjectManager.Me.HealthPercent < 100 && !timeout.IsReady)
                Thread.Sleep(200);
        }
    }
}
