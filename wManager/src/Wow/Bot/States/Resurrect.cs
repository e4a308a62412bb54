/*
 * A state for a dead player: it records the player's position as the corpse's place, releases the
 * spirit with RepopMe, runs back to within 20 yards of that position, calls RetrieveCorpse, and
 * then waits up to the latency plus 3 seconds for the player to be alive again.
 */
using System;
using System.Threading;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// When the player is dead: releases its spirit, goes back to its corpse and retrieves it.
    /// </summary>
    public class Resurrect : State
    {
        public override string DisplayName => "Resurrect";

        public override bool NeedToRun => Conditions.InGameAndConnectedAndProductStartedNotInPause && ObjectManager.ObjectManager.Me.IsDeadMe;

        public override void Run()
        {
            try
            {
                var me = ObjectManager.ObjectManager.Me;
                // The position is read before the release, while the player is still at the place
                // of death.
                Vector3 corpse = me.Position;
                Logging.Write("Dead: release the spirit and retrieve the corpse.");
                Fight.StopFight();
                MovementManager.StopMove();
                Lua.LuaDoString("RepopMe()");
                // The sleep gives the game time to move the spirit before the run back starts.
                Thread.Sleep(Usefuls.Latency + 1000);
                GoToTask.ToPosition(corpse, 20);
                Lua.LuaDoString("RetrieveCorpse()");
                var timeout = new Timer(Usefuls.Latency + 3000);
                while (me.IsDeadMe && !timeout.IsReady)
                    Thread.Sleep(100);
            }
            catch (Exception e)
            {
                Logging.WriteError("Resurrect > Run(): " + e, true);
            }
        }
    }
}
