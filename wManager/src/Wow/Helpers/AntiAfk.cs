using System;
using robotManager.Helpful;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Keeps the character from going away (AFK) while the bot works without touching the keys.
    /// </summary>
    public static class AntiAfk
    {
        public static void Pulse()
        {
            try
            {
                Memory.WowMemory.Memory.WriteInt32((uint) Addresses.GameInfo.lastHardwareAction, Environment.TickCount);
            }
            catch (Exception e)
            {
                Logging.WriteError("AntiAfk > Pulse(): " + e, true);
            }
        }
    }
}
