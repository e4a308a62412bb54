/*
 * Loots the nearest lootable unit within 30 yards when no attack needs answering, by walking to it
 * and interacting. It then waits up to latency plus one second for the corpse to stop being
 * lootable. A corpse that is still lootable is blacklisted for the default time; otherwise the
 * loot count goes up.
 */
using System;
using System.Threading;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Loots the nearest lootable corpse around; one it cannot loot is blacklisted.
    /// </summary>
    public class Looting : State
    {
        private const float SearchRadius = 30;

        public override string DisplayName => "Looting";

        /// <summary>
        /// This is a property, so each read searches again: NeedToRun and Run each get their own
        /// result, and Run checks it again because the corpse may be gone in between.
        /// </summary>
        private static WoWUnit Corpse =>
            ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetWoWUnitLootable().FindAll(u => u.GetDistance <= SearchRadius), true);

        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && !Conditions.IsAttackedAndCannotIgnore && Corpse.IsValid;

        public override void Run()
        {
            try
            {
                WoWUnit corpse = Corpse;
                if (!corpse.IsValid)
                    return;
                Logging.Write("Loot " + corpse.Name);
                // Stops one unit inside the interact distance so the corpse is in reach. If the
                // move fails while the player is attacked, Run returns without blacklisting; any
                // other failed move still falls through to the wait and can blacklist the corpse.
                if (GoToTask.ToPosition(corpse.Position, corpse.InteractDistance - 1))
                    Interact.InteractGameObject(corpse.GetBaseAddress, true);
                else if (Conditions.IsAttackedAndCannotIgnore)
                    return;
                // Example: with a latency of 50 ms, the corpse has 1,050 ms to stop being
                // lootable, checked every 100 ms.
                var timeout = new Timer(Usefuls.Latency + 1000);
                while (corpse.IsLootable && !timeout.IsReady)
                    Thread.Sleep(100);
                if (corpse.IsLootable)
                {
                    Logging.Write("Cannot loot " + corpse.Name + ": blacklisted.");
                    wManagerSetting.AddBlackList(corpse.Guid, wManagerSetting.CurrentSetting.BlacklistUnitDefaultTimeMs);
                    return;
                }
                // Counted only when the corpse stopped being lootable within the wait.
                Statistics.Loots++;
            }
            catch (Exception e)
            {
                Logging.WriteError("Looting > Run(): " + e, true);
            }
        }
    }
}
