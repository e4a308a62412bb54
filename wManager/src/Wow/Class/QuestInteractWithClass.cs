/*
 * Makes the player interact with the nearest object or unit that matches the target entries, then
 * can pick a gossip option and run a Lua macro. Each pulse looks for the nearest matching game
 * object and the nearest matching unit; only living units count unless IgnoreIfDead is set. A game
 * object that is not blacklisted is preferred over the unit; if neither can be used, the bot
 * follows a closed loop through the hotspots. Once in range it stops, interacts, and blacklists
 * the target for BlacklistTimeMs, so later pulses move on to other targets.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using wManager.Wow.Bot.States;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Class
{
    public abstract class QuestInteractWithClass : QuestClass
    {
        public List<int> EntryIdTarget = new List<int>();
        public List<robotManager.Helpful.Vector3> HotSpots = new List<robotManager.Helpful.Vector3>();

        public bool IgnoreIfDead;
        public int GossipOptionNpcInteractWith = -1; //-1 for none
        public string Macro = string.Empty;

        /// <summary>
        /// Range also works as a sentinel: while it still holds its default of 4.5, the first unit
        /// chosen as a target replaces it.
        /// </summary>
        public float Range = 4.5f;
        public int BlacklistTimeMs = 30000;

        private MovementLoop _movementLoop;

        protected QuestInteractWithClass()
        {
        }

        public override bool Pulse()
        {
            robotManager.Helpful.Logging.Status = "Quester: Start InteractWith - " + Name +
                                                  " - current status: In Progress";

            if (_movementLoop == null)
            {
                var pathLoop = new List<robotManager.Helpful.Vector3>();
                for (var i = 0; i <= HotSpots.Count - 1; i++)
                {
                    // The last hotspot wraps to index 0, so the path is a closed loop; for
                    // example, 3 hotspots give the legs 0→1, 1→2 and 2→0.
                    var next = i + 1 <= HotSpots.Count - 1 ? i + 1 : 0;
                    pathLoop.AddRange(PathFinder.FindPath(HotSpots[i], HotSpots[next]));
                }

                _movementLoop = new MovementLoop
                {
                    PathLoop = pathLoop
                };
            }

            var nearestGameObject = ObjectManager.ObjectManager.GetNearestWoWGameObject(
                ObjectManager.ObjectManager.GetWoWGameObjectByEntry(EntryIdTarget), true
                , true);

            var targetUnits = new List<WoWUnit>();
            // A unit is kept when its entry is listed and it is alive, or at any state of health
            // when IgnoreIfDead is true.
            foreach (var objectWoWUnit in ObjectManager.ObjectManager.GetObjectWoWUnit())
                if (EntryIdTarget.Contains(objectWoWUnit.Entry))
                    if (!objectWoWUnit.IsDead || IgnoreIfDead)
                        targetUnits.Add(objectWoWUnit);

            var nearestWoWUnit = ObjectManager.ObjectManager.GetNearestWoWUnit(targetUnits);

            robotManager.Helpful.Vector3 vector;
            if (nearestGameObject.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestGameObject))
                vector = new robotManager.Helpful.Vector3(nearestGameObject.Position);
            else if (nearestWoWUnit.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestWoWUnit))
            {
                vector = new robotManager.Helpful.Vector3(nearestWoWUnit.Position);
                // A Range within 0.01 of 4.5 is replaced by this unit's interact distance. The new
                // value stays in the field and also governs later pulses and game-object targets.
                if (Math.Abs(Range - 4.5f) < 0.01f)
                    Range = nearestWoWUnit.InteractDistance;
            }
            else
            {
                // No target can be used, so the bot patrols the hotspot loop and does not interact
                // on this pulse.
                if (_movementLoop.NeedToRun)
                    _movementLoop.Run();
                return true;
            }


            // The distance is checked again after travel, so the interaction happens only when the
            // player is actually within Range.
            if (vector.DistanceTo(ObjectManager.ObjectManager.Me.Position) > Range)
                GoToTask.ToPosition(vector, Range);

            if (vector.DistanceTo(ObjectManager.ObjectManager.Me.Position) <= Range)
            {
                // Movement stops and the code waits 100 ms before interacting.
                MovementManager.StopMove();
                Thread.Sleep(100);
                //interact
                if (nearestGameObject.IsValid && !wManagerSetting.IsBlackListedAllConditions(nearestGameObject))
                {
                    Interact.InteractGameObject(nearestGameObject.GetBaseAddress);
                    // The target is blacklisted right after the interaction, so the next pulse
                    // goes for a different target.
                    wManagerSetting.AddBlackList(nearestGameObject.Guid, BlacklistTimeMs);
                }
                else if (nearestWoWUnit.IsValid)
                {
                    // Units go through the same interaction call as game objects, by their base
                    // address.
                    Interact.InteractGameObject(nearestWoWUnit.GetBaseAddress);
                    wManagerSetting.AddBlackList(nearestWoWUnit.Guid, BlacklistTimeMs);
                }
            }

            //gossip option
            if (GossipOptionNpcInteractWith >= 0)
            {
                Thread.Sleep(700);
                Usefuls.SelectGossipOption(GossipOptionNpcInteractWith);
            }

            //macro interact
            if (!string.IsNullOrWhiteSpace(Macro))
            {
                // The macro runs with a one-second pause before it and another after it.
                Thread.Sleep(1000);
                Lua.LuaDoString(Macro, false);
                Thread.Sleep(1000);
            }

            return true;
        }
    }
}
