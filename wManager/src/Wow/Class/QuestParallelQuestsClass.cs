/*
 * Groups several quests and works them together. PulseAllInOne picks up any allowed sub-quest that
 * is neither completed nor held, and pulses the sub-quests that are not finished. Only when none
 * of them was pulsed does it turn in one whose objectives are done, and each call does at most one
 * pick-up or one turn-in. IsComplete, IsCompleted and HasQuest require every sub-quest, while
 * CanConditions needs only one. A static Looting state, shared by all instances, can loot between
 * sub-quest pulses.
 */
using System;
using System.Collections.Generic;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;
using Math = robotManager.Helpful.Math;

namespace wManager.Wow.Class
{
    public abstract class QuestParallelQuestsClass : QuestClass
    {
        public List<QuestClass> SubQuests = new List<QuestClass>();
        public bool SkipNextPulseIfKillOrFarm = true;

        /// <summary>
        /// Static, so every parallel-quest object shares this one instance, which is created the
        /// first time it is needed.
        /// </summary>
        private static Looting _lootingBetweenPass;

        protected QuestParallelQuestsClass()
        {
        }

        public override bool PulseAllInOne()
        {
            foreach (var subQuester in SubQuests)
                if (subQuester.CanConditions())
                    if (!subQuester.IsCompleted() && !subQuester.HasQuest())
                    {
                        // The method returns after the first pick-up, so each call starts at most
                        // one quest.
                        subQuester.PickUp();
                        return true;
                    }

            var pulse = false;
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsCompleted() && !subQuester.IsComplete())
                {
                    // The farm, kill and loot counters are summed before the pulse. If the sum has
                    // not changed, the sub-quest did none of these, and the loop goes on to the
                    // next sub-quest. Any change stops the pass: for example, 10 before and 11
                    // after leads to break.
                    var stats = Statistics.Farms + Statistics.Kills + Statistics.Loots;
                    subQuester.Pulse();

                    pulse = true;
                    if (SkipNextPulseIfKillOrFarm)
                    {
                        if (stats == Statistics.Farms + Statistics.Kills + Statistics.Loots)
                            continue;
                        break;
                    }

                    // Reached only when SkipNextPulseIfKillOrFarm is false. Every unfinished
                    // sub-quest is then pulsed, and looting can run between them.
                    if (_lootingBetweenPass == null)
                        _lootingBetweenPass = new Looting();
                    if (_lootingBetweenPass.NeedToRun)
                        _lootingBetweenPass.Run();
                }

            if (pulse)
                return true;
            // Reached only when no sub-quest was pulsed; the first one whose objectives are done
            // but is not yet completed is turned in.
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsCompleted() && subQuester.IsComplete())
                {
                    subQuester.TurnIn();
                    return true;
                }

            // False means there was nothing to pick up, pulse or turn in.
            return false;
        }

        public override bool TurnIn()
        {
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsCompleted())
                    if (subQuester.HasQuest())
                        subQuester.TurnIn();
            return true;
        }

        public override bool PickUp()
        {
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsCompleted())
                    if (!subQuester.HasQuest() && subQuester.CanConditions())
                        subQuester.PickUp();
            return true;
        }

        public override bool IsComplete()
        {
            // With an empty SubQuests list, IsComplete, IsCompleted and HasQuest all return true,
            // and CanConditions returns false.
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsComplete())
                {
                    return false;
                }

            return true;
        }

        public override bool IsCompleted()
        {
            foreach (var subQuester in SubQuests)
                if (!subQuester.IsCompleted())
                {
                    return false;
                }

            return true;
        }

        public override bool HasQuest()
        {
            foreach (var subQuester in SubQuests)
                if (!subQuester.HasQuest())
                {
                    return false;
                }

            return true;
        }

        public override bool CanConditions()
        {
            foreach (var subQuester in SubQuests)
                if (subQuester.CanConditions())
                {
                    return true;
                }

            return false;
        }

        public override bool Pulse()
        {
            foreach (var subQuester in SubQuests)
            {
                // Unlike the pulse loop in PulseAllInOne, this loop skips sub-quests only by
                // IsComplete and does not check IsCompleted.
                if (subQuester.IsComplete())
                    continue;
                var stats = Statistics.Farms + Statistics.Kills + Statistics.Loots;
                subQuester.Pulse();
                if (SkipNextPulseIfKillOrFarm)
                {
                    if (stats == Statistics.Farms + Statistics.Kills + Statistics.Loots)
                        continue;
                    break;
                }

                if (_lootingBetweenPass == null)
                    _lootingBetweenPass = new Looting();
                if (_lootingBetweenPass.NeedToRun)
                    _lootingBetweenPass.Run();
            }

            return true;
        }

        public override bool Reset()
        {
            foreach (var subQuester in SubQuests)
                subQuester.Reset();
            return true;
        }
    }
}
