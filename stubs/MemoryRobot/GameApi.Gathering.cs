// Stand-in for the game client: gathering a node (a herb, a vein: a game object that gives an
// item). Interacting with it within reach casts for half a second; then what it gives enters the
// bags, and the node goes (it stays when the bags are full).
using System;
using System.Linq;

namespace MemoryRobot
{
    internal partial class Game
    {
        private const int GatherCastMs = 500;

        private bool Gather(WorldObject node)
        {
            var me = World.Me;
            if (node.Gives == null)
                return false;
            if (Distance(node, me.X, me.Y, me.Z) > MeleeRange)
            {
                Print(node.Name + " is too far to gather");
                return true;
            }
            Print("gather " + node.Name + " (" + GatherCastMs + " ms)");
            me.CastingSpellId = 1;
            me.CastEnd = DateTime.Now.AddMilliseconds(GatherCastMs);
            CastDone = () =>
            {
                if (!AddToBags(node.Gives))
                {
                    Print("the bags are full");
                    return;
                }
                World.GameObjects.Remove(node);
                Print(node.Name + " gathered: " + node.Gives.Name + " +" + node.Gives.Count);
            };
            return true;
        }

        /// <summary>
        /// Puts the item on its stack in the bags, else in the first bag with room; false when the
        /// bags are full.
        /// </summary>
        private bool AddToBags(WorldItem gives)
        {
            var me = World.Me;
            var stack = Items.FirstOrDefault(i => i.Entry == gives.Entry);
            var bag = me.Bags.FirstOrDefault(b => b.Items.Count < b.Slots);
            if (stack != null)
                stack.Count += gives.Count;
            else if (bag != null)
                bag.Items.Add(new WorldItem {Guid = me.Bags.SelectMany(b => b.Items.Select(i => i.Guid).Concat(new[] {b.Guid})).Max() + 1, Entry = gives.Entry, Name = gives.Name, Count = gives.Count});
            return stack != null || bag != null;
        }
    }
}
