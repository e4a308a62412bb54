using System;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    public static class Interact
    {
        /// <summary>
        /// Interacts with the object at that address (talk, loot, gather, use), as a right click
        /// on it; stopMove first stops the player, waitCast waits for the cast it starts.
        /// </summary>
        public static void InteractGameObject(uint baseAddress, bool stopMove = false, bool waitCast = true)
        {
            try
            {
                if (baseAddress == 0)
                    return;
                if (stopMove)
                    ClickToMove.CGPlayer_C__ClickToMove(0, 0, 0, 0, ClickToMoveType.None, 0);
                ulong guid = new WoWObject(baseAddress).Guid;
                Memory.WowMemory.CallWowFunction(Addresses.FunctionWow.CGGameObject_C__Interact, (uint) guid, (uint) (guid >> 32));
                if (waitCast)
                    Usefuls.WaitIsCasting();
            }
            catch (Exception e)
            {
                Logging.WriteError("Interact > InteractGameObject(uint baseAddress): " + e, true);
            }
        }
    }
}
