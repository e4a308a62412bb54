/*
 * Runs a quest step that kills targets and walks a loop through hotspots between fights. In
 * grinder mode the step is held and finished by the player's level alone. Pulse builds a Grinding
 * state from the entry and faction lists and a MovementLoop path only on its first call, then
 * reuses both. On each call it runs the grinding state if that state wants to act, and otherwise
 * the movement loop.
 */
using System;
using System.Collections.Generic;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Math = robotManager.Helpful.Math;

namespace wManager.Wow.Class
{
    public abstract class QuestGrinderClass : QuestClass
    {
        public List<int> EntryTarget = new List<int>();
        public List<uint> FactionsTarget = new List<uint>();
        public bool IsGrinderNotQuest = false;

        public List<robotManager.Helpful.Vector3> HotSpots = new List<robotManager.Helpful.Vector3>();
        public bool IsHotspots = true;

        private Grinding _grindingState;
        private MovementLoop _movementLoop;

        protected QuestGrinderClass()
        {
        }

        public override bool Pulse()
        {
            robotManager.Helpful.Logging.Status = "Quester: Start Grinder - " + Name + " - current status: In Progress";

            if (_grindingState == null)
                _grindingState = new Grinding
                {
                    EntryTarget = EntryTarget,
                    FactionsTarget = FactionsTarget
                };

            if (_movementLoop == null)
            {
                var pathLoop = new List<robotManager.Helpful.Vector3>();
                // With IsHotspots false the points are used as they are, as a ready path, with no
                // pathfinding between them.
                if (IsHotspots)
                    for (var i = 0; i <= HotSpots.Count - 1; i++)
                    {
                        // The last hotspot pairs with index 0, which closes the loop. With 3
                        // hotspots the legs are 0→1, 1→2 and 2→0; a single hotspot gives one leg,
                        // 0→0.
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

            // Grinding has priority, so the loop moves the player only when the grinding state
            // does not need to run.
            if (_grindingState.NeedToRun)
                _grindingState.Run();
            else if (_movementLoop.NeedToRun)
                _movementLoop.Run();
            return true;
        }

        public override bool IsComplete()
        {
            // In grinder mode the step counts as complete once the level falls outside
            // MinLevel..MaxLevel, and HasQuest below is the exact inverse of this test.
            if (IsGrinderNotQuest)
                return ObjectManager.ObjectManager.Me.Level < MinLevel ||
                       ObjectManager.ObjectManager.Me.Level > MaxLevel;
            return base.IsComplete();
        }

        public override bool HasQuest()
        {
            if (IsGrinderNotQuest)
                return ObjectManager.ObjectManager.Me.Level >= MinLevel &&
                       ObjectManager.ObjectManager.Me.Level <= MaxLevel;
            return base.HasQuest();
        }
    }
}
