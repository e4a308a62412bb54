using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Mills the herbs of a list: the Milling spell cast on a stack of five or more of them in the
    /// bags (one cast takes five).
    /// </summary>
    public static class Milling
    {
        private const uint MillingSpellId = 51005;

        public static bool NeedRun(List<string> herbs)
        {
            try
            {
                return Herb(herbs) != null;
            }
            catch (Exception e)
            {
                Logging.WriteError("Milling > NeedRun(List<string> herbs): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Casts Milling on a listed herb of which the bags hold five or more.
        /// </summary>
        public static void Pulse(List<string> herbs)
        {
            try
            {
                WoWItem herb = Herb(herbs);
                if (herb == null)
                    return;
                new Spell(MillingSpellId).Cast();
                ItemsManager.UseItem(herb);
            }
            catch (Exception e)
            {
                Logging.WriteError("Milling > Pulse(List<string> herbs): " + e, true);
            }
        }

        private static WoWItem Herb(List<string> herbs)
        {
            return ObjectManager.ObjectManager.GetObjectWoWItem().FirstOrDefault(i => i.StackCount >= 5 && herbs.Contains(i.Name));
        }
    }
}
