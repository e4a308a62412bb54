/*
 * Runs a quest step that mixes killing and gathering while walking a loop through hotspots. Pulse
 * creates a Grinding state, a Farming state limited to gather entries and a MovementLoop path only
 * on its first call. On every call it rebuilds their target lists from the entries whose objective
 * is not yet met, so a finished objective stops drawing the bot to that entry. It then runs
 * whichever of grinding or gathering wants to act, choosing the nearer target when both do, and
 * falls back to the movement loop when neither wants to act. In grinder mode IsComplete and
 * HasQuest use only the level range; otherwise they use the objective checks and the base quest
 * logic.
 */
using System;
using System.Collections.Generic;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Math = robotManager.Helpful.Math;

namespace wManager.Wow.Class
{
    public abstract class QuestGrinderGathererClass : QuestClass
    {
        public bool IsGrinderNotQuest = false;

        public List<EntryIndexQuest> EntryGrinderTarget = new List<EntryIndexQuest>();
        public List<EntryIndexQuest> EntryGathererTarget = new List<EntryIndexQuest>();

        public List<robotManager.Helpful.Vector3> HotSpots = new List<robotManager.Helpful.Vector3>();
        public bool IsHotspots = true;

        private Grinding _grindingState;
        private Farming _gatheringState;
        private MovementLoop _movementLoop;

        protected QuestGrinderGathererClass()
        {
        }

        public override bool Pulse()
        {
            robotManager.Helpful.Logging.Status = "Quester: Start Grinder Gatherer - " + Name +
                                                  " - current status: In Progress";

            // Made with no targets, because EntryTarget is cleared and refilled from
            // EntryGrinderTarget on every pulse below.
            if (_grindingState == null)
                _grindingState = new Grinding();

            // ByGatherEntryOnly is set so that gathering is limited to the GatherEntry list, which
            // is refilled on every pulse.
            if (_gatheringState == null)
                _gatheringState = new Farming {ByGatherEntryOnly = true};

            if (_movementLoop == null)
            {
                var pathLoop = new List<robotManager.Helpful.Vector3>();
                if (IsHotspots)
                    for (var i = 0; i <= HotSpots.Count - 1; i++)
                    {
                        // Closes the loop by pairing the last hotspot with the first, so 3
                        // hotspots give the legs 0→1, 1→2 and 2→0.
                        var next = i + 1 <= HotSpots.Count - 1 ? i + 1 : 0;
                        pathLoop.AddRange(PathFinder.FindPath(HotSpots[i], HotSpots[next]));
                    }
                else
                    pathLoop.AddRange(HotSpots);

                _movementLoop = new MovementLoop
                {
                    PathLoop = pathLoop
                };
            }

            // Rebuilt on every pulse. A null entry is skipped. An entry with a negative Index is
            // always kept, and any other entry is kept only while its objective is unmet.
            _grindingState.EntryTarget.Clear();
            foreach (var entryGrinderTarget in EntryGrinderTarget)
                if (entryGrinderTarget != null)
                    if (entryGrinderTarget.Index < 0 || !IsCompleteObjectiveIndexForQuestEntry(entryGrinderTarget))
                        _grindingState.EntryTarget.Add(entryGrinderTarget.Entry);

            // Same rule as for the grinder targets: an entry leaves the gather list once its
            // objective counts as complete.
            _gatheringState.GatherEntry.Clear();
            foreach (var entryGathererTarget in EntryGathererTarget)
                if (entryGathererTarget != null)
                    if (entryGathererTarget.Index < 0 || !IsCompleteObjectiveIndexForQuestEntry(entryGathererTarget))
                        _gatheringState.GatherEntry.Add(entryGathererTarget.Entry);

            // Both NeedToRun values are read once, before either state runs, and the choice below
            // is made from those two readings.
            var grindingStatus = _grindingState.NeedToRun;
            var gatheringStatus = _gatheringState.NeedToRun;

            if (grindingStatus && !gatheringStatus)
                _grindingState.Run();
            else if (!grindingStatus && gatheringStatus)
                _gatheringState.Run();
            else if (grindingStatus && gatheringStatus)
            {
                // When both states want to act, gathering runs only if both targets are non-null
                // and valid and the node is strictly closer. A node at 12 and a unit at 20 runs
                // gathering; equal distances, or any missing or invalid target, runs grinding.
                if (_grindingState.UnitTarget != null && _grindingState.UnitTarget.IsValid &&
                    _gatheringState.NodeTarget != null && _gatheringState.NodeTarget.IsValid &&
                    _gatheringState.NodeTarget.GetDistance < _grindingState.UnitTarget.GetDistance)
                    _gatheringState.Run();
                else
                    _grindingState.Run();
            }
            else if (_movementLoop.NeedToRun)
                _movementLoop.Run();
            return true;
        }

        public override bool IsComplete()
        {
            if (IsGrinderNotQuest)
                return ObjectManager.ObjectManager.Me.Level < MinLevel ||
                       ObjectManager.ObjectManager.Me.Level > MaxLevel;
            // Every grinder entry and then every gatherer entry must have its objective met before
            // the base quest check is asked. The first unmet entry returns false at once, and a
            // null entry counts as met.
            foreach (var entryGrinderTarget in EntryGrinderTarget)
            {
                if (IsCompleteObjectiveIndexForQuestEntry(entryGrinderTarget))
                    continue;
                return false;
            }

            foreach (var entryGathererTarget in EntryGathererTarget)
                if (!IsCompleteObjectiveIndexForQuestEntry(entryGathererTarget))
                {
                    return false;
                }

            return base.IsComplete();
        }

        public override bool HasQuest()
        {
            // Grinder mode holds the step only while the level is inside MinLevel..MaxLevel, which
            // is the inverse of the completion test above.
            if (IsGrinderNotQuest)
                return ObjectManager.ObjectManager.Me.Level >= MinLevel &&
                       ObjectManager.ObjectManager.Me.Level <= MaxLevel;
            return base.HasQuest();
        }

        /// <summary>
        /// A positive QuestId uses the entry's own required count and auto-detect flag. Otherwise
        /// both come from this step's Step and StepAutoDetect at Index, and stay 0 and false when
        /// Index is negative or lies past their end. A null entry, skipped by Pulse, counts as met.
        /// </summary>
        private bool IsCompleteObjectiveIndexForQuestEntry(EntryIndexQuest questEntry)
        {
            if (questEntry == null)
                return true;
            // Both values stay at 0 and false when neither branch below applies, for example when
            // QuestId is 0 or less and Index is negative.
            var requiredCount = 0;
            var requiredCountIsAutoDetect = false;
            if (questEntry.QuestId > 0)
            {
                requiredCount = questEntry.ObjectiveRequiredCount;
                requiredCountIsAutoDetect = questEntry.ObjectiveRequiredAutoDetectCount;
            }
            else if (questEntry.Index >= 0)
            {
                if (questEntry.Index <= Step.Count - 1)
                    requiredCount = Step[questEntry.Index];
                if (questEntry.Index <= StepAutoDetect.Length - 1)
                    requiredCountIsAutoDetect = StepAutoDetect[questEntry.Index];
            }

            return IsCompleteObjectiveIndex(questEntry.Index, requiredCount, requiredCountIsAutoDetect,
                questEntry.QuestId);
        }
    }
}
