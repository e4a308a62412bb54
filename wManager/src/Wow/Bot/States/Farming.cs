using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using wManager.Wow.Bot.Tasks;

namespace wManager.Wow.Bot.States
{
    public class Farming : State
    {
        public bool ByGatherEntryOnly;
        public List<int> GatherEntry = new List<int>();
        public List<string> GatherNames = new List<string>();
        public bool AutoMountIfSuccess;
        public float RandomizeNodePositionFly;

        public override string DisplayName => "Farming";

        public bool IgnoreBlackListed = true;
        public bool IgnoreIfInBlackListZone = true;
        public bool IgnoreIfPlayerNear = true;
        public bool ForceSkipInOutDoors;

        internal bool IgnoreFarNodes;
        private WoWGameObject _nodeTarget;

        public WoWGameObject NodeTarget => _nodeTarget;

        public override bool NeedToRun
        {
            get
            {
                if (!Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Conditions.IsAttackedAndCannotIgnore)
                    return false;

                if (Battleground.IsInBattleground())
                    return false;

                if (LongMove.IsLongMove && !wManagerSetting.CurrentSetting.HarvestDuringLongMove)
                    return false;

                // Reset first, so a search that finds nothing returns false and NodeTarget holds
                // no stale node.
                _nodeTarget = new WoWGameObject(0);

                var nodes = new List<WoWGameObject>();
                // With ByGatherEntryOnly, only GatherEntry and GatherNames are searched. The
                // global harvest lists are skipped. Sources can overlap, and duplicates are
                // harmless because only the nearest node is kept.
                if (!ByGatherEntryOnly)
                    nodes.AddRange(ObjectManager.ObjectManager.GetWoWGameObjectForFarm());
                if (GatherEntry.Count > 0)
                    nodes.AddRange(ObjectManager.ObjectManager.GetWoWGameObjectByEntry(GatherEntry));
                if (GatherNames.Count > 0)
                    nodes.AddRange(ObjectManager.ObjectManager.GetWoWGameObjectByName(GatherNames));
                if (!ByGatherEntryOnly && wManagerSetting.CurrentSetting.ListHarvest.Count > 0)
                    nodes.AddRange(ObjectManager.ObjectManager.GetWoWGameObjectByEntry(wManagerSetting.CurrentSetting.ListHarvest));
                if (!ByGatherEntryOnly && wManagerSetting.CurrentSetting.ListHarvestByName.Count > 0)
                    nodes.AddRange(ObjectManager.ObjectManager.GetWoWGameObjectByName(wManagerSetting.CurrentSetting.ListHarvestByName));

                List<WoWGameObject> nodesFiltered = new List<WoWGameObject>();
                WoWGameObject node = new WoWGameObject(0);
                foreach (WoWGameObject o in nodes)
                {
                    if (o.IsValid)
                        node = o;
                    else
                        continue;

                    if (IgnoreBlackListed &&
                        (wManagerSetting.IsBlackListed(node.Guid) ||
                         wManagerSetting.IsBlackListedNpcEntry(node.Entry) ||
                         wManagerSetting.CurrentSetting.BlackListHarvest.Contains(node.Entry) ||
                         wManagerSetting.CurrentSetting.BlackListHarvestByName.Contains(node.Name)))
                        continue;

                    // Keeps only nodes within 4.5 units of the player.
                    if (IgnoreFarNodes && node.GetDistance > 4.5)
                        continue;

                    if (IgnoreIfInBlackListZone && wManagerSetting.IsBlackListedZone(node.Position))
                        continue;

                    // The horizontal radius and the vertical gap are checked separately. A node 10
                    // units away horizontally but 40 units up fails only if 40 exceeds
                    // MaxZDistanceFarm.
                    if (node.GetDistance2D > wManagerSetting.CurrentSetting.SearchRadiusObjects)
                        continue;

                    if (node.GetDistanceZ > wManagerSetting.CurrentSetting.MaxZDistanceFarm)
                        continue;

                    // PlayerNearest also blacklists the node for 15000 ms, so it stays excluded
                    // after the player leaves.
                    if (IgnoreIfPlayerNear && PlayerNearest(node))
                        continue;

                    if (wManagerSetting.MaxUnitNearest(node, 15000))
                        continue;

                    // CheckInOut blacklists mismatched nodes itself, and it treats invalid nodes
                    // as mismatched.
                    if ((ForceSkipInOutDoors || wManagerSetting.CurrentSetting.SkipInOutDoors) &&
                        CheckInOut(node, wManagerSetting.CurrentSetting.BlacklistGameObjectDefaultTimeMs))
                        continue;

                    nodesFiltered.Add(node);
                }

                if (nodesFiltered.Count > 1)
                {
                    // When flying, height can be closed directly, so the 3D distance ranks nodes.
                    // On the ground, the horizontal distance is used.
                    if (ObjectManager.ObjectManager.Me.IsFlying)
                        nodesFiltered = nodesFiltered.OrderBy(a => a.GetDistance).ToList();
                    else
                        nodesFiltered = nodesFiltered.OrderBy(a => a.GetDistance2D).ToList();
                }

                if (nodesFiltered.Count > 0)
                {
                    _nodeTarget = new WoWGameObject(nodesFiltered[0].GetBaseAddress);
                }
                return _nodeTarget.IsValid;
            }
        }

        public static bool PlayerNearest(WoWGameObject node)
        {
            // A radius of zero or less turns off the player check.
            if (wManagerSetting.CurrentSetting.HarvestAvoidPlayersRadius <= 0)
                return false;

            if (ObjectManager.ObjectManager.GetObjectWoWPlayer().Any(player => node.Position.DistanceTo2D(player.Position) <= wManagerSetting.CurrentSetting.HarvestAvoidPlayersRadius))
            {
                Logging.Write("Human close to resource , blacklist");
                wManagerSetting.AddBlackList(node.Guid, 15000, false);
                return true;
            }
            return false;
        }

        private static bool CheckInOut(WoWGameObject node, int blackListNodeTimeMs)
        {
            try
            {
                // An invalid node counts as a mismatch, so the caller skips it.
                if (!node.IsValid)
                    return true;

                if (ObjectManager.ObjectManager.Me.IsOutdoors != node.IsOutdoors)
                {
                    if (ObjectManager.ObjectManager.Me.IsOutdoors)
                        Logging.Write("Node " + robotManager.Translate.Get("X") + " is indoor");
                    else
                        Logging.Write("Node " + robotManager.Translate.Get("X") + " is outdoor");

                    // A time of 0 means log and skip without blacklisting.
                    if (blackListNodeTimeMs != 0)
                        wManagerSetting.AddBlackList(node.Guid, blackListNodeTimeMs, false);

                    return true;
                }
            }
            catch (Exception exception)
            {
                // On error the node counts as matching, so it is not skipped.
                Logging.WriteError("Farming > CheckInOut: " + exception, true);
            }
            return false;
        }

        public override void Run()
        {
            // Gathers the node chosen by the last NeedToRun.
            FarmingTask.Pulse(_nodeTarget, AutoMountIfSuccess, IgnoreIfPlayerNear, RandomizeNodePositionFly);
        }
    }
}
