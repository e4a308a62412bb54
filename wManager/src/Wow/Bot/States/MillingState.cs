/*
 * Runs the Milling helper over the configured MillingList, and only when milling in town is turned
 * off. NeedToRun checks the settings, then the game and attack conditions, then the cooldown
 * timer, and last Milling.NeedRun. Run restarts the cooldown, dismounts, and repeats Pulse with
 * waits until NeedRun is false, a condition fails or fifteen minutes pass.
 */
using System;
using robotManager.Helpful;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    public class MillingState : State
    {
        private Timer _swMillTime = new Timer(-1);

        public MillingState() { }

        public override string DisplayName => "Milling : Main State";

        public override bool NeedToRun
        {
            get
            {
                if (!wManagerSetting.CurrentSetting.Milling)
                    return false;

                if (wManagerSetting.CurrentSetting.MillingInTown)
                    return false;

                if (wManagerSetting.CurrentSetting.MillingList.Count <= 0)
                    return false;

                if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    return false;

                if (!_swMillTime.IsReady)
                    return false;

                return Milling.NeedRun(wManagerSetting.CurrentSetting.MillingList);
            }
        }

        public override void Run()
        {
            // The cooldown restarts when a run begins, not when it ends, so a long run eats into
            // the wait; MillingTime 5 gives 300000 ms.
            _swMillTime = new Timer(wManagerSetting.CurrentSetting.MillingTime * 60 * 1000);
            Bot.Tasks.MountTask.DismountMount();
            System.Threading.Thread.Sleep(500);
            Logging.Write("Starting Mill");
            // Hard cap of 900000 ms (15 minutes) on one run, so the loop ends even while NeedRun
            // stays true.
            Timer timemaxruning = new Timer(15 * 60 * 1000);
            while (Milling.NeedRun(wManagerSetting.CurrentSetting.MillingList) && !timemaxruning.IsReady &&
                   Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                   !Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
            {
                System.Threading.Thread.Sleep(200);
                Milling.Pulse(wManagerSetting.CurrentSetting.MillingList);
                System.Threading.Thread.Sleep(750);
                // Polls every 100 ms while the character casts, so the next Pulse is not sent
                // mid-cast.
                while (Wow.ObjectManager.ObjectManager.Me.IsCast && !timemaxruning.IsReady &&
                       Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                       !Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    System.Threading.Thread.Sleep(100);
                // Adds a pause of 600 to 1600 ms plus latency before NeedRun is checked again.
                System.Threading.Thread.Sleep(robotManager.Helpful.Others.Random(600, 1600) + Usefuls.Latency);
            }
        }
    }
}
