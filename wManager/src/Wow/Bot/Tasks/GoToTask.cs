using System;
using System.Collections.Generic;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.Tasks
{
    /// <summary>
    /// Goes to a position, and there interacts with an NPC or a game object, waiting until done.
    /// </summary>
    public static class GoToTask
    {
        private const float InteractDistance = 4;

        /// <summary>
        /// Goes straight to the position where nothing stands in the way, else along a found path;
        /// true once within precision of it. The move ends short when it stops, the player is
        /// attacked, or it takes too long.
        /// </summary>
        public static bool ToPosition(Vector3 position, float precision = 2)
        {
            try
            {
                var me = ObjectManager.ObjectManager.Me;
                if (me.Position.DistanceTo(position) <= precision)
                    return true;
                if (!TraceLine.TraceLineGo(position))
                    MovementManager.MoveTo(position);
                else
                    MovementManager.Go(PathFinder.FindPath(position));
                var timeout = new robotManager.Helpful.Timer((int) me.Position.DistanceTo(position) / 3 * 1000 + 15000);
                while (MovementManager.InMovement && Conditions.InGameAndConnected && !Conditions.IsAttackedAndCannotIgnore &&
                       me.Position.DistanceTo(position) > precision && !timeout.IsReady)
                    Thread.Sleep(50);
                if (MovementManager.InMovement)
                    MovementManager.StopMove();
                return me.Position.DistanceTo(position) <= precision;
            }
            catch (Exception e)
            {
                Logging.WriteError("GoToTask > ToPosition(Vector3 position, float precision): " + e, true);
            }
            return false;
        }

        public static bool ToPositionAndIntecractWithNpc(Vector3 position, int entry)
        {
            return ToPositionAndInteract(position, () => ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetWoWUnitByEntry(entry)));
        }

        public static bool ToPositionAndIntecractWithGameObject(Vector3 position, int entry)
        {
            return ToPositionAndInteract(position, () => ObjectManager.ObjectManager.GetNearestWoWGameObject(ObjectManager.ObjectManager.GetWoWGameObjectByEntry(new List<int> {entry})));
        }

        /// <summary>
        /// Goes to the nearest of those objects, first to the position when none is in sight, and
        /// interacts with it; false when there is none or it cannot be reached.
        /// </summary>
        private static bool ToPositionAndInteract(Vector3 position, Func<WoWObject> nearest)
        {
            try
            {
                WoWObject target = nearest();
                if (!target.IsValid && ToPosition(position))
                    target = nearest();
                if (!target.IsValid)
                {
                    Logging.Write("GoToTask: nothing to interact with at " + position);
                    return false;
                }
                if (!ToPosition(target.Position, InteractDistance))
                    return false;
                Interact.InteractGameObject(target.GetBaseAddress, true);
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("GoToTask > ToPositionAndInteract(Vector3 position): " + e, true);
            }
            return false;
        }
    }
}
