/*
 * A state that runs only with a non-empty prospecting list, in game, alive, unpaused and not under
 * an attack that cannot be ignored, and then loops over Prospecting.Pulse. Each pass pulses once,
 * waits while the player casts, then pauses a random 600 to 1600 ms plus the latency. The loop
 * ends when Prospecting.NeedRun reports nothing left, a game condition fails or the 15-minute cap
 * runs out.
 */
using robotManager.Helpful;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Prospects the ores of ProspectingList, as MillingState mills herbs.
    /// </summary>
    public class ProspectingState : State
    {
        public override string DisplayName => "Prospecting : Main State";

        public override bool NeedToRun
        {
            get
            {
                // An empty list ends the check before any game condition is read.
                if (wManagerSetting.CurrentSetting.ProspectingList.Count <= 0)
                    return false;

                if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    return false;

                return Prospecting.NeedRun(wManagerSetting.CurrentSetting.ProspectingList);
            }
        }

        public override void Run()
        {
            Bot.Tasks.MountTask.DismountMount();
            System.Threading.Thread.Sleep(500);
            Logging.Write("Starting Prospecting");
            // 15 * 60 * 1000 ms is a 15-minute cap on the whole run.
            Timer timemaxruning = new Timer(15 * 60 * 1000);
            while (Prospecting.NeedRun(wManagerSetting.CurrentSetting.ProspectingList) && !timemaxruning.IsReady &&
                   Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                   !Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
            {
                System.Threading.Thread.Sleep(200);
                Prospecting.Pulse(wManagerSetting.CurrentSetting.ProspectingList);
                System.Threading.Thread.Sleep(750);
                // The inner wait checks the same cap and conditions, so a long cast cannot hold
                // the state past them.
                while (Wow.ObjectManager.ObjectManager.Me.IsCast && !timemaxruning.IsReady &&
                       Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                       !Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(robotManager.Helpful.Others.Random(600, 1600) + Usefuls.Latency);
            }
        }
    }
}
