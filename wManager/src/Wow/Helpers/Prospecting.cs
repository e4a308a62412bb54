using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Prospects the ores of a list: the Prospecting spell cast on a stack of five or more of them
    /// in the bags (one cast takes five).
    /// </summary>
    public static class Prospecting
    {
        private const uint ProspectingSpellId = 31252;

        public static bool NeedRun(List<string> ores)
        {
            try
            {
                return Ore(ores) != null;
            }
            catch (Exception e)
            {
                Logging.WriteError("Prospecting > NeedRun(List<string> ores): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Casts Prospecting on a listed ore of which the bags hold five or more.
        /// </summary>
        public static void Pulse(List<string> ores)
        {
            try
            {
                WoWItem ore = Ore(ores);
                if (ore == null)
                    return;
                new Spell(ProspectingSpellId).Cast();
                ItemsManager.UseItem(ore);
            }
            catch (Exception e)
            {
                Logging.WriteError("Prospecting > Pulse(List<string> ores): " + e, true);
            }
        }

        private static WoWItem Ore(List<string> ores)
        {
            return ObjectManager.ObjectManager.GetObjectWoWItem().FirstOrDefault(i => i.StackCount >= 5 && ores.Contains(i.Name));
        }
    }
}
