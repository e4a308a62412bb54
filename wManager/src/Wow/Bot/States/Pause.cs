/*
 * A state that, while the product is paused, stops combat and movement once and then holds the
 * state machine's thread in 100 ms sleeps until the pause ends; any exception is logged and the
 * state returns.
 */
using System;
using System.Threading;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// While the product is paused, stops the fight and the move and waits.
    /// </summary>
    public class Pause : State
    {
        public override string DisplayName => "Pause";

        public override bool NeedToRun => Conditions.ProductInPause;

        public override void Run()
        {
            try
            {
                // Stopping before the wait keeps the player from fighting or walking on for the
                // whole pause.
                Fight.StopFight();
                MovementManager.StopMove();
                while (Conditions.ProductInPause)
                    Thread.Sleep(100);
            }
            catch (Exception e)
            {
                Logging.WriteError("Pause > Run(): " + e, true);
            }
        }
    }
}
