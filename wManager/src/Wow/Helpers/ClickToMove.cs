using wManager.Wow.Enums;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's click-to-move: what the player is asked to do, read by the game each frame.
    /// </summary>
    public static class ClickToMove
    {
        public static void CGPlayer_C__ClickToMove(float x, float y, float z, ulong guid, ClickToMoveType action, float precision)
        {
            var memory = Memory.WowMemory.Memory;
            memory.WriteFloat((uint) Addresses.ClickToMove.CTM_X, x);
            memory.WriteFloat((uint) Addresses.ClickToMove.CTM_Y, y);
            memory.WriteFloat((uint) Addresses.ClickToMove.CTM_Z, z);
            memory.WriteUInt64((uint) Addresses.ClickToMove.CTM_GUID, guid);
            memory.WriteFloat((uint) Addresses.ClickToMove.CTM_Distance, precision);
            memory.WriteInt32((uint) Addresses.ClickToMove.CTM_Action, (int) action);
        }

        public static ClickToMoveType GetClickToMoveTypePush()
        {
            return (ClickToMoveType) Memory.WowMemory.Memory.ReadInt32((uint) Addresses.ClickToMove.CTM_Action);
        }
    }
}
