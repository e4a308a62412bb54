using System;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Bot.Tasks
{
    /// <summary>
    /// Gathers a node: goes to it, interacts with it and waits until it is gone; a node that stays
    /// is blacklisted.
    /// </summary>
    public static class FarmingTask
    {
        private const float InteractDistance = 4;

        /// <summary>
        /// Gathers the node. Flying, the way there passes a point up to randomizeNodePositionFly
        /// yards beside it; with ignoreIfPlayerNear, a node with a player beside it is left; with
        /// autoMountIfSuccess, the player mounts again once it is gathered.
        /// </summary>
        public static void Pulse(WoWGameObject node, bool autoMountIfSuccess, bool ignoreIfPlayerNear, float randomizeNodePositionFly)
        {
            try
            {
                if (!node.IsValid)
                    return;
                Logging.Write("Farm " + node.Name);
                Vector3 position = node.Position;
                if (ObjectManager.ObjectManager.Me.IsFlying && randomizeNodePositionFly > 0)
                {
                    int r = (int) randomizeNodePositionFly;
                    GoToTask.ToPosition(new Vector3(position.X + Others.Random(-r, r), position.Y + Others.Random(-r, r), position.Z + r));
                }
                if (!GoToTask.ToPosition(position, InteractDistance) || (ignoreIfPlayerNear && Farming.PlayerNearest(node)))
                    return;
                if (ObjectManager.ObjectManager.Me.IsMounted)
                    MountTask.DismountMount();
                Interact.InteractGameObject(node.GetBaseAddress, true);
                var timeout = new Timer(Usefuls.Latency + 1000);
                while (node.IsValid && !timeout.IsReady)
                    Thread.Sleep(100);
                if (node.IsValid)
                {
                    Logging.Write("Cannot gather " + node.Name + ": blacklisted.");
                    wManagerSetting.AddBlackList(node.Guid, wManagerSetting.CurrentSetting.BlacklistGameObjectDefaultTimeMs);
                    return;
                }
                Statistics.Farms++;
                if (autoMountIfSuccess)
                    MountTask.Mount();
            }
            catch (Exception e)
            {
                Logging.WriteError("FarmingTask > Pulse(WoWGameObject node, bool autoMountIfSuccess, bool ignoreIfPlayerNear, float randomizeNodePositionFly): " + e, true);
            }
        }
    }
}
